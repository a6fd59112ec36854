/*
 * Reads and writes order state rows through the generic repository. GetList returns the rows of
 * one order, and SaveForm chooses insert or update by the key.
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
    /// 订单状态服务类
    /// </summary>
    public class OrderStateService : RepositoryFactory<OrderStateEntity>, IOrderStateService
    {
        public IEnumerable<OrderStateEntity> GetPageList(Pagination pagination, string queryJson)
        {
            return this.BaseRepository().FindList(pagination);
        }
        public IEnumerable<OrderStateEntity> GetList(string queryJson)
        {
            var expression = LinqExtensions.True<OrderStateEntity>();
            // The OrderId filter is applied unconditionally, unlike the other services' GetList,
            // so only rows whose OrderId equals queryJson come back.
            expression = expression.And(t => t.OrderId == queryJson);
            return this.BaseRepository().IQueryable(expression).ToList();
        }
        public OrderStateEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        public void SaveForm(string keyValue, OrderStateEntity entity)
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
