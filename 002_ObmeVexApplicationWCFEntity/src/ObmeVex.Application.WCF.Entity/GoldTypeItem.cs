namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// Each call returns a new instance with null strings and SortCode 0.
    /// </summary>
    public class GoldTypeItem{
        public static GoldTypeItem GetEntity() {
            return new GoldTypeItem();
        }
        /// <summary>
        /// 类型项id
        /// </summary>
        public string GoldTypeItemId { get; set; }
        /// <summary>
        /// 分类项名称
        /// </summary>
        public string GoldTypeItemName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int SortCode { get; set; }
    }

    /// <summary>
    /// 金料类类型项
    /// </summary>
    public class goldTypeItem{
        /// <summary>
        /// Unlike GoldTypeItem, each item carries its parent goldTypeId. It also carries a nullable
        /// price, where null means no price rather than a price of 0.
        /// </summary>
        public static goldTypeItem GetEntity() {
            return new goldTypeItem();
        }
        /// <summary>
        /// 金料类类型
        /// </summary>
        public string goldTypeId { get; set; }
        /// <summary>
        /// 金料类类型项号
        /// </summary>
        public string goldTypeItemId { get; set; }
        /// <summary>
        /// 金料类类型项名
        /// </summary>
        public string goldTypeItemName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int sortCode { get; set; }

        /// <summary>
        /// 是否自动执行金料价格
        /// </summary>
        public int autoExecGoldPriceMark { get; set; }

        /// <summary>
        /// 对应的价格
        /// </summary>
        public decimal? price { get; set; }

    }
}
