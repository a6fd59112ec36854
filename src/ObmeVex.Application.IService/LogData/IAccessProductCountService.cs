/*
 * Declares the service for customer product view counts. It covers a paged query and a lookup by
 * key, a lookup by manage id and device number, recording views from a client product-list
 * request, removing counts per category, and report queries.
 */
using ObmeVex.Application.Entity.LogData;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.LogData
{
    /// <summary>
    /// 客户商品浏览次数
    /// </summary>
    public interface IAccessProductCountService
    {
        IEnumerable<AccessProductCountEntity> GetPageList(Pagination pagination, string queryJson);
        AccessProductCountEntity GetEntity(string keyValue);
        AccessProductCountEntity GetEntityByManageId(string keyValue, int device);
        void RemoveAccessProductCount(int categoryId, string keepTime);
        /// <summary>
        /// Views are recorded against the given manage id and channel, using the client's
        /// product-list request.
        /// </summary>
        void SaveAccessProductCount(string manageIdA, string ChannelId, ReqClientGetProductListEntity data);
        IEnumerable<AccessProductCountEntity> GetRpAccessProductCount(ReqClientReportEntity data);
    }
}
