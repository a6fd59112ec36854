/*
 * Reads and writes order express rows through the generic repository. GetList returns one order's
 * records newest first, and SaveForm inserts or updates depending on whether a key is given.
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
    /// 订单物流服务类
    /// </summary>
    public class OrderExpressService : RepositoryFactory<OrderExpressEntity>, IOrderExpressService
    {
        public IEnumerable<OrderExpressEntity> GetPageList(Pagination pagination, string queryJson)
        {
            return this.BaseRepository().FindList(pagination);
        }
        public IEnumerable<OrderExpressEntity> GetList(string queryJson)
        {
            var expression = LinqExtensions.True<OrderExpressEntity>();
            // A null or empty queryJson drops both conditions and returns every order's rows,
            // including those with DeleteMark 1. Otherwise it returns only that order's rows that
            // are not marked deleted.
            if (!string.IsNullOrEmpty(queryJson))
            {
                expression = expression.And(t => t.OrderId == queryJson && t.DeleteMark != 1);
            }
            // Sorting by CreateDate descending puts the latest record first.
            return this.BaseRepository().IQueryable(expression).OrderByDescending(p => p.CreateDate).ToList();
        }
        public OrderExpressEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        public void SaveForm(string keyValue, OrderExpressEntity entity)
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
