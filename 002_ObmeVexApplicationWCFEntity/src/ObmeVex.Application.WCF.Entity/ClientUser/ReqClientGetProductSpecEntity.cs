/*
 * Identifies one product within one channel by their two ids, for a request about that product's
 * specifications.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    [DataContract]
    public class ReqClientGetProductSpecEntity : WcfBaseEntity
    {
        /// <summary>
        /// 渠道主键
        /// </summary>
        [DataMember]
        public string ChannelId { get; set; }
        /// <summary>
        /// 产品主键
        /// </summary>
        [DataMember]
        public string ProductId { get; set; }
    }
}
