/*
 * Asks for new products filtered by search text, one channel id, and lists of factory, category
 * and gold type ids. It has no paging member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// The three list filters stay null until the caller assigns them, because no property is
    /// initialized here.
    /// </summary>
    [DataContract]
    public class ReqClientGetNewProductListEntity:WcfBaseEntity
    {
        /// <summary>
        /// 检索字段
        /// </summary>
        [DataMember]
        public string SearchString { get; set; }
        /// <summary>
        /// 渠道主键
        /// </summary>
        [DataMember]
        public string ChannelId { get; set; }
        /// <summary>
        /// 厂商主键
        /// </summary>
        [DataMember]
        public List<string> FactoryId { get; set; }
        /// <summary>
        /// 产品类别父级主键(单选)
        /// </summary>
        [DataMember]
        public List<string> CategoryId { get; set; }
        /// <summary>
        /// 金托主键
        /// </summary>
        [DataMember]
        public List<string> GoldTypeItemId { get; set; }
    }
}
