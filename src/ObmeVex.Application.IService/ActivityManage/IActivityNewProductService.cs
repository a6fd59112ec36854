/*
 * Contract for new-product activities. It covers admin paging by JSON, client paging by request
 * object, listing, single lookup, save, remove and one batch state change.
 */
using ObmeVex.Application.Entity.ActivityManage;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.ActivityManage
{
    /// <summary>
    /// 新品活动
    /// </summary>
    public interface IActivityNewProductService
    {
        IEnumerable<ActivityNewProductEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// 客户的活动列表（isWx 时只取已开始的）
        /// </summary>
        IEnumerable<ActivityNewProductEntity> GetPageList(Pagination pagination, ReqClientGetListActivityNewProductEntity data, bool isWx = false);
        /// <summary>
        /// 有效的活动
        /// </summary>
        IEnumerable<ActivityNewProductEntity> GetList(string queryJson);
        ActivityNewProductEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        /// <summary>
        /// keyValue is passed separately from the entity and comes first.
        /// </summary>
        void SaveForm(string keyValue, ActivityNewProductEntity entity);
        /// <summary>
        /// 批量启用、停用、删除
        /// </summary>
        void BatchUpdate(ReqClientActivityNewProductEntity data);
    }
}
