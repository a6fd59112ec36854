namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 标签类型项
    /// </summary>
    public class TagItem{
        /// <summary>
        /// Each item carries its parent TagId, and each call returns a new instance.
        /// </summary>
        public static TagItem GetEntity() {
            return new TagItem();
        }
        /// <summary>
        /// 标签类型项号
        /// </summary>
        public string TagItemId { get; set; }
        /// <summary>
        /// 标签类型项名
        /// </summary>
        public string TagItemName { get; set; }
         /// <summary>
        /// 排序
        /// </summary>
        public int SortCode { get; set; }

        /// <summary>
        /// 标签类型号
        /// </summary>
        public string TagId { get; set; }
    }

    /// <summary>
    /// 标签类型项
    /// </summary>
    public class tagItem{
        /// <summary>
        /// This is the camelCase shape of TagItem. Each call returns a new instance with sortCode
        /// 0.
        /// </summary>
        public static tagItem GetEntity() {
            return new tagItem();
        }
        /// <summary>
        /// 标签类型号
        /// </summary>
        public string tagId { get; set; }
        /// <summary>
        /// 标签类型项号
        /// </summary>
        public string tagItemId { get; set; }
        /// <summary>
        /// 标签类型项名
        /// </summary>
        public string tagItemName { get; set; }
         /// <summary>
        /// 排序
        /// </summary>
        public int sortCode { get; set; }
    }
}
