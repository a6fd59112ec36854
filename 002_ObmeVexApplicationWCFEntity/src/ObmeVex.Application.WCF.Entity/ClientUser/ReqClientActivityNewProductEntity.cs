/*
 * Carries a request about a new-product launch activity: the activity record, the ids of the
 * products it covers, and the delete and enable flags.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ObmeVex.Application.Entity.ActivityManage;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// EnabledMark is nullable, so a caller can leave it null, whereas DeleteMark is a plain int
    /// and stays 0 when not set.
    /// </summary>
    [DataContract]
    public class ReqClientActivityNewProductEntity : WcfBaseEntity
    {
        /// <summary>
        /// 新品推出活动
        /// </summary>
        [DataMember]
        public ActivityNewProductEntity ActivityNewProduct { get; set; }
        /// <summary>
        /// 新品列表
        /// </summary>
        [DataMember]
        public List<string> NewProductIds { get; set; }
        /// <summary>
        /// 是否删除（1：是，0：否）
        /// </summary>
        [DataMember]
        public int DeleteMark { get; set; }
        /// <summary>
        /// 是否启用
        /// </summary>
        [DataMember]
        public int? EnabledMark { get; set; }
    }
}
