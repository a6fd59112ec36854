using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.ProductManage
{
    /// <summary>
    /// 供应商上传的裸钻（暂存）
    /// </summary>
    [Table("Tem_Product_Diamond")]
    public class TemDiamondEntity : BaseEntity
    {
        /// <summary>
        /// 暂存主键
        /// </summary>
        [Key]
        public string TemDiamondId { get; set; }
        /// <summary>
        /// FactoryId
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// No
        /// </summary>
        public string No { get; set; }
        /// <summary>
        /// Certificate
        /// </summary>
        public string Certificate { get; set; }
        /// <summary>
        /// Location
        /// </summary>
        public string Location { get; set; }
        /// <summary>
        /// Label
        /// </summary>
        public string Label { get; set; }
        /// <summary>
        /// Color
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// Clarity
        /// </summary>
        public string Clarity { get; set; }
        /// <summary>
        /// Cut
        /// </summary>
        public string Cut { get; set; }
        /// <summary>
        /// Polish
        /// </summary>
        public string Polish { get; set; }
        /// <summary>
        /// Symmetry
        /// </summary>
        public string Symmetry { get; set; }
        /// <summary>
        /// Fluorescence
        /// </summary>
        public string Fluorescence { get; set; }
        /// <summary>
        /// Shape
        /// </summary>
        public string Shape { get; set; }
        /// <summary>
        /// Meas
        /// </summary>
        public string Meas { get; set; }
        /// <summary>
        /// Cream
        /// </summary>
        public string Cream { get; set; }
        /// <summary>
        /// Coffee
        /// </summary>
        public string Coffee { get; set; }
        /// <summary>
        /// Green
        /// </summary>
        public string Green { get; set; }
        /// <summary>
        /// BlackSpot
        /// </summary>
        public string BlackSpot { get; set; }
        /// <summary>
        /// ImgUrl
        /// </summary>
        public string ImgUrl { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// Status
        /// </summary>
        public int? Status { get; set; }
        /// <summary>
        /// Spot
        /// </summary>
        public int? Spot { get; set; }
        /// <summary>
        /// SortShape
        /// </summary>
        public int? SortShape { get; set; }
        /// <summary>
        /// SortClarity
        /// </summary>
        public int? SortClarity { get; set; }
        /// <summary>
        /// SortFluorescence
        /// </summary>
        public int? SortFluorescence { get; set; }
        /// <summary>
        /// SortCode
        /// </summary>
        public int? SortCode { get; set; }
        /// <summary>
        /// Carat
        /// </summary>
        public decimal? Carat { get; set; }
        /// <summary>
        /// Price
        /// </summary>
        public decimal? Price { get; set; }
        /// <summary>
        /// Wide
        /// </summary>
        public decimal? Wide { get; set; }
        /// <summary>
        /// Depth
        /// </summary>
        public decimal? Depth { get; set; }
        /// <summary>
        /// Rapaport
        /// </summary>
        public decimal? Rapaport { get; set; }
        /// <summary>
        /// Discount
        /// </summary>
        public decimal? Discount { get; set; }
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
