/*
 * Collects response shapes for factory endpoints: grouped stock by main stone and gold type,
 * per-date add and down counts, a customer's discount terms with its channels, product spec
 * headers with their goods spec rows, and order parameter options.
 */
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    public class ResFactoryGetGroupStockEntity
    {
        /// <summary>
        /// Public fields rather than properties; both lists start null.
        /// </summary>
        public List<GroupMainStone> GroupMainStone;
        public List<GroupGoldType> GroupGoldType;
    }

    public class ResFactoryCountEntity
    {
        /// <summary>
        /// Date is a string, so each count row carries its date as text rather than a DateTime.
        /// </summary>
        public string Date { get; set; }
        public int AddNum { get; set; }
        public int DownNum { get; set; }
    }

    public class ResFactoryCustomerQuoteEntity
    {
        public string FactoryContactId { get; set; }
        public string CustomerId { get; set; }
        public string CustomerName { get; set; }
        public decimal DiamondDiscount { get; set; }
        public decimal RingDiscount { get; set; }
        public decimal StockDiscount { get; set; }
        public int DiamondDiscountType { get; set; }
        public List<Channel> Channel { get; set; }
    }

    public class ResFactoryGetProductSpecEntity
    {
        public string SpecId { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// One header owns many GoodsSpec rows, and each row names its own ProductId and SortCode.
        /// </summary>
        public List<GoodsSpec> GoodsSpec { get; set; }
    }

    public class GoodsSpec
    {
        public string GoodsSpecId { get; set; }
        public string ProductId { get; set; }
        public string SpecName { get; set; }
        public string SpecImgUrl { get; set; }
        public int SortCode { get; set; }
        public string CreateDate { get; set; }
        public string ChannelId { get; set; }
        public string GoldTypeItemId { get; set; }
        /// <summary>
        /// GoldWeight and GoldWeightB are decimals, so they hold fractional weights without binary
        /// floating-point rounding.
        /// </summary>
        public decimal GoldWeight { get; set; }
        public decimal GoldWeightB { get; set; }
    }
    public class ResFactoryGetListOrderParametersEntryEntity
    {
        public string OrderParametersId { get; set; }
        public string ItemOption { get; set; }
    }
}
