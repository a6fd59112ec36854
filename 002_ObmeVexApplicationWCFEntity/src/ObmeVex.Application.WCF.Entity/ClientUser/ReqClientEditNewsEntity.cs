/*
 * Targets one news item by id, optionally with a News payload, and carries a nullable status and a
 * delete flag.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// News is the plain class declared with the add-news request, so all of its public properties
    /// are serialized.
    /// </summary>
    [DataContract]
    public class ReqClientEditNewsEntity : WcfBaseEntity
    {
        /// <summary>
        /// 新闻主键
        /// </summary>
        [DataMember]
        public string NewsId { set; get; }
        /// <summary>
        /// 新闻
        /// </summary>
        [DataMember]
        public News News { set; get; }
        /// <summary>
        /// 状态
        /// </summary>
        [DataMember]
        public int? EnabledMark { set; get; }
        /// <summary>
        /// 是否删除
        /// </summary>
        [DataMember]
        public int DeleteMark { set; get; }
    }
}
