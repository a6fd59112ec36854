namespace ObmeVex.Application.WCF.Entity {
    /// <summary>
    /// 渠道
    /// </summary>
    public class Channel{
        /// <summary>
        /// Returns a new empty instance with SortCode 0 and null id and name.
        /// </summary>
        public static Channel GetEntity() {
            return new Channel();
        }
        /// <summary>
        /// 渠道号
        /// </summary>
        public string ChannelId { get; set; }
        /// <summary>
        /// 渠道名
        /// </summary>
        public string ChannelName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int SortCode { get; set; }
    }

    /// <summary>
    /// 渠道
    /// </summary>
    public class channel{
        /// <summary>
        /// Lower-camel copy of Channel. The two are separate types, so editing one does not change
        /// the other.
        /// </summary>
        public static channel GetEntity() {
            return new channel();
        }
        /// <summary>
        /// 渠道号
        /// </summary>
        public string channelId { get; set; }
        /// <summary>
        /// 渠道名
        /// </summary>
        public string channelName { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public int sortCode { get; set; }
    }
}
