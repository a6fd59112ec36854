namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// 镶嵌检索字段
    /// </summary>
    public class StockInlay
    {
        /// <summary>
        /// 类别
        /// </summary>
        public string StockGoldTypeItem { get; set; }
        /// <summary>
        /// 石型
        /// </summary>
        public string StockShape { get; set; }
        /// <summary>
        /// 色温
        /// </summary>
        public string StockColor { get; set; }
        /// <summary>
        /// 净度
        /// </summary>
        public string StockClea { get; set; }
        /// <summary>
        /// 切工
        /// </summary>
        public string StockCut { get; set; }
    }
}
