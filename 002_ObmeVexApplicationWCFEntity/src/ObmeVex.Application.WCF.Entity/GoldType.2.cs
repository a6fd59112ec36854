using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity {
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
}
