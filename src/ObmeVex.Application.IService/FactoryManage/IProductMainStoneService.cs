/*
 * Contract for a factory's main stones: paging, listing, lookup and single save and remove. It
 * also has two batch paths, raw JSON or rows grouped by OperationType.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.FactoryManage
{
    /// <summary>
    /// 工厂主石
    /// </summary>
    public interface IProductMainStoneService
    {
        IEnumerable<ProductMainStoneEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// 该工厂（queryJson）的主石
        /// </summary>
        IEnumerable<ProductMainStoneEntity> GetList(string queryJson);
        ProductMainStoneEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, ProductMainStoneEntity entity);
        /// <summary>
        /// Json 批量保存（addData、removeData、editData）
        /// </summary>
        void SaveLines(string jsondata);
        /// <summary>
        /// Rows are grouped by OperationType, so adds, edits and deletes can be sent together.
        /// </summary>
        void Save(Dictionary<OperationType, List<ProductMainStoneEntity>> entity);
    }
}
