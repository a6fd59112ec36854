/*
 * Carries an order submission: an order id, the cart entry ids it draws from, and separate head,
 * acceptance, state, goods and two trace-user parts.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientOrderEntity : WcfBaseEntity
    {
        [DataMember]
        public string OrderId { get; set; }
        /// <summary>
        /// Stays null when the client omits it.
        /// </summary>
        [DataMember]
        public List<string> OrderCartIds { get; set; }
        [DataMember]
        public OrderHead OrderHead { get; set; }
        [DataMember]
        public Accept Accept { get; set; }
        [DataMember]
        public State State { get; set; }
        [DataMember]
        public OrderGoods OrderGoods { get; set; }
        [DataMember]
        public TraceUserB TraceUserB { get; set; }
        [DataMember]
        public TraceUserA TraceUserA { get; set; }

    }
}
