/*
 * Reads and writes order express entry rows through the generic repository, with no SQL of its
 * own. GetList narrows rows to one OrderExpressId, and SaveForm chooses insert or update by
 * whether a key is supplied.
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
    public class OrderExpressEntryService : RepositoryFactory<OrderExpressEntryEntity>, IOrderExpressEntryService
    {
        public IEnumerable<OrderExpressEntryEntity> GetPageList(Pagination pagination, string queryJson)
        {
            return this.BaseRepository().FindList(pagination);
        }
        public IEnumerable<OrderExpressEntryEntity> GetList(string queryJson)
        {
            var expression = LinqExtensions.True<OrderExpressEntryEntity>();
            // Only a null queryJson returns all rows; any other value, including an empty string,
            // is compared with OrderExpressId.
            if (queryJson != null)
            {
                expression = expression.And(t => t.OrderExpressId == queryJson);
            }
            return this.BaseRepository().IQueryable(expression).ToList();
        }
        public OrderExpressEntryEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        public void SaveForm(string keyValue, OrderExpressEntryEntity entity)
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
