using System.Runtime.Serialization;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Not a data contract, so every public property, UserPassword included, is serialized. GroupId
    /// is a single string rather than a list, so the caller must pack several group ids into it.
    /// </summary>
    public class CustomerContact
    {
        /// <summary>
        /// 客户关联人主键
        /// </summary>
        public string CustomerContactId { get; set; }
        /// <summary>
        /// 登录账户
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 用户密码
        /// </summary>
        public string UserPassword { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public int Gender { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 座机
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// QQ
        /// </summary>
        public string QQ { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 传真
        /// </summary>
        public string Fax { get; set; }
        /// <summary>
        /// 微信
        /// </summary>
        public string Wechat { set; get; }
        /// <summary>
        /// 头像
        /// </summary>
        public string Avatar { get; set; }
        /// <summary>
        /// 短信验证手机号码
        /// </summary>
        public string SmsMobile { get; set; }//添加20150310
        /// <summary>
        /// 用户组成员权限来自群组ID
        /// GroupId-数组。
        /// </summary>
        public string GroupId { get; set; }
        /// <summary>
        /// 兴趣爱好
        /// </summary>
        public string Hobby { set; get; }
    }
    /// <summary>
    /// CustomerContactId is sent both here and inside CustomerContact, and this contract does not
    /// keep them equal. CheckMark is a plain int and arrives as 0 when omitted, while EnabledMark
    /// stays null.
    /// </summary>
    [DataContract]
    public class ReqClientEditUserEntity:WcfBaseEntity
    {
        /// <summary>
        /// 客户关联人主键
        /// </summary>
        [DataMember]
        public string CustomerContactId { set; get; }
        /// <summary>
        /// 客户关联人
        /// </summary>
        [DataMember]
        public CustomerContact CustomerContact { set; get; }
        /// <summary>
        /// 是否删除（1：是，0：否）
        /// </summary>
        [DataMember]
        public int DeleteMark { set; get; }
        /// <summary>
        /// 是否审核
        /// </summary>
        [DataMember]
        public int CheckMark { set; get; }
        /// <summary>
        /// 是否启用
        /// </summary>
        [DataMember]
        public int? EnabledMark { set; get; }
    }
}
