using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.ProductManage
{
    /// <summary>
    /// 品类
    /// </summary>
    [Table("Product_Category")]
    public class CategoryEntity : BaseEntity
    {
        /// <summary>
        /// 品类主键
        /// </summary>
        [Key]
        public string CategoryId { get; set; }
        /// <summary>
        /// 上级主键
        /// </summary>
        public string ParentId { get; set; }
        /// <summary>
        /// 品类名称
        /// </summary>
        public string CategoryName { get; set; }
        /// <summary>
        /// 排序码
        /// </summary>
        public int? SortCode { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int? DeleteMark { get; set; }
    }
}
