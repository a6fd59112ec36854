/*
 * One row of a stock warning list: product identity, its warning and stock quantities and their
 * difference, category, gold type and weight as text.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    public class ResFactoryGetListWarningStock
    {
        public string ProductId { get; set; }
        public string Title { get; set; }
        public string ZhaiYao { get; set; }
        public int WarningQuantity { get; set; }
        public string ImgUrl { get; set; }
        public int StockQuantity { get; set; }
        /// <summary>
        /// DifferQuantity is a stored value; nothing in this type computes it from the other two
        /// quantities.
        /// </summary>
        public int DifferQuantity { get; set; }
        public string GoodsNo { get; set; }
        public string InternalNo { get; set; }
        public string InternalGoodsNo { get; set; }
        public string CategoryName { get; set; }
        public string GoldTypeItemName { get; set; }
        public string CreateDate { get; set; }
        public string GoldWeight { get; set; }
    }
}
