using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 订单状态记录
    /// </summary>
    [Table("Client_OrderState")]
    public class OrderStateEntity : BaseEntity
    {
        /// <summary>
        /// 状态记录主键
        /// </summary>
        [Key]
        public string OrderStateId { get; set; }
        /// <summary>
        /// 订单主键
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 动作（OrderState 枚举名）
        /// </summary>
        public string ActionType { get; set; }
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
