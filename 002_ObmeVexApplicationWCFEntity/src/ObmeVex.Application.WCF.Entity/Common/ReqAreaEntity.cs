/*
 * Defines the request for area records under a parent id and the flat record returned for each
 * area, whose ParentId and Layer place it in the hierarchy.
 */
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Common
{
    /// <summary>
    /// 请求省市地区
    /// </summary>
    [DataContract]
    public class ReqAreaEntity : WcfBaseEntity
    {
        [DataMember]
        public string ParentId { get; set; }
        /// <summary>
        /// Mark is a plain int, so a request that omits it arrives as 0.
        /// </summary>
        [DataMember]
        public int Mark { get; set; }
    }

    public class ResAreaEntity
    {
        /// <summary>
        /// Creates an empty record that callers fill property by property.
        /// </summary>
        public static ResAreaEntity GetEntity()
        {
            return new ResAreaEntity();
        }
        public string AreaId { get; set; }
        public string AreaName { get; set; }
        public int SortCode { get; set; }
        public string ParentId { get; set; }
        public string QuickQuery { get; set; }
        public string SimpleSpelling { get; set; }
        public int Layer { get; set; }
    }
}
