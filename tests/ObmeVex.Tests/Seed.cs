/*
 * Holds test-data helpers that write straight to the tables through the untyped repository. Every
 * key is a fresh GUID, and each helper returns the entity so callers can reuse its keys.
 * RunWithoutWaiting checks whether rows are still locked by an unfinished transaction, and Read
 * fetches a row back by key through a typed repository.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Data.Repository;
using System;

namespace ObmeVex.Tests
{
    /// <summary>
    /// 测试数据：直接写表，主键各次不同
    /// </summary>
    public static class Seed
    {
        public static string Id()
        {
            return Guid.NewGuid().ToString();
        }
        public static T Insert<T>(T entity) where T : class
        {
            new RepositoryFactory().BaseRepository().Insert(entity);
            return entity;
        }
        public static ManufacturersEntity Factory(string name = "金厂")
        {
            // The factory is created enabled and not deleted, and both of its names are set to the
            // given one.
            return Insert(new ManufacturersEntity { FactoryId = Id(), FullName = name, ShortName = name, DeleteMark = 0, EnabledMark = 1 });
        }
        public static OrderEntity Order(string customerAId, int purchaseState = 1)
        {
            // The order code is "DD" plus the first six characters of a new GUID, so it differs on
            // each call.
            return Insert(new OrderEntity { OrderId = Id(), OrderCode = "DD" + Id().Substring(0, 6), CustomerAId = customerAId, CompleteState = 1, EnabledMark = 1, DeleteMark = 0, PurchaseState = purchaseState, OrderDate = DateTime.Now, CreateDate = DateTime.Now });
        }
        public static OrderEntryEntity Entry(OrderEntity order, int quantity = 1, decimal goldWeight = 2m, int purchaseState = 0)
        {
            // Both gold-weight fields receive the same value.
            return Insert(new OrderEntryEntity { OrderEntryId = Id(), OrderId = order.OrderId, Quantity = quantity, GoldWeight = goldWeight, GoldWeightB = goldWeight, PurchaseState = purchaseState, DeleteMark = 0, EnabledMark = 1 });
        }
        /// <summary>
        /// 另开连接、锁等待 1 秒执行语句后回滚：行仍被未结束的事务锁住时抛错
        /// </summary>
        public static void RunWithoutWaiting(string sql)
        {
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                // This is a MySQL InnoDB session setting: a statement blocked by a lock gives up
                // after one second and throws, instead of waiting the default time.
                db.ExecuteBySql("set session innodb_lock_wait_timeout=1");
                db.ExecuteBySql(sql);
            }
            finally
            {
                // Rolling back in finally discards whatever the statement changed, whether or not
                // it threw.
                db.Rollback();
            }
        }
        public static T Read<T>(string keyValue) where T : class, new()
        {
            return new RepositoryFactory<T>().BaseRepository().FindEntity(keyValue);
        }
    }
}
