/*
 * Holds the lookup lists returned to a client: factories, channels, categories, classifications,
 * gold types, tags, remarks, and the stock inlay and ring option lists. ResClientBaseEntity groups
 * them all. BaseFactory trims a factory down to its id, name and sort code. StockInlayList and
 * StockRingList hold string options for stock searches. None of these classes has DataContract, so
 * a data contract serializer writes every public read/write property.
 */
using System.Collections.Generic;
using ObmeVex.Application.Entity;

namespace ObmeVex.Application.WCF.Entity.ClientUser
{
    public class BaseFactory
    {
        /// <summary>
        /// 厂商主键
        /// </summary>
        public string FactoryId { set; get; }
        /// <summary>
        /// 厂商名称
        /// </summary>
        public string FullName { set; get; }
        /// <summary>
        /// 排序码
        /// </summary>
        public int SortCode { set; get; }
    }
    public class ResClientBaseEntity
    {
        /// <summary>
        /// Returns a fresh instance whose lists are all null, so callers must assign each list
        /// before adding to it.
        /// </summary>
        public static ResClientBaseEntity GetEntity()
        {
            return new ResClientBaseEntity();
        }
        /// <summary>
        /// 厂商
        /// </summary>
        public List<BaseFactory> Factory { set; get; }
        /// <summary>
        /// 渠道
        /// </summary>
        public List<Channel> Channel { set; get; }
        /// <summary>
        /// 类别父级
        /// </summary>
        public List<Category> Category { set; get; }
        /// <summary>
        /// 类别子级
        /// </summary>
        public List<CategoryItem> CategoryItem { set; get; }
        /// <summary>
        /// 分类
        /// </summary>
        public List<Classification> Classification { set; get; }
        /// <summary>
        /// 金托
        /// </summary>
        public List<GoldTypeItem> GoldTypeItem { set; get; }
        /// <summary>
        /// 标记父级选项
        /// </summary>
        public List<TagItem> TagItem { set; get; }
        /// <summary>
        /// 产品标记
        /// </summary>
        public List<Tag> Tag { set; get; }
        /// <summary>
        /// 产品备注
        /// </summary>
        public List<Remark> Remark { set; get; }
        /// <summary>
        /// STOCK镶嵌检索项
        /// </summary>
        public StockInlayList StockInlayList { set; get; }
        /// <summary>
        /// STOCK戒托检索项
        /// </summary>
        public StockRingList StockRingList { set; get; }
    }
    /// <summary>
    /// Each list matches one string field of StockInlay; for example, ShapeList pairs with
    /// StockShape.
    /// </summary>
    public class StockInlayList
    {
        public List<string> GoldTypeItemList { set; get; }
        public List<string> ShapeList { set; get; }
        public List<string> ColorList { set; get; }
        public List<string> CleaList { set; get; }
        public List<string> CutList { set; get; }
    }
    /// <summary>
    /// Each list matches one string field of StockRing; for example, SizeList pairs with StockSize.
    /// </summary>
    public class StockRingList
    {
        public List<string> GoldTypeItemList { set; get; }
        public List<string> CategoryList { set; get; }
        public List<string> SizeList { set; get; }
        public List<string> MainStoneSizeList { set; get; }
    }
}
