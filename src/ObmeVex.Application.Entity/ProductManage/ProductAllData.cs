/*
 * Bundles a product with its tag links and image records in one object keyed by the product's id.
 */
using System.Collections.Generic;

namespace ObmeVex.Application.Entity.ProductManage
{
    /// <summary>
    /// 归档的已删除商品：商品及其标签、图片
    /// </summary>
    public class ProductAllData
    {
        /// <summary>
        /// 归档主键（商品主键）
        /// </summary>
        public string Id { get; set; }
        public ProductMainEntity Product { get; set; }
        public IEnumerable<TagAlbumsEntity> TagList { get; set; }
        public IEnumerable<ImageAlbumsEntity> ImageList { get; set; }
    }
}
