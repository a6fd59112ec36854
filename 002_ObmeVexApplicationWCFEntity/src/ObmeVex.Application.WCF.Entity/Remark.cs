namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 订单备注
    /// </summary>
    public class Remark
    {
        /// <summary>
        /// Returns an empty remark. ChannelId and RemarkName start null.
        /// </summary>
        public static Remark GetEntity()
        {
            return new Remark();
        }
        /// <summary>
        /// 渠道号
        /// </summary>
        public string ChannelId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string RemarkName { get; set; }
    }
}
