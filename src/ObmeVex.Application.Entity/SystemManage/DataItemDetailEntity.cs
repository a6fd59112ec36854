using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.SystemManage
{
    /// <summary>
    /// 数据字典明细
    /// </summary>
    [Table("Base_DataItemDetail")]
    public class DataItemDetailEntity : BaseEntity
    {
        /// <summary>
        /// 明细主键
        /// </summary>
        [Key]
        public string ItemDetailId { get; set; }
        /// <summary>
        /// 分类主键
        /// </summary>
        public string ItemId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string ItemValue { get; set; }
        /// <summary>
        /// 排序码
        /// </summary>
        public int? SortCode { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int? DeleteMark { get; set; }
        /// <summary>
        /// 有效标记
        /// </summary>
        public int? EnabledMark { get; set; }
    }
}
