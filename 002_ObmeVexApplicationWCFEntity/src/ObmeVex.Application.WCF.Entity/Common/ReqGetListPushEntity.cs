/*
 * Request for a push message list, filtered by message type and a list of content ids.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Common
{
    /// <summary>
    /// 把消息比较多  基于推送消息列表
    /// </summary>
    [DataContract]
    public class ReqGetListPushEntity : WcfBaseEntity
    {
        /// <summary>
        /// Nullable, so null stays distinct from an explicit type of 0.
        /// </summary>
        [DataMember]
        public int? MsgType { get; set; }
        [DataMember]
        public List<string> ContentIds{ get; set; }
    }
}
