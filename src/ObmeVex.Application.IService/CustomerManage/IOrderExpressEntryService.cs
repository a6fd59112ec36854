/*
 * Contract for logistics tracking entries, with paging, per-express listing, lookup, save and
 * remove.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.CustomerManage
{
    /// <summary>
    /// 物流跟踪
    /// </summary>
    public interface IOrderExpressEntryService
    {
        /// <summary>
        /// Here queryJson is a JSON filter, while GetList below uses the same parameter name for a
        /// plain key.
        /// </summary>
        IEnumerable<OrderExpressEntryEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// 某物流的跟踪（queryJson 为物流主键）
        /// </summary>
        IEnumerable<OrderExpressEntryEntity> GetList(string queryJson);
        OrderExpressEntryEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, OrderExpressEntryEntity entity);
    }
}
