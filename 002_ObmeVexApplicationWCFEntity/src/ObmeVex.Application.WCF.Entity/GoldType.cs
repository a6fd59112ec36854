using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// Each call returns a new instance. GoldTypeItem starts null, so assign a list before adding
    /// items.
    /// </summary>
    public class GoldType{
        public static GoldType GetEntity() {
            return new GoldType();
        }
        /// <summary>
        /// 类型id
        /// </summary>
        public string GoldTypeId { get; set; }
        /// <summary>
        /// 分类名称
        /// </summary>
        public string GoldTypeName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int SortCode { get; set; }
        /// <summary>
        /// 类型项列表
        /// </summary>
        public List<GoldTypeItem> GoldTypeItem { get; set; }
    }

    /// <summary>
    /// 金料类类型
    /// </summary>
    public class goldType{
        /// <summary>
        /// This camelCase type has the same role as GoldType but no SortCode. GetEntity leaves
        /// goldTypeItem null.
        /// </summary>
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
