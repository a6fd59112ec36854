/*
 * Request that names one purchase order by its OrderPurchaseId.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryGetOrderPurchase : WcfBaseEntity
    {
        [DataMember]
        public string OrderPurchaseId { get; set; }
    }
}
