using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 物流跟踪
    /// </summary>
    [Table("Client_OrderExpressEntry")]
    public class OrderExpressEntryEntity : BaseEntity
    {
        /// <summary>
        /// 跟踪主键
        /// </summary>
        [Key]
        public string OrderExpressEntryId { get; set; }
        /// <summary>
        /// 物流主键
        /// </summary>
        public string OrderExpressId { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime? ExpressTime { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string ExpressRemark { get; set; }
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
