namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// Courier details for an order. ExpressFee is a non-nullable decimal, so it is 0 when no fee
    /// is set.
    /// </summary>
    public class OrderExpress
    {
        /// <summary>
        /// 快递公司ID
        /// </summary>
        public string ExpressId { get; set; }

        /// <summary>
        /// 快递公司名称
        /// </summary>
        public string ExpressName { get; set; }

        /// <summary>
        /// 快递单号
        /// </summary>
        public string ExpressNo { get; set; }

        /// <summary>
        /// 快递邮费
        /// </summary>
        public decimal ExpressFee { get; set; }
    }
}
