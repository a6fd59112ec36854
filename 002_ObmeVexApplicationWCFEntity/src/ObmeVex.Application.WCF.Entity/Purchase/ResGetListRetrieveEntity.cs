/*
 * Holds one order row for retrieval, with customer and brand data, the retrieving user, the
 * factories involved and the bags recorded for the order.
 */
using System.Collections.Generic;
namespace ObmeVex.Application.WCF.Entity.Purchase
{
    public class ResGetListRetrieveEntity
    {
        public static ResGetListRetrieveEntity GetEntity()
        {
            return new ResGetListRetrieveEntity { };
        }
        public string OrderId { get; set; }
        public string OrderCode { get; set; }
        public string CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int HotMark { get; set; }
        public string CreateDate { get; set; }
        /// <summary>
        /// Reuses the Factorys class declared with the assign-choose shapes, so changing it affects
        /// both responses.
        /// </summary>
        public List<Factorys> Factorys { get; set; }
        public List<OrderBagGoods> OrderBagGoods { get; set; }
        public int BrandSendMark { get; set; }
        public string BrandName { get; set; }
        public string BrandUserNo { get; set; }
        public string RetrieveUserName { get; set; }
    }

    /// <summary>
    /// Describes one bag, keyed by OrderBagId and tied back to its order by OrderId, with its gold
    /// type, counter name, quantity sum and gold weight sum.
    /// </summary>
    public class OrderBagGoods
    {
        public string OrderId { get; set; }
        public string OrderBagId { get; set; }
        public string GoldTypeItemId { get; set; }
        public string GoldTypeItemName { get; set; }
        public string CounterName { get; set; }
        public int SumQuantity { get; set; }
        public int SumGoldWeight { get; set; }
    }
}
