/*
 * Declares the tag type service. It covers a paged search, the list a factory may use, a lookup by
 * a list of ids, and getting, saving and removing single records.
 */
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.ProductManage
{
    /// <summary>
    /// 标签类型
    /// </summary>
    public interface ITagService
    {
        /// <summary>
        /// 分页列表（condition=TagName 时按名称搜索）
        /// </summary>
        IEnumerable<TagEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// 工厂可用的标签类型（含公共）
        /// </summary>
        IEnumerable<TagEntity> GetList(string queryJson);
        /// <summary>
        /// 按主键列表取
        /// </summary>
        IEnumerable<TagEntity> GetList(List<string> listTagIds);
        /// <summary>
        /// Fetches one record by key; use the List overload to fetch many ids in one call.
        /// </summary>
        TagEntity GetEntity(string keyValue);
        /// <summary>
        /// 软删除，连带其下标签
        /// </summary>
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, TagEntity entity);
    }
}
