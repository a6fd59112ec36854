/*
 * Generic result contract that adds a data payload of type T to the code and message.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 返回结果实体类
    /// </summary>
    [DataContract]
    public class WcfResultEntity<T> {
        public static WcfResultEntity<T> GetEntity()
        {
            return new WcfResultEntity<T>();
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
        /// <summary>
        /// 类型
        /// </summary>
        [DataMember]
        public T data { get; set; }

        /// <summary>
        /// Copies only code and msg from a WcfResultTemp and leaves data untouched; the method is
        /// virtual, so subclasses may override it.
        /// </summary>
        public virtual void Create(WcfResultTemp temp) {
            this.code = temp.code;
            this.msg = temp.msg;
        }
    }
}
