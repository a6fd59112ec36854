using ObmeVex.Application.Code;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObmeVex.Application.Entity.CustomerManage
{
    /// <summary>
    /// 订单
    /// </summary>
    [Table("Client_Order")]
    public class OrderEntity : BaseEntity
    {
        /// <summary>
        /// 订单主键
        /// </summary>
        [Key]
        public string OrderId { get; set; }
        /// <summary>
        /// OrderCode
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// CustomerCId
        /// </summary>
        public string CustomerCId { get; set; }
        /// <summary>
        /// CustomerCName
        /// </summary>
        public string CustomerCName { get; set; }
        /// <summary>
        /// SellerId
        /// </summary>
        public string SellerId { get; set; }
        /// <summary>
        /// SellerName
        /// </summary>
        public string SellerName { get; set; }
        /// <summary>
        /// SellerTelphone
        /// </summary>
        public string SellerTelphone { get; set; }
        /// <summary>
        /// CustomerBId
        /// </summary>
        public string CustomerBId { get; set; }
        /// <summary>
        /// CustomerBName
        /// </summary>
        public string CustomerBName { get; set; }
        /// <summary>
        /// TraceUserBId
        /// </summary>
        public string TraceUserBId { get; set; }
        /// <summary>
        /// TraceUserBName
        /// </summary>
        public string TraceUserBName { get; set; }
        /// <summary>
        /// CustomerAId
        /// </summary>
        public string CustomerAId { get; set; }
        /// <summary>
        /// CustomerAName
        /// </summary>
        public string CustomerAName { get; set; }
        /// <summary>
        /// TraceUserAId
        /// </summary>
        public string TraceUserAId { get; set; }
        /// <summary>
        /// TraceUserAName
        /// </summary>
        public string TraceUserAName { get; set; }
        /// <summary>
        /// Lettering
        /// </summary>
        public string Lettering { get; set; }
        /// <summary>
        /// Certificate
        /// </summary>
        public string Certificate { get; set; }
        /// <summary>
        /// GoldTag
        /// </summary>
        public string GoldTag { get; set; }
        /// <summary>
        /// AcceptName
        /// </summary>
        public string AcceptName { get; set; }
        /// <summary>
        /// AcceptProvince
        /// </summary>
        public string AcceptProvince { get; set; }
        /// <summary>
        /// AcceptCity
        /// </summary>
        public string AcceptCity { get; set; }
        /// <summary>
        /// AcceptCounty
        /// </summary>
        public string AcceptCounty { get; set; }
        /// <summary>
        /// AcceptStreet
        /// </summary>
        public string AcceptStreet { get; set; }
        /// <summary>
        /// AcceptAddress
        /// </summary>
        public string AcceptAddress { get; set; }
        /// <summary>
        /// AcceptPostCode
        /// </summary>
        public string AcceptPostCode { get; set; }
        /// <summary>
        /// AcceptMobile
        /// </summary>
        public string AcceptMobile { get; set; }
        /// <summary>
        /// AcceptTelphone
        /// </summary>
        public string AcceptTelphone { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// DiscountSum
        /// </summary>
        public decimal? DiscountSum { get; set; }
        /// <summary>
        /// Accounts
        /// </summary>
        public decimal? Accounts { get; set; }
        /// <summary>
        /// ReceivedAmount
        /// </summary>
        public decimal? ReceivedAmount { get; set; }
        /// <summary>
        /// SaleCost
        /// </summary>
        public decimal? SaleCost { get; set; }
        /// <summary>
        /// 下单日期
        /// </summary>
        public DateTime? OrderDate { get; set; }
        /// <summary>
        /// 付款日期
        /// </summary>
        public DateTime? PaymentDate { get; set; }
        /// <summary>
        /// 付款方式
        /// </summary>
        public string PaymentMode { get; set; }
        /// <summary>
        /// 付款状态
        /// </summary>
        public int? PaymentState { get; set; }
        /// <summary>
        /// 摘要
        /// </summary>
        public string AbstractInfo { get; set; }
        /// <summary>
        /// ContractCode
        /// </summary>
        public string ContractCode { get; set; }
        /// <summary>
        /// ContractFile
        /// </summary>
        public string ContractFile { get; set; }
        /// <summary>
        /// SortCode
        /// </summary>
        public int? SortCode { get; set; }
        /// <summary>
        /// CheckCState
        /// </summary>
        public int? CheckCState { get; set; }
        /// <summary>
        /// CheckBState
        /// </summary>
        public int? CheckBState { get; set; }
        /// <summary>
        /// CheckAState
        /// </summary>
        public int? CheckAState { get; set; }
        /// <summary>
        /// PurchaseState
        /// </summary>
        public int? PurchaseState { get; set; }
        /// <summary>
        /// BillState
        /// </summary>
        public int? BillState { get; set; }
        /// <summary>
        /// ExpressState
        /// </summary>
        public int? ExpressState { get; set; }
        /// <summary>
        /// CompleteState
        /// </summary>
        public int? CompleteState { get; set; }
        /// <summary>
        /// DeleteMark
        /// </summary>
        public int? DeleteMark { get; set; }
        /// <summary>
        /// EnabledMark
        /// </summary>
        public int? EnabledMark { get; set; }
        /// <summary>
        /// TotalQuantity
        /// </summary>
        public int? TotalQuantity { get; set; }
        /// <summary>
        /// BrandSendMark
        /// </summary>
        public int? BrandSendMark { get; set; }
        /// <summary>
        /// AddOrderType
        /// </summary>
        public int? AddOrderType { get; set; }
        /// <summary>
        /// HotMark
        /// </summary>
        public int? HotMark { get; set; }
        /// <summary>
        /// ScmState
        /// </summary>
        public int? ScmState { get; set; }
        /// <summary>
        /// 总金重
        /// </summary>
        public decimal? TotalGoldWeight { get; set; }
        /// <summary>
        /// 总金重 B
        /// </summary>
        public decimal? TotalGoldWeightB { get; set; }
        /// <summary>
        /// 订单状态（OrderState 枚举名）
        /// </summary>
        public string OrderState { get; set; }
        /// <summary>
        /// BrandName
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>
        /// BrandUserNo
        /// </summary>
        public string BrandUserNo { get; set; }
        /// <summary>
        /// ScmId
        /// </summary>
        public string ScmId { get; set; }
        /// <summary>
        /// TraceUserScmId
        /// </summary>
        public string TraceUserScmId { get; set; }
        /// <summary>
        /// TraceUserScmName
        /// </summary>
        public string TraceUserScmName { get; set; }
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
