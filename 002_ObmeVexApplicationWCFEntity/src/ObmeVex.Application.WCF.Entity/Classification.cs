namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 产品系列
    /// </summary>
    public class Classification{
        /// <summary>
        /// Returns a new empty instance. The sort property is spelled Sortcode here, not SortCode
        /// as in the sibling types.
        /// </summary>
        public static Classification GetEntity() {
            return new Classification();
        }
        /// <summary>
        /// 系列号
        /// </summary>
        public string ClassificationId { get; set; }
        /// <summary>
        /// 系列名
        /// </summary>
        public string ClassificationName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int Sortcode { get; set; }
    }
}
