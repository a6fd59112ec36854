/*
 * Describes one purchase order for the factory side. ResFactoryGetOrderPurchase holds the header,
 * with delivery contact, ordered and received totals, amounts, contract data and audit fields. Its
 * lines are nested as a list of ResOrderPurchaseEntry. The header uses non-nullable numbers, so
 * absent values read as 0, while every numeric entry field is nullable.
 */
using System.Collections.Generic;
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    public class ResFactoryGetOrderPurchase
    {
        public string OrderPurchaseId { get; set; }
        public string FactoryId { get; set; }
        public string OrderCode { get; set; }
        public string AcceptName { get; set; }
        public string AcceptAddress { get; set; }
        public string AcceptMobile { get; set; }
        public string Description { get; set; }
        public string Lettering { get; set; }
        public string Certificate { get; set; }
        public string GoldTag { get; set; }
        public int HotMark { get; set; }
        /// <summary>
        /// Ordered and received totals are separate fields and nothing here links them, so a
        /// remaining count such as 10 ordered minus 4 received giving 6 has to be computed by the
        /// caller.
        /// </summary>
        public int TotalQuantity { get; set; }
        public decimal TotalGoldWeight { get; set; }
        public int ReceivedQuantity { get; set; }
        public decimal ReceivedGoldWeight { get; set; }
        /// <summary>
        /// Accounts, ReceivedAmount and SaleCost are doubles while gold weights are decimals, so
        /// arithmetic that mixes them needs an explicit conversion in C#.
        /// </summary>
        public double Accounts { get; set; }
        public double ReceivedAmount { get; set; }
        public string OrderDate { get; set; }
        public string CheckDate { get; set; }
        public double SaleCost { get; set; }
        public string AbstractInfo { get; set; }
        public string ContractCode { get; set; }
        public string ContractFile { get; set; }
        public int SortCode { get; set; }
        public int OrderState { get; set; }
        public int DeleteMark { get; set; }
        public int EnabledMark { get; set; }
        public string CreateDate { get; set; }
        public string CreateUserId { get; set; }
        public string CreateUserName { get; set; }
        public string ModifyDate { get; set; }
        public string ModifyUserId { get; set; }
        public string ModifyUserName { get; set; }
        /// <summary>
        /// Line items for this order; the property is null until a caller assigns a list.
        /// </summary>
        public List<ResOrderPurchaseEntry> OrderPurchaseEntry { get; set; }
    }

    public class ResOrderPurchaseEntry
    {
        public string OrderPurchaseEntryId { get; set; }
        public string ProductId { get; set; }
        public string ProductCode { get; set; }
        public string InternalGoodsNo { get; set; }
        public string InternalNo { get; set; }
        public string ProductName { get; set; }
        public string ImgUrl { get; set; }
        public string ChannelId { get; set; }
        public string GoldTypeItemId { get; set; }
        public string CategoryId { get; set; }
        /// <summary>
        /// ProductGoldWeight is text, unlike the nullable decimal GoldWeight below, so this type
        /// does not check it as a number.
        /// </summary>
        public string ProductGoldWeight { get; set; }
        public string Number { get; set; }
        public string Length { get; set; }
        public string Width { get; set; }
        public string Print { get; set; }
        public decimal? GoldWeight { get; set; }
        public int? Quantity { get; set; }
        /// <summary>
        /// Quantity and RealQuantity are both nullable, so an entry can hold an ordered count with
        /// no real count yet.
        /// </summary>
        public int? RealQuantity { get; set; }
        public decimal? RealTotalGoldWeight { get; set; }
        public int? SortCode { get; set; }
        public int? DeleteMark { get; set; }
        public int? EnabledMark { get; set; }
        public string Description { get; set; }
    }
}
