using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 订单物流
    /// </summary>
    [Table("Client_OrderExpress")]
    public class OrderExpressEntity : BaseEntity
    {
        /// <summary>
        /// 物流主键
        /// </summary>
        [Key]
        public string OrderExpressId { get; set; }
        /// <summary>
        /// 订单主键
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 快递公司主键
        /// </summary>
        public string ExpressId { get; set; }
        /// <summary>
        /// 快递公司
        /// </summary>
        public string ExpressName { get; set; }
        /// <summary>
        /// 快递单号
        /// </summary>
        public string ExpressNo { get; set; }
        /// <summary>
        /// 运费
        /// </summary>
        public decimal? ExpressFee { get; set; }
        /// <summary>
        /// 物流状态
        /// </summary>
        public int? ExpressState { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int? DeleteMark { get; set; }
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
