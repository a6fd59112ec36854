/*
 * Result contract that adds a record count to WcfResultEntity<T>.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 返回结果实体类
    /// </summary>
    [DataContract]
    public class WcfResultExtendEntity<T> : WcfResultEntity<T> {
        /// <summary>
        /// The new modifier hides the base factory, so this call returns the derived type.
        /// </summary>
        public static new WcfResultExtendEntity<T> GetEntity()
        {
            return new WcfResultExtendEntity<T>();
        }
        /// <summary>
        /// 总条数
        /// </summary>
        [DataMember]
        public int recordCount { get; set; }
    }
}
