namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 分页
    /// </summary>
    public class pagination{
        /// <summary>
        /// Returns zeroed paging: page and rows are 0, and sidx and sord are null. Nothing here
        /// supplies defaults.
        /// </summary>
        public static pagination GetEntity() {
            return new pagination();
        }
        /// <summary>
        /// 当前页
        /// </summary>
        public int page { get; set; }
        /// <summary>
        /// 每页数量
        /// </summary>
        public int rows { get; set; }
        /// <summary>
        /// 排序字段
        /// </summary>
        public string sidx { get; set; }
        /// <summary>
        /// 排序方式
        /// </summary>
        public string sord { get; set; }
    }
}
