/*
 * Response row pairing a message type with its unread count.
 */
namespace ObmeVex.Application.WCF.Entity.Common
{
    /// <summary>
    /// 未读消息总数
    /// </summary>
    public class ResGetCountPushNoReadEntity
    {
        /// <summary>
        /// Returns a row with MsgType and Nums both at 0.
        /// </summary>
        public static ResGetCountPushNoReadEntity GetEntity()
        {
            return new ResGetCountPushNoReadEntity();
        }
        public int MsgType { get; set; }
        public int Nums { get; set; }
    }
}
