/*
 * Asks for a filtered page of news-like items, narrowed by search text, a nullable status, a
 * numeric type, a category code and a compile name.
 */
using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// TypeId is a plain int, so an unset value is 0, which the existing comment lists as the news
    /// type. EnabledMark stays null when unset.
    /// </summary>
    [DataContract]
    public class ReqClientGetListNewsEntity : WcfBaseEntity
    {
        /// <summary>
        /// 检索字段
        /// </summary>
        [DataMember]
        public string SearchString { get; set; }
        /// <summary>
        /// 分页
        /// </summary>
        [DataMember]
        public pagination pagination { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [DataMember]
        public int? EnabledMark { get; set; }
        /// <summary>
        /// 0-新闻，1-规章制度，2-奖罚条例，3-员工手册，4-...
        /// </summary>
        [DataMember]
        public int TypeId { get; set; }
        /// <summary>
        /// PPC:客服综合等,Designer:设计人员
        /// </summary>
        [DataMember]
        public string Category { get; set; }
        /// <summary>
        /// 人事档案管理，入事管理，推介培训管理，个人绩效管理，薪街管理，人员离职管理
        /// </summary>
        [DataMember]
        public string CompileName { get; set; }
    }
}
