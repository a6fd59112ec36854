using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.FactoryManage
{
    /// <summary>
    /// 工厂主石
    /// </summary>
    [Table("Factory_ProductMainStone")]
    public class ProductMainStoneEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Key]
        public string ProductMainStoneId { get; set; }
        /// <summary>
        /// 工厂主键
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// 主石主键
        /// </summary>
        public string MainStoneId { get; set; }
        /// <summary>
        /// 主石名称
        /// </summary>
        public string MainStoneName { get; set; }
        /// <summary>
        /// 排序码
        /// </summary>
        public int? SortCode { get; set; }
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
