/*
 * Pairs a request carrying an int App and a Code string with WxObject, whose lower-case,
 * underscore member names are kept as they stand so name-based binding maps them directly.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Common
{
    /// <summary>
    /// 请求微信用户信息
    /// </summary>
    [DataContract]
    public class ReqWxOpenIdEntity : WcfBaseEntity
    {
        [DataMember]
        public int App { get; set; }
        [DataMember]
        public string Code { get; set; }
    }

    public class WxObject
    {
        public string session_key { get; set; }
        public int expires_in { get; set; }
        public string openid { get; set; }
    }
}
