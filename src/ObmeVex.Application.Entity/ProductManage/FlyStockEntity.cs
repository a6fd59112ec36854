namespace ObmeVex.Application.Entity.ProductManage
{
    /// <summary>
    /// 现货及加价后价格
    /// </summary>
    public class FlyStockEntity : StockEntity
    {
        /// <summary>
        /// 一级加价后价格
        /// </summary>
        public decimal? PriceA { get; set; }
        /// <summary>
        /// 二级加价后价格
        /// </summary>
        public decimal? PriceB { get; set; }
        /// <summary>
        /// 三级加价后价格
        /// </summary>
        public decimal? PriceC { get; set; }
    }
}
