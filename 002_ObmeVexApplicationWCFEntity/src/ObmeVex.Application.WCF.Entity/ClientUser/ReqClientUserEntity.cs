using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// A flat copy of CustomerContact's fields, without Hobby. Each field needs its own DataMember
    /// to travel, so a property added without one is silently dropped. An omitted EnabledMark
    /// arrives as null, and an omitted Gender arrives as 0.
    /// </summary>
    [DataContract]
    public class ReqClientUserEntity : WcfBaseEntity
    {
        /// <summary>
        /// 客户关联人主键
        /// </summary>
        [DataMember]
        public string CustomerContactId { get; set; }
        /// <summary>
        /// 登录账户
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// 用户密码
        /// </summary>
        [DataMember]
        public string UserPassword { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        [DataMember]
        public string Contact { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public int Gender { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        [DataMember]
        public string Mobile { get; set; }
        /// <summary>
        /// 座机
        /// </summary>
        [DataMember]
        public string Tel { get; set; }
        /// <summary>
        /// QQ
        /// </summary>
        [DataMember]
        public string QQ { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        [DataMember]
        public string Email { get; set; }
        /// <summary>
        /// 传真
        /// </summary>
        [DataMember]
        public string Fax { get; set; }
        /// <summary>
        /// 微信
        /// </summary>
        [DataMember]
        public string  Wechat{set;get;}
        /// <summary>
        /// 头像
        /// </summary>
        [DataMember]
        public string Avatar { get; set; }
        /// <summary>
        /// 短信验证手机号码
        /// </summary>
        [DataMember]
        public string SmsMobile{set;get;}//添加20150310
        /// <summary>
        /// 用户组成员权限来自群组ID
        /// GroupId-数组。
        /// </summary>
        [DataMember]
        public string GroupId { get; set; }
        /// <summary>
        /// 状态(0冻结，1正常)
        /// </summary>
        [DataMember]
        public int? EnabledMark { get; set; }
    }
}
