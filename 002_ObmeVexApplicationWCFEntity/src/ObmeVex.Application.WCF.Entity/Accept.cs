namespace ObmeVex.Application.WCF.Entity
{
    /// <summary>
    /// Recipient and delivery address of an order. Every field is a plain string, so postcodes and
    /// phone numbers keep any leading zeros, and nothing here checks their format.
    /// </summary>
    public class Accept
    {
        /// <summary>
        /// 收货人
        /// </summary>
        public string AcceptName { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        public string AcceptProvince { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        public string AcceptCity { get; set; }

        /// <summary>
        /// 区
        /// </summary>
        public string AcceptCounty { get; set; }

        /// <summary>
        /// 街道
        /// </summary>
        public string AcceptStreet { get; set; }

        /// <summary>
        /// 收货地址
        /// </summary>
        public string AcceptAddress { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string AcceptPostCode { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string AcceptMobile { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        public string AcceptTelphone { get; set; }
    }
}
