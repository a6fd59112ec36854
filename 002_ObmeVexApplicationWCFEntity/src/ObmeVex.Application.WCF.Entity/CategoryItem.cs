namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 产品类型归类
    /// </summary>
    public class CategoryItem
    {
        /// <summary>
        /// Returns a new empty instance. SortCode starts at 0 and the string fields start at null.
        /// </summary>
        public static CategoryItem GetEntity()
        {
            return new CategoryItem();
        }
        /// <summary>
        /// 类型归类号
        /// </summary>
        public string CategoryItemId { get; set; }
        /// <summary>
        /// 类型归类名
        /// </summary>
        public string CategoryItemName { get; set; }
        /// <summary>
        /// 父类型号
        /// </summary>
        public string ParentId { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int SortCode { get; set; }
    }
}
