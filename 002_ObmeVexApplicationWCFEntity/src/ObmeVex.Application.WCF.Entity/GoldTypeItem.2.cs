namespace ObmeVex.Application.WCF.Entity {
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
}
