/*
 * Carries a request about individual entries of a new-product activity: one entry record, a list
 * of entry ids and a delete flag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ObmeVex.Application.Entity.ActivityManage;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Of this class's own members, only those marked DataMember are serialized.
    /// </summary>
    [DataContract]
    public class ReqClientActivityNewProductEntryEntity : WcfBaseEntity
    {
        /// <summary>
        /// 新品推出产品活动
        /// </summary>
        [DataMember]
        public ActivityNewProductEntryEntity ActivityNewProductEntry { get; set; }
        /// <summary>
        /// 新品历史记录主键
        /// </summary>
        [DataMember]
        public List<string> NewProductEntryIds { get; set; }
        /// <summary>
        /// 是否删除（1：是，0：否）
        /// </summary>
        [DataMember]
        public int DeleteMark { get; set; }
    }
}
