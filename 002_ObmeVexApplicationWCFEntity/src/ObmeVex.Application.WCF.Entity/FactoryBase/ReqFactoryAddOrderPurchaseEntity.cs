/*
 * Request to add a purchase order at a factory: a header with order code, recipient, lettering,
 * certificate, gold tag and hot mark, plus a list of entry lines, each naming a product, sizes,
 * print, gold weight, quantity, sort order and description.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryAddOrderPurchaseEntity : WcfBaseEntity
    {
        [DataMember]
        public string FactoryId { get; set; }
        [DataMember]
        public string OrderCode { get; set; }
        [DataMember]
        public string AcceptName { get; set; }
        [DataMember]
        public string AcceptAddress { get; set; }
        [DataMember]
        public string AcceptMobile { get; set; }
        [DataMember]
        public string Lettering { get; set; }
        [DataMember]
        public string Certificate { get; set; }
        [DataMember]
        public string GoldTag { get; set; }
        [DataMember]
        public int HotMark { get; set; }
        /// <summary>
        /// The entry class has no DataContract attribute, so DataContractSerializer handles it by
        /// its default rules for public members.
        /// </summary>
        [DataMember]
        public List<ReqFactoryAddOrderPurchaseEntryEntity> OrderPurchaseEntry { get; set; }
    }

    /// <summary>
    /// 订单详细
    /// </summary>
    public class ReqFactoryAddOrderPurchaseEntryEntity
    {
        public string ProductId { get; set; }
        /// <summary>
        /// Number, Length and Width are strings, so values pass through as text with no numeric
        /// check in this type.
        /// </summary>
        public string Number { get; set; }
        public string Length { get; set; }
        public string Width { get; set; }
        public string Print { get; set; }
        public decimal GoldWeight { get; set; }
        public int Quantity { get; set; }
        public int SortCode{ get; set; }
        public string Description { get; set; }
    }
}
