namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// Free-text header fields of an order. All are strings, null until set, and there is no format
    /// check on SellerTelphone.
    /// </summary>
    public class OrderHead
    {
        /// <summary>
        /// 刻字
        /// </summary>
        public string Lettering { get; set; }

        /// <summary>
        /// 证书
        /// </summary>
        public string Certificate { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 卖家联系方式
        /// </summary>
        public string SellerTelphone { get; set; }

        /// <summary>
        /// 金价标签
        /// </summary>
        public string GoldTag { get; set; }
    }
}
