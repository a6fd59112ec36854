/*
 * Models a dictionary group, a code and name with its list of ItemData entries, each a name, a
 * value and a sort order.
 */
using System.Collections.Generic;

namespace ObmeVex.Application.WCF.Entity.Common
{
    /// <summary>
    /// 获取常规字典
    /// </summary>
    public class ResBaseItemEntity
    {
        /// <summary>
        /// ItemData is left null here, so assign a list before adding entries.
        /// </summary>
        public static ResBaseItemEntity GetEntity()
        {
            return new ResBaseItemEntity();
        }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public List<ItemData> ItemData { get; set; }
    }

    public class ItemData
    {
        public string ItemName { get; set; }
        public string ItemValue { get; set; }
        public int SortCode { get; set; }
    }
}
