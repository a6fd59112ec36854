using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.ProductManage
{
    /// <summary>
    /// 商品
    /// </summary>
    [Table("Product_ProductMain")]
    public class ProductMainEntity : BaseEntity
    {
        /// <summary>
        /// 商品主键
        /// </summary>
        [Key]
        public string ProductId { get; set; }
        /// <summary>
        /// FactoryId
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// GoodsNo
        /// </summary>
        public string GoodsNo { get; set; }
        /// <summary>
        /// ChannelId
        /// </summary>
        public string ChannelId { get; set; }
        /// <summary>
        /// CategoryId
        /// </summary>
        public string CategoryId { get; set; }
        /// <summary>
        /// CategoryItemId
        /// </summary>
        public string CategoryItemId { get; set; }
        /// <summary>
        /// ClassificationId
        /// </summary>
        public string ClassificationId { get; set; }
        /// <summary>
        /// GoldTypeItemId
        /// </summary>
        public string GoldTypeItemId { get; set; }
        /// <summary>
        /// MainStoneId
        /// </summary>
        public string MainStoneId { get; set; }
        /// <summary>
        /// Unit
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// Size
        /// </summary>
        public string Size { get; set; }
        /// <summary>
        /// InternalNo
        /// </summary>
        public string InternalNo { get; set; }
        /// <summary>
        /// InternalGoodsNo
        /// </summary>
        public string InternalGoodsNo { get; set; }
        /// <summary>
        /// CounterId
        /// </summary>
        public string CounterId { get; set; }
        /// <summary>
        /// FeeUnit
        /// </summary>
        public string FeeUnit { get; set; }
        /// <summary>
        /// GoodsOption
        /// </summary>
        public string GoodsOption { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 主图
        /// </summary>
        public string ImgUrl { get; set; }
        /// <summary>
        /// 摘要
        /// </summary>
        public string ZhaiYao { get; set; }
        /// <summary>
        /// 详情
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 标签
        /// </summary>
        public string Tags { get; set; }
        /// <summary>
        /// NewMark
        /// </summary>
        public int? NewMark { get; set; }
        /// <summary>
        /// FineMark
        /// </summary>
        public int? FineMark { get; set; }
        /// <summary>
        /// SpecialMark
        /// </summary>
        public int? SpecialMark { get; set; }
        /// <summary>
        /// WatermarkMark
        /// </summary>
        public int? WatermarkMark { get; set; }
        /// <summary>
        /// StockQuantity
        /// </summary>
        public int? StockQuantity { get; set; }
        /// <summary>
        /// BookQuantity
        /// </summary>
        public int? BookQuantity { get; set; }
        /// <summary>
        /// WarningQuantity
        /// </summary>
        public int? WarningQuantity { get; set; }
        /// <summary>
        /// CycleDay
        /// </summary>
        public int? CycleDay { get; set; }
        /// <summary>
        /// MainMark
        /// </summary>
        public int? MainMark { get; set; }
        /// <summary>
        /// TopMark
        /// </summary>
        public int? TopMark { get; set; }
        /// <summary>
        /// SysMark
        /// </summary>
        public int? SysMark { get; set; }
        /// <summary>
        /// DownDay
        /// </summary>
        public int? DownDay { get; set; }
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
        /// Price
        /// </summary>
        public decimal? Price { get; set; }
        /// <summary>
        /// GoldWeight
        /// </summary>
        public decimal? GoldWeight { get; set; }
        /// <summary>
        /// GoldWeightB
        /// </summary>
        public decimal? GoldWeightB { get; set; }
        /// <summary>
        /// Fee
        /// </summary>
        public decimal? Fee { get; set; }
        /// <summary>
        /// AddFee
        /// </summary>
        public decimal? AddFee { get; set; }
        /// <summary>
        /// 删除日期
        /// </summary>
        public DateTime? DeleteDate { get; set; }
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
