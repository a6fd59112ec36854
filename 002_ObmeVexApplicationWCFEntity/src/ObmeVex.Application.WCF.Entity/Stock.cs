/*
 * Flat record of one item in a factory's stock. It holds identity fields, gold weights and prices,
 * two accessory slots, a main stone block, two deputy stone blocks, fees, totals and audit fields.
 * Nearly every numeric field is nullable, so null means not given rather than zero. Weights use
 * float and prices use double, so arithmetic that combines them promotes the float side to double.
 * Nothing in the class computes one field from another.
 */
using System;

namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// 厂商仓库的出货
    /// </summary>
    public class Stock
    {
        public string StockId { get; set; }

        public string FactoryId { get; set; }

        /// <summary>
        /// Nullable int status; no codes are defined in this class.
        /// </summary>
        public int? Status { get; set; }

        public string Barcode { get; set; }

        public string MainStoneName { get; set; }

        public string GoldTypeName { get; set; }

        public string CategoryName { get; set; }

        public string GoodsNo { get; set; }

        public string Certificate { get; set; }

        /// <summary>
        /// Three float weight fields; nothing here ties TotalGoldWeight to the sum of the other
        /// two.
        /// </summary>
        public float? TotalGoldWeight { get; set; }
        public float? GoldWeight { get; set; }
        public float? AccessoriesGoldWeight { get; set; }
        public double? GoldPrice { get; set; }

        public float? GoldLoss { get; set; }

        public float? GoldWeightPrice { get; set; }

        public float? Size { get; set; }

        /// <summary>
        /// First of two accessory slots with the same shape: type, name, quantity, weight and
        /// price.
        /// </summary>
        public int? Accessories1Type { get; set; }

        public string Accessories1Name { get; set; }

        public int? Accessories1Quantity { get; set; }

        public float? Accessories1Weight { get; set; }

        public double? Accessories1Price { get; set; }

        public int? Accessories2Type { get; set; }

        public string Accessories2Name { get; set; }

        public int? Accessories2Quantity { get; set; }

        public float? Accessories2Weight { get; set; }

        public double? Accessories2Price { get; set; }

        /// <summary>
        /// Main stone block; the Deputy1 and Deputy2 blocks below repeat it field for field, with a
        /// name field added.
        /// </summary>
        public int? MainStoneType { get; set; }

        public string MainStoneNo { get; set; }

        /// <summary>
        /// Stone size is a string, while the item's overall Size above is a float.
        /// </summary>
        public string MainStoneSize { get; set; }

        public int? MainStoneQuantity { get; set; }

        public float? MainStoneWeight { get; set; }

        public string MainStoneUnit { get; set; }

        public string MainStoneShape { get; set; }

        public string MainStoneColor { get; set; }

        public string MainStoneClea { get; set; }

        public string MainStoneCut { get; set; }

        /// <summary>
        /// Unit price and total price are stored separately; nothing here derives one from the
        /// other.
        /// </summary>
        public double? MainStoneUnitPrice { get; set; }

        public double? MainStonePrice { get; set; }

        public int? Deputy1StoneType { get; set; }

        public string Deputy1StoneName { get; set; }

        public string Deputy1StoneNo { get; set; }

        public string Deputy1StoneSize { get; set; }

        public int? Deputy1StoneQuantity { get; set; }

        public float? Deputy1StoneWeight { get; set; }

        public string Deputy1StoneUnit { get; set; }

        public string Deputy1StoneShape { get; set; }

        public string Deputy1StoneColor { get; set; }

        public string Deputy1StoneClea { get; set; }

        public string Deputy1StoneCut { get; set; }

        public double? Deputy1StoneUnitPrice { get; set; }

        public double? Deputy1StonePrice { get; set; }

        public int? Deputy2StoneType { get; set; }

        public string Deputy2StoneName { get; set; }

        public string Deputy2StoneNo { get; set; }

        public string Deputy2StoneSize { get; set; }

        public int? Deputy2StoneQuantity { get; set; }

        public float? Deputy2StoneWeight { get; set; }

        public string Deputy2StoneUnit { get; set; }

        public string Deputy2StoneShape { get; set; }

        public string Deputy2StoneColor { get; set; }

        public string Deputy2StoneClea { get; set; }

        public string Deputy2StoneCut { get; set; }

        public double? Deputy2StoneUnitPrice { get; set; }

        public double? Deputy2StonePrice { get; set; }

        public int? FeeType { get; set; }

        public string FeeName { get; set; }

        public double? FeePrice { get; set; }

        /// <summary>
        /// Certificate and other charges are separate doubles kept beside FeePrice.
        /// </summary>
        public double? CertificatePrice { get; set; }

        public double? OtherPrice { get; set; }

        /// <summary>
        /// Price and Cost are independent totals with no formula in this class.
        /// </summary>
        public double? Price { get; set; }

        public double? Cost { get; set; }

        public string Remarks { get; set; }

        /// <summary>
        /// CreateDate and ModifyDate are DateTime?, unlike the string dates in State and
        /// getproduct.
        /// </summary>
        public DateTime? CreateDate { get; set; }

        public string CreateUserId { get; set; }

        public string CreateUserName { get; set; }

        public DateTime? ModifyDate { get; set; }

        public string ModifyUserId { get; set; }

        public string ModifyUserName { get; set; }
    }
}
