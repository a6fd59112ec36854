using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 品牌可见的供应商钻石范围
    /// </summary>
    [Table("Client_BrandFactoryProductDiamond")]
    public class BrandFactoryProductDiamondEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Key]
        public string BrandFactoryProductDiamondId { get; set; }
        /// <summary>
        /// 品牌主键
        /// </summary>
        public string BrandId { get; set; }
        /// <summary>
        /// 供应商主键
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// 现货/期货（Json 数组）
        /// </summary>
        public string Spot { get; set; }
        /// <summary>
        /// 证书（Json 数组）
        /// </summary>
        public string Label { get; set; }
        /// <summary>
        /// 颜色（Json 数组）
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// 净度（Json 数组）
        /// </summary>
        public string Clarity { get; set; }
        /// <summary>
        /// 切工（Json 数组）
        /// </summary>
        public string Cut { get; set; }
        /// <summary>
        /// 抛光（Json 数组）
        /// </summary>
        public string Polish { get; set; }
        /// <summary>
        /// 对称（Json 数组）
        /// </summary>
        public string Symmetry { get; set; }
        /// <summary>
        /// 荧光（Json 数组）
        /// </summary>
        public string Fluorescence { get; set; }
        /// <summary>
        /// 形状（Json 数组）
        /// </summary>
        public string Shape { get; set; }
        /// <summary>
        /// 起始克拉
        /// </summary>
        public decimal? CaratStart { get; set; }
        /// <summary>
        /// 结束克拉
        /// </summary>
        public decimal? CaratEnd { get; set; }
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
