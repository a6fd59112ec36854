using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 金料类类型
    /// </summary>
    public class goldType{
        public static goldType GetEntity() {
            return new goldType();
        }
        /// <summary>
        /// 金料类型号
        /// </summary>
        public string goldTypeId { get; set; }
        /// <summary>
        /// 金料类型名
        /// </summary>
        public string goldTypeName { get; set; }
        /// <summary>
        /// 金料类型项列表
        /// </summary>
        public List<goldTypeItem> goldTypeItem { get; set; }
    }
}
