using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.SystemManage
{
    /// <summary>
    /// 数据字典分类
    /// </summary>
    [Table("Base_DataItem")]
    public class DataItemEntity : BaseEntity
    {
        /// <summary>
        /// 分类主键
        /// </summary>
        [Key]
        public string ItemId { get; set; }
        /// <summary>
        /// 分类编码
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 分类名称
        /// </summary>
        public string ItemName { get; set; }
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
