namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// Price for one gold type. price is a decimal, and autoExecGoldPriceMark is an int flag that
    /// is 0 unless set.
    /// </summary>
    public class goldTypeBase{
        public static goldTypeBase GetEntity() {
            return new goldTypeBase();
        }
        /// <summary>
        /// 类型id
        /// </summary>
        public string goldTypeItemId { get; set; }
        /// <summary>
        /// 对应的价格
        /// </summary>
        public decimal price { get; set; }
        /// <summary>
        /// 是否自动执行金料价格
        /// </summary>
        public int autoExecGoldPriceMark { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int sortCode { get; set; }
    }
}
