using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Only [DataMember] properties cross the wire. Layer, CheckMark and DeleteMark are plain ints,
    /// so a client that omits them sends 0, which cannot be told apart from an explicit 0.
    /// </summary>
    [DataContract]
    public class ReqClientGetListCustomerEntity:WcfBaseEntity
    {
        /// <summary>
        /// 检索字段
        /// </summary>
        [DataMember]
        public string SearchString { get; set; }
        /// <summary>
        /// 检索等级
        /// </summary>
        [DataMember]
        public int Layer { get; set; }
        /// <summary>
        /// 省
        /// </summary>
        [DataMember]
        public string Province { get; set; }
        /// <summary>
        /// 市
        /// </summary>
        [DataMember]
        public string City { get; set; }
        /// <summary>
        /// 是否已经审核
        /// </summary>
        [DataMember]
        public int CheckMark { get; set; }
        /// <summary>
        /// 是否已经删除
        /// </summary>
        [DataMember]
        public int DeleteMark { get; set; }
        /// <summary>
        /// 分页
        /// </summary>
        [DataMember]
        public pagination pagination { get; set; }
    }
}
