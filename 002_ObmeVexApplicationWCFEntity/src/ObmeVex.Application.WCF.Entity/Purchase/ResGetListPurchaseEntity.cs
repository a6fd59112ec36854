/*
 * Defines the purchase shapes. ResGetListPurchaseEntity is one order row in a list, with its
 * customer, hot and brand marks, the choosing user and GoodsData sums. ResGetPurchaseEntity is the
 * single-order view with an OrderHead and a list of OrderGoods, but without the GoodsData sums or
 * choosing user.
 */
using System.Collections.Generic;
namespace ObmeVex.Application.WCF.Entity.Purchase
{
    public class ResGetListPurchaseEntity
    {
        public static ResGetListPurchaseEntity GetEntity()
        {
            return new ResGetListPurchaseEntity { };
        }
        public string OrderId { get; set; }
        public string OrderCode { get; set; }
        public string CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int HotMark { get; set; }
        public string CreateDate { get; set; }
        /// <summary>
        /// Each entry names a gold type and a channel together with their quantity and gold weight
        /// sums.
        /// </summary>
        public List<PurchaseGoodsData> GoodsData { get; set; }
        public int BrandSendMark { get; set; }
        public string ChooseUserName { get; set; }
    }
    public class ResGetPurchaseEntity
    {
        public static ResGetPurchaseEntity GetEntity()
        {
            return new ResGetPurchaseEntity { };
        }
        public string OrderId { get; set; }
        public string OrderCode { get; set; }
        public string CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int HotMark { get; set; }
        public string CreateDate { get; set; }
        public int BrandSendMark { get; set; }
        public OrderHead OrderHead { get; set; }
        public List<OrderGoods> OrderGoods { get; set; }
    }

    /// <summary>
    /// Repeats OrderId, so entries keep their link to an order when lists from several orders are
    /// combined.
    /// </summary>
    public class PurchaseGoodsData
    {
        public string OrderId { get; set; }
        public string GoldTypeItemId { get; set; }
        public string GoldTypeItemName { get; set; }
        public string ChannelId { get; set; }
        public string ChannelName { get; set; }
        public int SumQuantity { get; set; }
        /// <summary>
        /// SumGoldWeight and SumGoldWeightB are separate int sums, and nothing in this type relates
        /// one to the other.
        /// </summary>
        public int SumGoldWeight { get; set; }
        public int SumGoldWeightB { get; set; }
    }
}
