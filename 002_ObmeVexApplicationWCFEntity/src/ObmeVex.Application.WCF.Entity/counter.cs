namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 柜台类型
    /// </summary>
    public class counter {
        /// <summary>
        /// Returns an empty counter type. sortCode starts at 0 and both strings start at null.
        /// </summary>
        public static counter GetEntity() {
            return new counter();
        }
        /// <summary>
        /// 柜台类型号
        /// </summary>
        public string counterId { get; set; }
        /// <summary>
        /// 柜台类型名
        /// </summary>
        public string counterName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int sortCode { get; set; }
    }
}
