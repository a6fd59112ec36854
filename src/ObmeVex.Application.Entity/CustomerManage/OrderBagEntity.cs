using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 订单针单
    /// </summary>
    [Table("Client_OrderBag")]
    public class OrderBagEntity : BaseEntity
    {
        /// <summary>
        /// 针单主键
        /// </summary>
        [Key]
        public string OrderBagId { get; set; }
        /// <summary>
        /// 订单主键
        /// </summary>
        public string OrderId { get; set; }
        /// <summary>
        /// 工厂主键
        /// </summary>
        public string FactoryId { get; set; }
        /// <summary>
        /// A 客户主键
        /// </summary>
        public string CustomerAId { get; set; }
        /// <summary>
        /// 成色主键
        /// </summary>
        public string GoldTypeItemId { get; set; }
        /// <summary>
        /// 柜台名称
        /// </summary>
        public string CounterName { get; set; }
        /// <summary>
        /// 件数
        /// </summary>
        public int? BagQuantity { get; set; }
        /// <summary>
        /// 金重
        /// </summary>
        public decimal? BagGoldWeight { get; set; }
        /// <summary>
        /// 状态：1 待分单，2 待领料，3 已领料
        /// </summary>
        public int? PurchaseState { get; set; }
        /// <summary>
        /// 领料人主键
        /// </summary>
        public string RetrieveUserId { get; set; }
        /// <summary>
        /// 领料人
        /// </summary>
        public string RetrieveUserName { get; set; }
        /// <summary>
        /// 分单人主键
        /// </summary>
        public string AssignUserId { get; set; }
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
