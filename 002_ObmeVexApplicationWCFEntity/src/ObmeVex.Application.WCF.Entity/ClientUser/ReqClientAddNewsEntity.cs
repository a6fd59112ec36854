using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Not a data contract, so all public properties are serialized. ReleaseTime is a plain string,
    /// so no date format is enforced here.
    /// </summary>
    public class News
    {
        /// <summary>
        /// 新闻主键
        /// </summary>
        public string NewsId { set; get; }
        /// <summary>
        /// 全标题
        /// </summary>
        public string FullHead { set; get; }
        /// <summary>
        /// 全标题颜色
        /// </summary>
        public string FullHeadColor { set; get; }
        /// <summary>
        /// 简标题
        /// </summary>
        public string BriefHead { set; get; }
        /// <summary>
        /// 作者名字
        /// </summary>
        public string AuthorName { set; get; }
        /// <summary>
        /// 内容
        /// </summary>
        public string NewsContent { set; get; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public string ReleaseTime { set; get; }
        /// <summary>
        /// 排序码
        /// </summary>
        public int SortCode{set;get;}
    }
    /// <summary>
    /// News arrives as null when the caller omits it.
    /// </summary>
    [DataContract]
    public class ReqClientAddNewsEntity:WcfBaseEntity
    {
        /// <summary>
        /// 新闻
        /// </summary>
        [DataMember]
        public News News { set; get; }
    }
}
