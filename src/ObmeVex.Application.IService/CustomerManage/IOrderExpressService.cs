/*
 * Contract for an order's logistics records, with paging, per-order listing, lookup, save and
 * remove.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.CustomerManage
{
    /// <summary>
    /// 订单物流
    /// </summary>
    public interface IOrderExpressService
    {
        /// <summary>
        /// In this method queryJson is a JSON filter. GetList reuses the name for an order key.
        /// </summary>
        IEnumerable<OrderExpressEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// 某订单未删除的物流（queryJson 为订单主键），新的在前
        /// </summary>
        IEnumerable<OrderExpressEntity> GetList(string queryJson);
        OrderExpressEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, OrderExpressEntity entity);
    }
}
