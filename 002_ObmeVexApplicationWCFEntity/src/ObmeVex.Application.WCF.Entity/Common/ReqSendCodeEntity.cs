/*
 * Defines the request bodies for mobile and email verification codes; both carry the same
 * VerifyType, Expiration and Code members and differ only in the address field.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Common
{
    /// <summary>
    /// 发送手机验证码
    /// </summary>
    [DataContract]
    public class ReqSendMobileEntity : WcfBaseEntity
    {
        [DataMember]
        public string Mobile { get; set; }

        //4代表注册，2换绑手机，0 动态口令
        [DataMember]
        public string VerifyType { get; set; }
        /// <summary>
        /// Expiration is a plain int, so when omitted it arrives as 0.
        /// </summary>
        [DataMember]
        public int Expiration { get; set; }
        /// <summary>
        /// 需要校验的验证码
        /// </summary>
        [DataMember]
        public string Code { get; set; }

    }
    /// <summary>
    /// 发送邮箱验证码
    /// </summary>
    [DataContract]
    public class ReqSendEmailEntity : WcfBaseEntity
    {
        /// <summary>
        /// 需要校验的接收邮箱地址
        /// </summary>
        [DataMember]
        public string Email { get; set; }

        //4代表注册，2换绑手机，0 动态口令
        [DataMember]
        public string VerifyType { get; set; }
        /// <summary>
        /// Same type and default as the Expiration member of the mobile request.
        /// </summary>
        [DataMember]
        public int Expiration { get; set; }
        /// <summary>
        /// 需要校验的验证码
        /// </summary>
        [DataMember]
        public string Code { get; set; }
    }

}
