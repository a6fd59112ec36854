using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.ProductManage
{
    /// <summary>
    /// 现货（二次镶嵌、戒指）
    /// </summary>
    [Table("Product_Stock")]
    public class StockEntity : BaseEntity
    {
        /// <summary>
        /// 现货主键
        /// </summary>
        [Key]
        public string StockId { get; set; }
        /// <summary>
        /// FactoryId
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// Barcode
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// GoodsNo
        /// </summary>
        public string GoodsNo { get; set; }
        /// <summary>
        /// MainStoneName
        /// </summary>
        public string MainStoneName { get; set; }
        /// <summary>
        /// GoldTypeName
        /// </summary>
        public string GoldTypeName { get; set; }
        /// <summary>
        /// CategoryName
        /// </summary>
        public string CategoryName { get; set; }
        /// <summary>
        /// SubtotalsA
        /// </summary>
        public string SubtotalsA { get; set; }
        /// <summary>
        /// SubtotalsB
        /// </summary>
        public string SubtotalsB { get; set; }
        /// <summary>
        /// SizeStr
        /// </summary>
        public string SizeStr { get; set; }
        /// <summary>
        /// InnerNumber
        /// </summary>
        public string InnerNumber { get; set; }
        /// <summary>
        /// 主石大小
        /// </summary>
        public string MainStoneSize { get; set; }
        /// <summary>
        /// 主石形状
        /// </summary>
        public string MainStoneShape { get; set; }
        /// <summary>
        /// 主石颜色
        /// </summary>
        public string MainStoneColor { get; set; }
        /// <summary>
        /// 主石净度
        /// </summary>
        public string MainStoneClea { get; set; }
        /// <summary>
        /// 主石切工
        /// </summary>
        public string MainStoneCut { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 参数
        /// </summary>
        public string StockParameter { get; set; }
        /// <summary>
        /// StockType
        /// </summary>
        public int? StockType { get; set; }
        /// <summary>
        /// Status
        /// </summary>
        public int? Status { get; set; }
        /// <summary>
        /// SortCode
        /// </summary>
        public int? SortCode { get; set; }
        /// <summary>
        /// TotalGoldWeight
        /// </summary>
        public decimal? TotalGoldWeight { get; set; }
        /// <summary>
        /// GoldWeight
        /// </summary>
        public decimal? GoldWeight { get; set; }
        /// <summary>
        /// GoldPrice
        /// </summary>
        public decimal? GoldPrice { get; set; }
        /// <summary>
        /// GoldLoss
        /// </summary>
        public decimal? GoldLoss { get; set; }
        /// <summary>
        /// Size
        /// </summary>
        public decimal? Size { get; set; }
        /// <summary>
        /// MainStoneWeight
        /// </summary>
        public decimal? MainStoneWeight { get; set; }
        /// <summary>
        /// Price
        /// </summary>
        public decimal? Price { get; set; }
        /// <summary>
        /// SupplyPrice
        /// </summary>
        public decimal? SupplyPrice { get; set; }
        /// <summary>
        /// EnterprisePrice
        /// </summary>
        public decimal? EnterprisePrice { get; set; }
        /// <summary>
        /// AgentPrice
        /// </summary>
        public decimal? AgentPrice { get; set; }
        /// <summary>
        /// Cost
        /// </summary>
        public decimal? Cost { get; set; }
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
