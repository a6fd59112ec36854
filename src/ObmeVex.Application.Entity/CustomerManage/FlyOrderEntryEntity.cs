using System;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 订单明细与订单、排产的平铺行
    /// </summary>
    public class FlyOrderEntryEntity
    {
        /// <summary>
        /// OrderId
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// OrderCode
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// OrderState
        /// </summary>
        public string OrderState { get; set; }
        /// <summary>
        /// CustomerCId
        /// </summary>
        public string CustomerCId { get; set; }
        /// <summary>
        /// CustomerCName
        /// </summary>
        public string CustomerCName { get; set; }
        /// <summary>
        /// OrderEntryId
        /// </summary>
        public string OrderEntryId { get; set; }
        /// <summary>
        /// OrderPurchaseId
        /// </summary>
        public string OrderPurchaseId { get; set; }
        /// <summary>
        /// ProductId
        /// </summary>
        public string ProductId { get; set; }
        /// <summary>
        /// ProductCode
        /// </summary>
        public string ProductCode { get; set; }
        /// <summary>
        /// ProductName
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// UnitId
        /// </summary>
        public string UnitId { get; set; }
        /// <summary>
        /// ImgUrl
        /// </summary>
        public string ImgUrl { get; set; }
        /// <summary>
        /// Barcode
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// FactoryId
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// ChannelId
        /// </summary>
        public string ChannelId { get; set; }
        /// <summary>
        /// GoldTypeItemId
        /// </summary>
        public string GoldTypeItemId { get; set; }
        /// <summary>
        /// CategoryId
        /// </summary>
        public string CategoryId { get; set; }
        /// <summary>
        /// MarkNum
        /// </summary>
        public string MarkNum { get; set; }
        /// <summary>
        /// MarkImgUrl
        /// </summary>
        public string MarkImgUrl { get; set; }
        /// <summary>
        /// Parameter
        /// </summary>
        public string Parameter { get; set; }
        /// <summary>
        /// GoodsData
        /// </summary>
        public string GoodsData { get; set; }
        /// <summary>
        /// StockData
        /// </summary>
        public string StockData { get; set; }
        /// <summary>
        /// UserData
        /// </summary>
        public string UserData { get; set; }
        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// MarkCoordinate
        /// </summary>
        public string MarkCoordinate { get; set; }
        /// <summary>
        /// AgentPrice
        /// </summary>
        public decimal? AgentPrice { get; set; }
        /// <summary>
        /// GoldWeight
        /// </summary>
        public decimal? GoldWeight { get; set; }
        /// <summary>
        /// GoldWeightB
        /// </summary>
        public decimal? GoldWeightB { get; set; }
        /// <summary>
        /// Size
        /// </summary>
        public decimal? Size { get; set; }
        /// <summary>
        /// SupplyPrice
        /// </summary>
        public decimal? SupplyPrice { get; set; }
        /// <summary>
        /// Price
        /// </summary>
        public decimal? Price { get; set; }
        /// <summary>
        /// Amount
        /// </summary>
        public decimal? Amount { get; set; }
        /// <summary>
        /// Taxprice
        /// </summary>
        public decimal? Taxprice { get; set; }
        /// <summary>
        /// TaxRate
        /// </summary>
        public decimal? TaxRate { get; set; }
        /// <summary>
        /// Tax
        /// </summary>
        public decimal? Tax { get; set; }
        /// <summary>
        /// TaxAmount
        /// </summary>
        public decimal? TaxAmount { get; set; }
        /// <summary>
        /// PurchaseState
        /// </summary>
        public int? PurchaseState { get; set; }
        /// <summary>
        /// RealQuantity
        /// </summary>
        public int? RealQuantity { get; set; }
        /// <summary>
        /// Quantity
        /// </summary>
        public int? Quantity { get; set; }
        /// <summary>
        /// SortCode
        /// </summary>
        public int? SortCode { get; set; }
        /// <summary>
        /// DeleteMark
        /// </summary>
        public int? DeleteMark { get; set; }
        /// <summary>
        /// EnabledMark
        /// </summary>
        public int? EnabledMark { get; set; }
        /// <summary>
        /// ProduceMark
        /// </summary>
        public int? ProduceMark { get; set; }
        /// <summary>
        /// 下单日期
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// 生产日期
        /// </summary>
        public DateTime? ProduceDate { get; set; }
    }
}
