/*
 * Non-generic result contract with a status code and a message, both DataMembers; GetEntity
 * returns a new instance with both unset.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 返回结果实体类
    /// </summary>
    [DataContract]
    public class WcfResultEntity
    {

        public static WcfResultEntity GetEntity()
        {
            return new WcfResultEntity();
        }
        /// <summary>
        /// 状态码
        /// </summary>
        [DataMember]
        public Code code { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        [DataMember]
        public string msg { get; set; }
    }
}
