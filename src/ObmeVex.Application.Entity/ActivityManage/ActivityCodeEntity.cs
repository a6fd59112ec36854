using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.ActivityManage
{
    /// <summary>
    /// 活动码
    /// </summary>
    [Table("Activity_Code")]
    public class ActivityCodeEntity : BaseEntity
    {
        /// <summary>
        /// 活动码主键
        /// </summary>
        [Key]
        public string CodeId { get; set; }
        /// <summary>
        /// 活动码
        /// </summary>
        public string CodeNo { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public int? CodeType { get; set; }
        /// <summary>
        /// 对应对象主键（如活动商品）
        /// </summary>
        public string ValueId { get; set; }
        /// <summary>
        /// 发起人主键
        /// </summary>
        public string FromUserId { get; set; }
        /// <summary>
        /// 接收人主键
        /// </summary>
        public string ToUserId { get; set; }
        /// <summary>
        /// 链接
        /// </summary>
        public string LinkUrl { get; set; }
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
