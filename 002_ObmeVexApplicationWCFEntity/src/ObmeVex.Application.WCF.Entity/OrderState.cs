namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// Members have no explicit values, so they number from 0 in declaration order: Generated is 0
    /// and is also the default of an unset OrderState. Inserting or reordering members shifts every
    /// later number, so any state already held as a number would read back as a different state.
    /// </summary>
    public enum OrderState
    {
        #region 订单的状态
        /// <summary>
        /// 已生成
        /// </summary>
        Generated,
        /// <summary>
        /// 待C审
        /// </summary>
        TobeCheckCState,
        /// <summary>
        /// 待B审
        /// </summary>
        TobeCheckBState,
        /// <summary>
        /// 待A审
        /// </summary>
        TobeCheckAState,
        /// <summary>
        /// 待采购
        /// </summary>
        TobePurchaseState,
        /// <summary>
        /// 待开票
        /// </summary>
        TobeBillState,
        /// <summary>
        /// 待快递
        /// </summary>
        TobeExpressState,
        /// <summary>
        /// 待完成
        /// </summary>
        TobeCompleteState,
        /// <summary>
        /// 已完成
        /// </summary>
        CompleteState,
        /// <summary>
        /// 已取消
        /// </summary>
        CancelledState,
        /// <summary>
        /// 已删除
        /// </summary>
        DeletedState,
        /// <summary>
        /// C审
        /// </summary>
        CheckCState,
        /// <summary>
        /// B审
        /// </summary>
        CheckBState,
        /// <summary>
        /// A审
        /// </summary>
        CheckAState,
        /// <summary>
        /// 采购中
        /// </summary>
        IngPurchaseState,
        /// <summary>
        /// 采购
        /// </summary>
        PurchaseState,
        /// <summary>
        /// 开票
        /// </summary>
        BillState,
        /// <summary>
        /// 快递
        /// </summary>
        ExpressState,
        #endregion
    }
}
