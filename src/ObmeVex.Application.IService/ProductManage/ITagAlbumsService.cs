/*
 * Declares the service for tags attached to products. It covers paging, listing the tags of one
 * product or of several at once, and getting, saving and removing single records.
 */
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.ProductManage
{
    /// <summary>
    /// 商品标签
    /// </summary>
    public interface ITagAlbumsService
    {
        IEnumerable<TagAlbumsEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// 某商品的标签
        /// </summary>
        IEnumerable<TagAlbumsEntity> GetList(string queryJson);
        /// <summary>
        /// 多个商品（逗号分隔主键）的标签
        /// </summary>
        IEnumerable<TagAlbumsEntity> GetListByIds(string stringProductIds);
        TagAlbumsEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        /// <summary>
        /// Saves one record; tag changes for a product can also arrive with the product through
        /// IProductMainService.SaveForm.
        /// </summary>
        void SaveForm(string keyValue, TagAlbumsEntity entity);
    }
}
