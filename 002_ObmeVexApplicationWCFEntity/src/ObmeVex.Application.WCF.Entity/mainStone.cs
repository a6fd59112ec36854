namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 主石类型
    /// </summary>
    public class mainStone {
        public static mainStone GetEntity() {
            return new mainStone();
        }
        /// <summary>
        /// 主石类型号
        /// </summary>
        public string mainStoneId { get; set; }
        /// <summary>
        /// 主石类型名
        /// </summary>
        public string mainStoneName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int sortCode { get; set; }
    }
}
