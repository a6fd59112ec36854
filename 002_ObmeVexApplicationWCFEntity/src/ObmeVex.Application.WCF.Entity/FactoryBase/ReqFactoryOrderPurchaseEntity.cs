/*
 * Request to edit a purchase order: it names the order by id and can carry new header fields, an
 * order state, delete and enabled marks, and a list of entry lines. Each entry line carries its
 * own id, sizes, planned and real quantity and gold weight, description, sort code and its own
 * marks.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryEditOrderPurchase : WcfBaseEntity
    {
        [DataMember]
        public string OrderPurchaseId { get; set; }
        [DataMember]
        public OrderPurchase OrderPurchase { get; set; }

        /// <summary>
        /// OrderState, DeleteMark and EnabledMark are nullable, so a request can send null,
        /// distinct from an explicit 0.
        /// </summary>
        [DataMember]
        public int? OrderState { get; set; }
        [DataMember]
        public int? DeleteMark { get; set; }
        [DataMember]
        public int? EnabledMark { get; set; }

        [DataMember]
        public List<OrderPurchaseEntry> OrderPurchaseEntry { get; set; }
    }

    public class OrderPurchase
    {
        public string Description { get; set; }
        public string Lettering { get; set; }
        public string Certificate { get; set; }
        public string GoldTag { get; set; }
        public int HotMark { get; set; }
        public string AbstractInfo { get; set; }
        public string ContractCode { get; set; }
        public int SortCode { get; set; }
    }
    
    public class OrderPurchaseEntry
    {
        public string Number { get; set; }
        public string Length { get; set; }
        public string Width { get; set; }
        public string Print { get; set; }
        public decimal GoldWeight { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// RealQuantity and RealTotalGoldWeight sit beside Quantity and GoldWeight as separate
        /// values; nothing in this type derives one from the other.
        /// </summary>
        public int RealQuantity { get; set; }
        public decimal RealTotalGoldWeight { get; set; }
        public int? DeleteMark { get; set; }
        public int? EnabledMark { get; set; }
        public string OrderPurchaseEntryId { get; set; }
        public string Description { get; set; }
        public int SortCode { get; set; }
    }
}
