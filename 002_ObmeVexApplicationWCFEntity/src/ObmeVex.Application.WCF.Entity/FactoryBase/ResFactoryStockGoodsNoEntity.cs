/*
 * Product summary with id, image url, goods number and title.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    public class ResFactoryStockGoodsNoEntity
    {
        /// <summary>
        /// Returns the summary with every string null.
        /// </summary>
        public static ResFactoryStockGoodsNoEntity GetEntity()
        {
            return new ResFactoryStockGoodsNoEntity();
        }
        public string productId { get; set; }
        public string imgUrl { get; set; }
        public string goodsNo { get; set; }
        public string title { get; set; }
    }
}
