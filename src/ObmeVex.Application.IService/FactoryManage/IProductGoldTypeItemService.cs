/*
 * Contract for a factory's gold types. Unlike the channel and main-stone contracts it has no
 * paging. Batches come either as JSON or as rows grouped by OperationType.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.FactoryManage;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.FactoryManage
{
    /// <summary>
    /// 工厂成色
    /// </summary>
    public interface IProductGoldTypeItemService
    {
        /// <summary>
        /// 该工厂（queryJson）的成色
        /// </summary>
        IEnumerable<ProductGoldTypeItemEntity> GetList(string queryJson);
        ProductGoldTypeItemEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, ProductGoldTypeItemEntity entity);
        /// <summary>
        /// Json 批量保存（addData、removeData、editData）
        /// </summary>
        void SaveLines(string jsondata);
        /// <summary>
        /// The dictionary groups rows by OperationType, so one call can carry several kinds of
        /// change.
        /// </summary>
        void Save(Dictionary<OperationType, List<ProductGoldTypeItemEntity>> entity);
    }
}
