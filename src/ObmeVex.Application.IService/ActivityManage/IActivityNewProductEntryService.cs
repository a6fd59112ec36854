/*
 * Contract for the products of a new-product activity. It covers paging and listing by JSON string
 * or by a client request, single lookup, and saves and removals that also handle activity codes.
 */
using ObmeVex.Application.Entity.ActivityManage;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.ActivityManage
{
    /// <summary>
    /// 新品活动商品
    /// </summary>
    public interface IActivityNewProductEntryService
    {
        /// <summary>
        /// Pagination carries the page request. queryJson is a JSON filter string.
        /// </summary>
        IEnumerable<ActivityNewProductEntryEntity> GetPageList(Pagination pagination, string queryJson);
        IEnumerable<ActivityNewProductEntryEntity> GetList(string queryJson);
        /// <summary>
        /// 某活动的商品，按活动码或标题搜索
        /// </summary>
        IEnumerable<ActivityNewProductEntryEntity> GetList(ReqClientGetListActivityNewProductEntryEntity data);
        ActivityNewProductEntryEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        /// <summary>
        /// 保存活动商品，新增时连同活动码
        /// </summary>
        void SaveForm(string keyValue, ActivityNewProductEntryEntity entity, ActivityCodeEntity activityCodeEntity);
        /// <summary>
        /// 删除活动商品及其活动码
        /// </summary>
        void BatchUpdate(ReqClientActivityNewProductEntryEntity data);
    }
}
