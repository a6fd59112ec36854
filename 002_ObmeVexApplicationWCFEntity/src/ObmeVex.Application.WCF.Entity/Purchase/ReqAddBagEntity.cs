/*
 * Carries several OrderPurchaseIds with a counter name, a gold type id and the bag's quantity and
 * gold weight for adding a bag.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace ObmeVex.Application.WCF.Entity.Purchase
{
    [DataContract]
    public class ReqAddBagEntity : WcfBaseEntity
    {
        [DataMember]
        public List<string> OrderPurchaseIds { get; set; }
        [DataMember]
        public string CounterName { get; set; }
        [DataMember]
        public string GoldTypeItemId { get; set; }
        /// <summary>
        /// BagQuantity is an int and BagGoldWeight a decimal, and both arrive as 0 if omitted.
        /// </summary>
        [DataMember]
        public int BagQuantity { get; set; }
        [DataMember]
        public decimal BagGoldWeight { get; set; }
    }
}
