using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.FactoryManage
{
    /// <summary>
    /// 工厂标签类型
    /// </summary>
    [Table("Factory_ProductTag")]
    public class ProductTagEntity : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Key]
        public string ProductTagId { get; set; }
        /// <summary>
        /// 工厂主键（空为公共）
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// 标签类型主键
        /// </summary>
        public string TagId { get; set; }
        /// <summary>
        /// 标签类型名称
        /// </summary>
        public string TagName { get; set; }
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
