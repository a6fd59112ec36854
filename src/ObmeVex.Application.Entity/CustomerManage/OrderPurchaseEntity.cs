using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 订单排产
    /// </summary>
    [Table("Client_OrderPurchase")]
    public class OrderPurchaseEntity : BaseEntity
    {
        /// <summary>
        /// 排产主键
        /// </summary>
        [Key]
        public string OrderPurchaseId { get; set; }
        /// <summary>
        /// 订单主键
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 订单明细主键
        /// </summary>
        public string OrderEntryId { get; set; }
        /// <summary>
        /// 针单主键
        /// </summary>
        public string OrderBagId { get; set; }
        /// <summary>
        /// 工厂主键
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// A 客户主键
        /// </summary>
        public string CustomerAId { get; set; }
        /// <summary>
        /// 选单人主键
        /// </summary>
        public string ChooseUserId { get; set; }
        /// <summary>
        /// 选单人
        /// </summary>
        public string ChooseUserName { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int? Quantity { get; set; }
        /// <summary>
        /// 实际数量
        /// </summary>
        public int? RealQuantity { get; set; }
        /// <summary>
        /// 排产状态
        /// </summary>
        public int? PurchaseState { get; set; }
        /// <summary>
        /// 生产标记
        /// </summary>
        public int? ProduceMark { get; set; }
        /// <summary>
        /// 生产日期
        /// </summary>
        public DateTime? ProduceDate { get; set; }
        /// <summary>
        /// 有效标记
        /// </summary>
        public int? EnabledMark { get; set; }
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
