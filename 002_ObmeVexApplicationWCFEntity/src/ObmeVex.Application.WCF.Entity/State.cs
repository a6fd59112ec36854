/*
 * Order state record made of a string order state and one group per stage. Each group holds a
 * nullable int state with a string date, a user id and a user name. Because every stage value is
 * int?, null stays distinct from 0, which several stage codes use as a waiting value. Dates are
 * stored as strings, not DateTime, so their format is whatever the sender writes. OrderState is a
 * string even though its codes are numbers.
 */
namespace ObmeVex.Application.WCF.Entity
{
    public class State
    {
        /// <summary>
        /// 状态 3=订单待支付,platform平台 sysUser是营销员所有改成4=支付中	
        /// </summary>
        public string OrderState { get; set; }

        /// <summary>
        /// a=采购任务单状态，0=等待确认，1=确认分配
        /// </summary>
        public int? CheckCState { get; set; }

        /// <summary>
        /// Date, user id and user name for the CheckC stage; the same three fields follow every
        /// later stage state.
        /// </summary>
        public string CheckCDate { get; set; }

        public string CheckCUserId { get; set; }

        public string CheckCUserName { get; set; }

        /// <summary>
        /// b=采购品，0=等待分配采购品，1=开始采购
        /// </summary>
        public int? CheckBState { get; set; }

        public string CheckBDate { get; set; }

        public string CheckBUserId { get; set; }

        public string CheckBUserName { get; set; }

        /// <summary>
        /// c=采购款，0=等待财务付款，1=已支付
        /// </summary>
        public int? CheckAState { get; set; }

        public string CheckADate { get; set; }

        public string CheckAUserId { get; set; }

        public string CheckAUserName { get; set; }

        /// <summary>
        /// 采购品，0=等待分配采购，1=开始采购，2采购中，3采购完毕,4采购缺货，5=取消采购
        /// </summary>
        public int? PurchaseState { get; set; }

        /// <summary>
        /// PurchaseState uses codes 0 to 5, a wider range than the 0/1 values of the check stages.
        /// </summary>
        public string PurchaseDate { get; set; }

        public string PurchaseUserId { get; set; }

        public string PurchaseUserName { get; set; }

        /// <summary>
        /// 提货单，0=提货单未准备完成，1=提货单可以打印
        /// </summary>
        public int? BillState { get; set; }

        public string BillDate { get; set; }

        public string BillUserId { get; set; }

        public string BillUserName { get; set; }

        /// <summary>
        /// 发货状态，0=等待发货，1=快递已揽件
        /// </summary>
        public int? ExpressState { get; set; }

        public string ExpressDate { get; set; }

        public string ExpressUserId { get; set; }

        public string ExpressUserName { get; set; }

        /// <summary>
        /// 订单完成状态，1=订单完成
        /// </summary>
        public int? CompleteState { get; set; }

        public string CompleteDate { get; set; }

        public string CompleteUserId { get; set; }

        public string CompleteUserName { get; set; }

        /// <summary>
        /// 状态 0=订单退回取消（包含客户退回，订单分配退回，采购退回，财务退回），platform平台 sysUser是营销员所有改成1=支付中和订单提交    
        /// </summary>
        public int? EnabledMark { get; set; }

        public string EnabledMarkDate { get; set; }

        public string EnabledMarkUserId { get; set; }

        public string EnabledMarkUserName { get; set; }

        /// <summary>
        /// 订单删除状态，1=删除
        /// </summary>
        public int? DeleteMark { get; set; }

        /// <summary>
        /// Date and user fields for DeleteMark, the last stage; only the value 1 is described for
        /// it.
        /// </summary>
        public string DeleteMarkDate { get; set; }

        public string DeleteMarkUserId { get; set; }

        public string DeleteMarkUserName { get; set; }
    }
}
