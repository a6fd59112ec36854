/*
 * Asks for entries of a new-product activity, filtered by search text, by the new-product id and
 * by the entry id that triggered the request. It carries no paging member.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;


namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    [DataContract]
    public class ReqClientGetListActivityNewProductEntryEntity : WcfBaseEntity
    {
        /// <summary>
        /// 检索字段
        /// </summary>
        [DataMember]
        public string SearchString { get; set; }
        /// <summary>
        /// 新品主键
        /// </summary>
        [DataMember]
        public string NewProductId { get; set; }
        /// <summary>
        /// 触发访问的新品历史记录
        /// </summary>
        [DataMember]
        public string NewProductEntryId { get; set; }
    }
}
