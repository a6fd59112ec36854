/*
 * One row of a stock list, with image, barcode, name fields, goods number, weights, size, price
 * and dates as strings.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    public class ResFactoryGetListKTStockEntity
    {
        public static ResFactoryGetListKTStockEntity GetEntity()
        {
            return new ResFactoryGetListKTStockEntity();
        }
        public string StockId { get; set; }
        public string ImgUrl { get; set; }
        public int? Status { get; set; }
        public string Barcode { get; set; }
        public string MainStoneName { get; set; }
        public string GoldTypeName { get; set; }
        public string CategoryName { get; set; }
        public string GoodsNo { get; set; }
        /// <summary>
        /// GoldWeight and Size are nullable so a row can report them as absent, while Price is a
        /// plain decimal that defaults to 0.
        /// </summary>
        public decimal? GoldWeight { get; set; }
        public string MainStoneWeight { get; set; }
        public decimal? Size { get; set; }
        public decimal Price { get; set; }
        public string CreateDate { get; set; }
        public string ModifyDate { get; set; }
    }
}
