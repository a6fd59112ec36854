/*
 * Defines the assign-choose shapes. ResGetListAssignChooseEntity is one order row with its
 * customer, hot mark, brand data and nested Factorys and Channels lists.
 * ResGetConditionAssignChooseEntity carries Factorys and Channel lists on their own. Factorys and
 * Channels both repeat OrderId, so entries gathered from several orders can still be grouped by
 * order.
 */
using System.Collections.Generic;
namespace ObmeVex.Application.WCF.Entity.Purchase
{
    public class ResGetListAssignChooseEntity
    {
        public static ResGetListAssignChooseEntity GetEntity()
        {
            return new ResGetListAssignChooseEntity { };
        }
        public string OrderId { get; set; }
        public string OrderCode { get; set; }
        public string CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int HotMark { get; set; }
        public string CreateDate { get; set; }
        /// <summary>
        /// Both lists are null until assigned; GetEntity leaves them unset.
        /// </summary>
        public List<Factorys> Factorys { get; set; }
        public List<Channels> Channels { get; set; }
        public int BrandSendMark { get; set; }
        public string BrandName { get; set; }
        public string BrandUserNo { get; set; }
    }

    public class ResGetConditionAssignChooseEntity
    {
        public static ResGetConditionAssignChooseEntity GetEntity()
        {
            return new ResGetConditionAssignChooseEntity { };
        }
        public List<Factorys> Factorys { get; set; }
        /// <summary>
        /// Uses Channel, a type separate from the Channels class declared below, so the two lists
        /// do not share a shape.
        /// </summary>
        public List<Channel> Channels { get; set; }
    }
    public class Factorys
    {
        public string OrderId { get; set; }
        public string FactoryId { get; set; }
        public string FactoryName { get; set; }
    }
    /// <summary>
    /// Holds one channel's quantity and two gold weight sums within an order.
    /// </summary>
    public class Channels
    {
        public string OrderId { get; set; }
        public string ChannelId { get; set; }
        public string ChannelName { get; set; }
        public int SumQuantity { get; set; }
        public int SumGoldWeight { get; set; }
        public int SumGoldWeightB { get; set; }
    }
}
