/*
 * Declares the contract for product tag type records. It covers listing by a query string,
 * fetching, removing and saving a single record by key, and two batch saves: one from a JSON
 * string, and one from entity lists grouped by OperationType.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.FactoryManage;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.FactoryManage
{
    /// <summary>
    /// 工厂标签类型
    /// </summary>
    public interface IProductTagService
    {
        /// <summary>
        /// 公共的与该工厂（queryJson）的标签类型
        /// </summary>
        IEnumerable<ProductTagEntity> GetList(string queryJson);
        ProductTagEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, ProductTagEntity entity);
        /// <summary>
        /// Json 批量保存（addData、removeData、editData）
        /// </summary>
        void SaveLines(string jsondata);
        void Save(Dictionary<OperationType, List<ProductTagEntity>> entity);
    }
}
