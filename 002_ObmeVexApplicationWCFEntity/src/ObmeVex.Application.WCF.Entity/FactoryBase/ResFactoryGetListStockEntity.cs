/*
 * Pairs a stock list request, filtered by search text, main stone and gold type names, an int
 * price range and a stock type, then paged, with the row returned for each stock item.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    [DataContract]
    public class ReqFactoryGetListStockEntity : WcfBaseEntity
    {
        [DataMember]
        public string SearchString { get; set; }
        [DataMember]
        public string MainStoneName { get; set; }
        [DataMember]
        public string GoldTypeName { get; set; }
        /// <summary>
        /// PriceStart and PriceEnd are ints that default to 0 when omitted, so a bound such as 99.5
        /// cannot be expressed.
        /// </summary>
        [DataMember]
        public int PriceStart { get; set; }
        [DataMember]
        public int PriceEnd { get; set; }
        [DataMember]
        public pagination pagination { get; set; }
        [DataMember]
        public int StockType { get; set; }
    }

    //Res
    public class ResFactoryGetListStockEntity
    {
        public static ResFactoryGetListStockEntity GetEntity()
        {
            return new ResFactoryGetListStockEntity();
        }
        public string ImgUrl { get; set; }
        public int? Status { get; set; }
        public string Barcode { get; set; }
        public string MainStoneName { get; set; }
        public string GoldTypeName { get; set; }
        public string CategoryName { get; set; }
        public string GoodsNo { get; set; }
        /// <summary>
        /// Weights, price and cost are nullable decimals, so a row can leave any of them empty.
        /// </summary>
        public decimal? TotalGoldWeight { get; set; }
        public decimal? GoldWeight { get; set; }
        public decimal? Price { get; set; }
        public decimal? Cost { get; set; }
        public string Remarks { get; set; }
        public string CreateDate { get; set; }
        public string OptionInfo { get; set; }
    }
}
