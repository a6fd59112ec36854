namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 产品类型
    /// </summary>
    public class Category{
        /// <summary>
        /// Returns a new empty instance, the same as calling the constructor. The strings start
        /// null and SortCode starts at 0.
        /// </summary>
        public static Category GetEntity() {
            return new Category();
        }
        /// <summary>
        /// 类型号
        /// </summary>
        public string CategoryId { get; set; }
        /// <summary>
        /// 类型名
        /// </summary>
        public string CategoryName { get; set; }
        /// <summary>
        /// 父类型号
        /// </summary>
        public string ParentId { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int SortCode { get; set; }
    }

    /// <summary>
    /// 产品类型
    /// </summary>
    public class category{
        /// <summary>
        /// Has the same fields as Category but with lower-camel names. These are separate types, so
        /// a change to one is not carried to the other.
        /// </summary>
        public static category GetEntity() {
            return new category();
        }
        /// <summary>
        /// 类型号
        /// </summary>
        public string categoryId { get; set; }
        /// <summary>
        /// 类型名
        /// </summary>
        public string categoryName { get; set; }
        /// <summary>
        /// 父类型号
        /// </summary>
        public string parentId { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int sortCode { get; set; }
    }
}
