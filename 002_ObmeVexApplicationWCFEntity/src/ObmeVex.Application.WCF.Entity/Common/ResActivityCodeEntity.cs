/*
 * Defines a lookup request that carries a single code number and the record returned for that
 * code, with its type, sender, receiver, link and creation date.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Common
{
    /// <summary>
    /// 获得唯一码信息
    /// </summary>
    [DataContract]
    public class ReqGetCodeNoEntity : WcfBaseEntity
    {
        [DataMember]
        public string  CodeNo { get; set; }
    }

    public class ResActivityCodeEntity
    {
        /// <summary>
        /// Returns an empty record with CodeType at 0 and every string null.
        /// </summary>
        public static ResActivityCodeEntity GetEntity()
        {
            return new ResActivityCodeEntity();
        }
        public string CodeId { get; set; }
        public string CodeNo { get; set; }
        public int CodeType { get; set; }
        public string FromUserId { get; set; }
        public string ToUserId { get; set; }
        public string LinkUrl { get; set; }
        public string CreateDate { get; set; }
    }
}
