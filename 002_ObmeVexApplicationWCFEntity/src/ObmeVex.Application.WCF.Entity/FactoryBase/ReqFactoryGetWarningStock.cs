/*
 * Carries one ChannelId, an array of CategoryId values and a pagination object for a paged
 * warning-stock list.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.WCF.Entity;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryGetWarningStock : WcfBaseEntity
    {
        [DataMember]
        public string ChannelId { get; set; }
        [DataMember]
        public string[] CategoryId { get; set; }
        [DataMember]
        public pagination pagination { get; set; }
    }
}
