/*
 * Contract for a factory's channels with two batch paths. SaveLines takes the raw JSON batch, and
 * Save takes rows already grouped by OperationType.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.FactoryManage
{
    /// <summary>
    /// 工厂渠道
    /// </summary>
    public interface IProductChannelService
    {
        IEnumerable<ProductChannelEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// 该工厂（queryJson）的渠道
        /// </summary>
        IEnumerable<ProductChannelEntity> GetList(string queryJson);
        ProductChannelEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, ProductChannelEntity entity);
        /// <summary>
        /// Json 批量保存（addData、removeData、editData）
        /// </summary>
        void SaveLines(string jsondata);
        /// <summary>
        /// Each key lists the rows for one operation, so adds, edits and deletes can arrive in one
        /// call.
        /// </summary>
        void Save(Dictionary<OperationType, List<ProductChannelEntity>> entity);
    }
}
