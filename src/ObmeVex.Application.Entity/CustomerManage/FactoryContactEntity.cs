using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 客户合作工厂
    /// </summary>
    [Table("Client_FactoryContact")]
    public class FactoryContactEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Key]
        public string FactoryContactId { get; set; }
        /// <summary>
        /// 客户主键
        /// </summary>
        public string CustomerId { get; set; }
        /// <summary>
        /// 工厂主键
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// 工厂名称
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 排序码
        /// </summary>
        public int? SortCode { get; set; }
        /// <summary>
        /// 隐藏标记
        /// </summary>
        public int? HideMark { get; set; }
        /// <summary>
        /// 编辑标记
        /// </summary>
        public int? EditMark { get; set; }
        /// <summary>
        /// 钻石折扣方式
        /// </summary>
        public int? DiamondDiscountType { get; set; }
        /// <summary>
        /// 钻石折扣
        /// </summary>
        public decimal? DiamondDiscount { get; set; }
        /// <summary>
        /// 戒托折扣
        /// </summary>
        public decimal RingDiscount { get; set; }
        /// <summary>
        /// 现货折扣
        /// </summary>
        public decimal StockDiscount { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int? DeleteMark { get; set; }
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
