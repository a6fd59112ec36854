using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.ProductManage
{
    /// <summary>
    /// 成色
    /// </summary>
    [Table("Product_GoldTypeItem")]
    public class GoldTypeItemEntity : BaseEntity
    {
        /// <summary>
        /// 成色主键
        /// </summary>
        [Key]
        public string GoldTypeItemId { get; set; }
        /// <summary>
        /// 材质主键
        /// </summary>
        public string GoldTypeId { get; set; }
        /// <summary>
        /// 成色名称
        /// </summary>
        public string GoldTypeItemName { get; set; }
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
