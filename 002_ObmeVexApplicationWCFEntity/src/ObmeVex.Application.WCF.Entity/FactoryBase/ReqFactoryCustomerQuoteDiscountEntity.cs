/*
 * Pairs a list of FactoryContactIds with one diamond discount type and three discount values
 * (diamond, ring and stock), so one request carries the same discounts for many contacts.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryCustomerQuoteDiscountEntity : WcfBaseEntity
    {
        [DataMember]
        public List<string> FactoryContactIds;
        [DataMember]
        public int DiamondDiscountType;
        [DataMember]
        public decimal DiamondDiscount;
        [DataMember]
        public decimal RingDiscount;
        [DataMember]
        public decimal StockDiscount;
    }
}
