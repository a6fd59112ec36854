namespace ObmeVex.Application.WCF.Entity.Common
{
    /// <summary>
    /// 消息
    /// </summary>
    public class ResIMContentEntity
    {
        public static ResIMContentEntity GetEntity()
        {
            return new ResIMContentEntity();
        }

        /// <summary>
        /// 消息Id
        /// </summary>
        public string ContentId { get; set; }
        /// <summary>
        /// MsgType and ReadStatus are plain ints, so a new entity starts both at 0 until they are
        /// set.
        /// </summary>
        public int MsgType { get; set; }
        /// <summary>
        /// 发送者ID
        /// </summary>
        public string SendId { get; set; }
        /// <summary>
        /// 接收者ID
        /// </summary>
        public string ToId { get; set; }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string MsgContent { get; set; }
        /// <summary>
        /// 发送时间
        /// </summary>
        public string CreateDate { get; set; }
        public int ReadStatus { get; set; }

    }
}
