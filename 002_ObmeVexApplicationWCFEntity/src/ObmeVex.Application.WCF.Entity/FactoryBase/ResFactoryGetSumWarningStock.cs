/*
 * Summary of a stock warning list: a goods number count, a difference quantity, an internal number
 * and weight as text.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    public class ResFactoryGetSumWarningStock
    {
        public int GoodsNoNum { get; set; }
        public int DifferQuantity { get; set; }
        public string InternalNo { get; set; }
        public string GoldWeight { get; set; }
    }
}
