/*
 * Request for a purchase order list, filtered by a search string and paged by the pagination
 * object.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryGetOrderPurchaseList : WcfBaseEntity
    {
        [DataMember]
        public string SearchString { get; set; }
        [DataMember]
        public pagination pagination { get; set; }
    }
}
