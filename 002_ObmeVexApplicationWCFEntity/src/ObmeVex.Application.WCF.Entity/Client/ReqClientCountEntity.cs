/*
 * Carries a client count request's date range over WCF. SysMark has no DataMember, so it is never
 * serialized.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientCountEntity : WcfBaseEntity
    {
        [DataMember]
        public string DateStart { get; set; }
        [DataMember]
        public string DateEnd { get; set; }
        public int SysMark { get; set; }
    }
}
