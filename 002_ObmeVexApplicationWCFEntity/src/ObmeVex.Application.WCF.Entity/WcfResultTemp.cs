/*
 * Plain holder of a code and a message without DataContract attributes; WcfResultEntity<T>.Create
 * reads it.
 */
namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 返回结果实体类
    /// </summary>
    public class WcfResultTemp {

        public static WcfResultTemp GetEntity() {
            return new WcfResultTemp();
        }
        /// <summary>
        /// 状态码
        /// </summary>
        public Code code { get; set; }
        public string msg { get; set; }
    }
}
