using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 购物车
    /// </summary>
    [Table("Client_Cart")]
    public class CartEntity : BaseEntity
    {
        /// <summary>
        /// 购物车主键
        /// </summary>
        [Key]
        public string CartId { get; set; }
        /// <summary>
        /// 用户主键
        /// </summary>
        public string CustomerContactId { get; set; }
        /// <summary>
        /// 商品主键
        /// </summary>
        public string ProductId { get; set; }
        /// <summary>
        /// 渠道主键
        /// </summary>
        public string ChannelId { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int? Quantity { get; set; }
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
