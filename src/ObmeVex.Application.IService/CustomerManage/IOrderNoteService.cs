/*
 * Contract for an order's notes, with paging, per-order listing, lookup, save and remove.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;

namespace ObmeVex.Application.IService.CustomerManage
{
    /// <summary>
    /// 订单记录
    /// </summary>
    public interface IOrderNoteService
    {
        /// <summary>
        /// Only this method treats queryJson as a JSON filter. GetList passes an order key under
        /// that name.
        /// </summary>
        IEnumerable<OrderNoteEntity> GetPageList(Pagination pagination, string queryJson);
        /// <summary>
        /// 某订单的记录（queryJson 为订单主键），新的在前
        /// </summary>
        IEnumerable<OrderNoteEntity> GetList(string queryJson);
        OrderNoteEntity GetEntity(string keyValue);
        void RemoveForm(string keyValue);
        void SaveForm(string keyValue, OrderNoteEntity entity);
    }
}
