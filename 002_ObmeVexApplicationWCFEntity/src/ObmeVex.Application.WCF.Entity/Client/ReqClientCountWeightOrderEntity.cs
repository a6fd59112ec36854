/*
 * Carries a tag id and date range for a weight-order count. SysMark has no DataMember, so it stays
 * at its default unless set after deserialization.
 */
using System.Runtime.Serialization;


namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientCountWeightOrderEntity : WcfBaseEntity
    {
        [DataMember]
        public string TagId { get; set; }
        [DataMember]
        public string DateStart { get; set; }
        [DataMember]
        public string DateEnd { get; set; }
        public int SysMark { get; set; }
    }
}
