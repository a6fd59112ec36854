/*
 * Contract for an order's state-change records, with paging, per-order listing, lookup, save and
 * remove.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.CustomerManage
{
    /// <summary>
    /// 订单状态记录
    /// </summary>
    public interface IOrderStateService
    {
        /// <summary>
        /// queryJson is a JSON filter here. GetList instead receives an order key through the same
        /// name.
        /// </summary>
        IEnumerable<OrderStateEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// 某订单的状态记录（queryJson 为订单主键）
        /// </summary>
        IEnumerable<OrderStateEntity> GetList(string queryJson);
        OrderStateEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, OrderStateEntity entity);
    }
}
