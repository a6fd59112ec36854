/*
 * Asks for a page of user contacts, filtered by search text, WeChat text, group id, child group id
 * and delete flag.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// GroupId and ChildId are both single strings, and DeleteMark is a plain int, so it is 0 when
    /// the caller sets nothing.
    /// </summary>
    [DataContract]
    public class ReqClientGetListUserEntity:WcfBaseEntity
    {
        /// <summary>
        /// 检索字段
        /// </summary>
        [DataMember]
        public string SearchString { get; set; }
        /// <summary>
        /// 微信检索字段
        /// </summary>
        [DataMember]
        public string Wechat { set; get; }
        /// <summary>
        /// 分页
        /// </summary>
        [DataMember]
        public pagination pagination { get; set; }
        /// <summary>
        /// 群组ID
        /// </summary>
        [DataMember]
        public string GroupId { set; get; }
        /// <summary>
        /// 以下群组Id会改成返回所有的子群组及该群组下用户
        /// </summary>
        [DataMember]
        public string ChildId { set; get; }
        /// <summary>
        /// 是否已经删除
        /// </summary>
        [DataMember]
        public int DeleteMark { set; get; }
    }
}
