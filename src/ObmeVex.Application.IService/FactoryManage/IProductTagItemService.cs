/*
 * Declares the operations on a factory's product tag items: a list filtered by query text, get,
 * remove or save by key, and a batch save.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.FactoryManage;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.FactoryManage
{
    /// <summary>
    /// 工厂标签
    /// </summary>
    public interface IProductTagItemService
    {
        /// <summary>
        /// 该工厂（queryJson）的标签
        /// </summary>
        IEnumerable<ProductTagItemEntity> GetList(string queryJson);
        ProductTagItemEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, ProductTagItemEntity entity);
        /// <summary>
        /// The batch form of SaveForm takes the entities grouped under the OperationType key they
        /// belong to.
        /// </summary>
        void Save(Dictionary<OperationType, List<ProductTagItemEntity>> entity);
    }
}
