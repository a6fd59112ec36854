using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 基础实体
    /// </summary>
    [DataContract]
    public class WcfBaseEntity
    {
        /// <summary>
        /// 会员编号
        /// </summary>
        [DataMember]
        public string userId { get; set; }
        /// <summary>
        /// 门店编号
        /// </summary>
        [DataMember]
        public string manageId { get; set; }
        /// <summary>
        /// 渠道类型
        /// </summary>
        [DataMember]
        public int device { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        [DataMember]
        public int time { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        [DataMember]
        public string verId { get; set; }
        /// <summary>
        /// 是否在线true/false
        /// </summary>
        [DataMember]
        public string onlineMark { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        [DataMember]
        public string sign { get; set; }
        /// <summary>
        /// 管理员编号
        /// </summary>
        public string CreateUserName { get; set; }
        /// <summary>
        /// These two, like CreateUserName above, lack [DataMember]. The data contract therefore
        /// leaves them out, and they stay null on the receiving side.
        /// </summary>
        public string BrandId { get; set; }
        public string ManageIdA { get; set; }
    }
}
