/*
 * Carries a typed text note for an order id, and all three members are serialized.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientOrderNoteEntity : WcfBaseEntity
    {
        [DataMember]
        public string OrderId { get; set; }
        [DataMember]
        public int NoteType { get; set; }
        [DataMember]
        public string Note { get; set; }
    }
}
