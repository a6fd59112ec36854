/*
 * Carries an order express change: the order and express ids, a delete mark, and the nested
 * express data itself.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientOrderExpressEntity : WcfBaseEntity
    {
        [DataMember]
        public string OrderId { get; set; }
        [DataMember]
        public string OrderExpressId { get; set; }
        [DataMember]
        public int DeleteMark { get; set; }

        [DataMember]
        public OrderExpress OrderExpress { get; set; }
    }
}
