/*
 * Carries the ids used to look up order parameter entries: product, factory, channel and child
 * category. Each is a single string id rather than a list.
 */
using ObmeVex.Application.Entity;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    [DataContract]
    public class ReqClientGetListOrderParametersEntryEntity : WcfBaseEntity
    {
        /// <summary>
        /// 产品主键
        /// </summary>
        [DataMember]
        public string ProductId { get; set; }
        /// <summary>
        /// 厂商主键
        /// </summary>
        [DataMember]
        public string FactoryId { get; set; }
        /// <summary>
        /// 渠道主键
        /// </summary>
        [DataMember]
        public string ChannelId { get; set; }
        /// <summary>
        /// 类别子级主键
        /// </summary>
        [DataMember]
        public string CategoryId { get; set; }
    }
}
