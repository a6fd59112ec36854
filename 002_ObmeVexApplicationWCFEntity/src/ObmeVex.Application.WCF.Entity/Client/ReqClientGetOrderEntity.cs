/*
 * Carries a single order id for a one-order lookup over WCF.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientGetOrderEntity : WcfBaseEntity
    {
        [DataMember]
        public string OrderId { get; set; }
    }
}
