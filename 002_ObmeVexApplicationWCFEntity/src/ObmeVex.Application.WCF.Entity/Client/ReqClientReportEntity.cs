/*
 * Carries a report query: a date type code, a string date range, a row limit in Top and a channel
 * id, all serialized.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    [DataContract]
    public class ReqClientReportEntity : WcfBaseEntity
    {
        [DataMember]
        public int DateType { get; set; }
        [DataMember]
        public string DateStart { get; set; }
        [DataMember]
        public string DateEnd { get; set; }
        [DataMember]
        public int Top { get; set; }
        [DataMember]
        public string ChannelId { get; set; }
    }
}
