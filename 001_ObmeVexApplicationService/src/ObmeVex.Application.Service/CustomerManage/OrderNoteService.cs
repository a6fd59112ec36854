/*
 * Stores and lists note records attached to orders through the generic repository. GetList returns
 * an order's notes newest first, and SaveForm inserts or updates according to the key.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.IService.CustomerManage;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.Extension;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;
using System.Linq;

namespace ObmeVex.Application.Service.CustomerManage
{
    /// <summary>
    /// 订单记录服务类
    /// </summary>
    public class OrderNoteService : RepositoryFactory<OrderNoteEntity>, IOrderNoteService
    {
        public IEnumerable<OrderNoteEntity> GetPageList(Pagination pagination, string queryJson)
        {
            return this.BaseRepository().FindList(pagination);
        }
        public IEnumerable<OrderNoteEntity> GetList(string queryJson)
        {
            var expression = LinqExtensions.True<OrderNoteEntity>();
            // A non-empty queryJson returns only that order's notes. There is no DeleteMark
            // filter, so deleted notes are included either way, and a null or empty value returns
            // every note.
            if (!string.IsNullOrEmpty(queryJson))
            {
                expression = expression.And(t => t.OrderId == queryJson);
            }
            return this.BaseRepository().IQueryable(expression).OrderByDescending(p => p.CreateDate).ToList();
        }
        public OrderNoteEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        public void SaveForm(string keyValue, OrderNoteEntity entity)
        {
            // A non-empty key means edit, so Modify receives the key before Update; otherwise
            // Create runs before Insert.
            if (!string.IsNullOrEmpty(keyValue))
            {
                entity.Modify(keyValue);
                this.BaseRepository().Update(entity);
            }
            else
            {
                entity.Create();
                this.BaseRepository().Insert(entity);
            }
        }
    }
}
