/*
 * Defines a navigation request filtered by NavType and the record returned for each navigation
 * entry, where ParentId and Layer let records form a tree.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Common
{
    /// <summary>
    /// 获得导航列表
    /// </summary>
    [DataContract]
    public class ReqNavigationEntity : WcfBaseEntity
    {
        [DataMember]
        public string NavType { get; set; }
    }

    public class ResNavigationEntity
    {
        /// <summary>
        /// Returns a new record with null strings, zero ints and a null ActionType list.
        /// </summary>
        public static ResNavigationEntity GetEntity()
        {
            return new ResNavigationEntity();
        }
        public string NavigationId { get; set; }
        public string NavType { get; set; }
        public int SortCode { get; set; }
        public string EnCode { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string LinkUrl { get; set; }
        public string Remark { get; set; }
        public string ParentId { get; set; }
        /// <summary>
        /// Null until set, so callers that add items must assign a list first.
        /// </summary>
        public List<string> ActionType { get; set; }
        public int Layer { get; set; }
    }
}
