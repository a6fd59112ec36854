using System.Collections.Generic;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    /// <summary>
    /// Holds a subset of ResClientBaseEntity's search fields, without channels, parent categories,
    /// gold types or remarks.
    /// </summary>
    public class ResGetNewProductSearch
    {
        /// <summary>
        /// Returns a new instance with every list and both Stock search objects null, so callers
        /// must create each one before filling it.
        /// </summary>
        public static ResGetNewProductSearch GetEntity()
        {
            return new ResGetNewProductSearch();
        }
        /// <summary>
        /// 厂商
        /// </summary>
        public List<BaseFactory> Factory { set; get; }
        /// <summary>
        /// 产品类别子级
        /// </summary>
        public List<CategoryItem> CategoryItem { set; get; }
        /// <summary>
        /// 产品分类
        /// </summary>
        public List<Classification> Classification { set; get; }
        /// <summary>
        /// 标记父级选项
        /// </summary>
        public List<TagItem> TagItem { set; get; }
        /// <summary>
        /// 产品标记
        /// </summary>
        public List<Tag> Tag { set; get; }
        /// <summary>
        /// STOCK镶嵌检索项
        /// </summary>
        public StockInlayList StockInlayList { set; get; }
        /// <summary>
        /// STOCK戒托检索项
        /// </summary>
        public StockRingList StockRingList { set; get; }
    }
}
