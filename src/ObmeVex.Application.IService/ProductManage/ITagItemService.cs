using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.ProductManage
{
    /// <summary>
    /// 标签
    /// </summary>
    public interface ITagItemService
    {
        /// <summary>
        /// 分页列表（按 TagItemName、TagId 筛选）
        /// </summary>
        IEnumerable<TagItemEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// 某标签类型下的标签
        /// </summary>
        IEnumerable<TagItemEntity> GetList(string queryJson);
        /// <summary>
        /// 按主键列表取
        /// </summary>
        IEnumerable<TagItemEntity> GetList(List<string> listTagItemIds);
        TagItemEntity GetEntity(string keyValue);
        /// <summary>
        /// 软删除
        /// </summary>
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, TagItemEntity entity);
    }
}
