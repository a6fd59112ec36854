using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 订单明细
    /// </summary>
    [Table("Client_OrderEntry")]
    public class OrderEntryEntity : BaseEntity
    {
        /// <summary>
        /// 订单明细主键
        /// </summary>
        [Key]
        public string OrderEntryId { get; set; }
        /// <summary>
        /// OrderId
        /// </summary>
        public string OrderId { get; set; }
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
        /// ImgUrl
        /// </summary>
        public string ImgUrl { get; set; }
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
        /// AgentPrice
        /// </summary>
        public decimal? AgentPrice { get; set; }
        /// <summary>
        /// EnterprisePrice
        /// </summary>
        public decimal? EnterprisePrice { get; set; }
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
        /// Quantity
        /// </summary>
        public int? Quantity { get; set; }
        /// <summary>
        /// PurchaseState
        /// </summary>
        public int? PurchaseState { get; set; }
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
        /// 创建日期
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// 创建用户主键
        /// </summary>
        public string CreateUserId { get; set; }
        /// <summary>
        /// 创建用户
        /// </summary>
        public string CreateUserName { get; set; }
        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// 修改用户主键
        /// </summary>
        public string ModifyUserId { get; set; }
        /// <summary>
        /// 修改用户
        /// </summary>
        public string ModifyUserName { get; set; }
    }
}
