/*
 * Pairs a version request that names a project with the response shape that describes one app
 * version for the caller.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Common
{
    /// <summary>
    /// 获得版本信息
    /// </summary>
    [DataContract]
    public class ReqAppVersionEntity : WcfBaseEntity
    {
        [DataMember]
        public string ProjectId { get; set; }
    }

    public class ResAppVersionEntity
    {
        /// <summary>
        /// Returns a fresh instance with every property at its default (null strings, VersionId and
        /// ForcedUpdateMark at 0) for callers to fill.
        /// </summary>
        public static ResAppVersionEntity GetEntity()
        {
            return new ResAppVersionEntity();
        }
        public int VersionId { get; set; }
        public string VersionCode { get; set; }
        public string UpdateMsg { get; set; }
        public string UpdateDate { get; set; }
        public string ApkUrl { get; set; }
        public string AppName { get; set; }
        public int ForcedUpdateMark { get; set; }
    }
}
