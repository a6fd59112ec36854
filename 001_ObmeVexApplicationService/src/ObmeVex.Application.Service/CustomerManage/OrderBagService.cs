/*
 * Manages order bag records and moves bags, purchase lines, order entries and orders through their
 * numeric PurchaseState values. Simple reads and writes go through the generic repository. The
 * multi-row steps build parameterized SQL by hand, and GetWhereParams turns an id list into an IN
 * list of named parameters. Save links purchase lines to a new bag and sets those lines to 4 and
 * their entries to 3. Save with a retrieve request sets bags to 2 and records who retrieves them,
 * and Update then moves bags on (3 by default) and entries to 4. Each affected order is set to 3
 * once none of its live entries is still below 4.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.IService.CustomerManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.Purchase;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace ObmeVex.Application.Service.CustomerManage
{
    /// <summary>
    /// 订单针单服务类
    /// </summary>
    public class OrderBagService : RepositoryFactory<OrderBagEntity>, IOrderBagService
    {
        public IEnumerable<OrderBagEntity> GetPageList(Pagination pagination, string queryJson)
        {
            // Paging and sorting come entirely from the pagination object.
            return this.BaseRepository().FindList(pagination);
        }
        public IEnumerable<OrderBagEntity> GetList(string queryJson)
        {
            // Loads every bag row into memory, including rows with a nonzero DeleteMark.
            return this.BaseRepository().IQueryable().ToList();
        }
        public OrderBagEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        public void SaveForm(string keyValue, OrderBagEntity entity)
        {
            // A non-empty key means edit, so Modify receives the key before Update; a null or
            // empty key runs Create before Insert.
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
        public IEnumerable<OrderBagEntity> GetListByCondition(List<string> OrderId,List<string> FactoryId)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // "where 1=1" lets every later condition start with "and" whichever filters are
            // present, and rows with DeleteMark other than 0 are always excluded.
            strSql.Append(@" select * from Client_OrderBag where 1=1 ");
            strSql.Append(@" and DeleteMark=0 ");
            // A null or empty list adds no condition, so passing neither list returns every
            // undeleted bag. The two prefixes differ, so the OrderId and FactoryId parameter names
            // cannot collide.
            if (OrderId != null && OrderId.Count > 0)
            {
                strSql.Append(@" and OrderId in (" + GetWhereParams(OrderId, "OrderId", parameter) + ") ");
            }
            if (FactoryId != null && FactoryId.Count > 0)
            {
                strSql.Append(@" and FactoryId in (" + GetWhereParams(FactoryId, "FactoryId", parameter) + ") ");
            }
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        public IEnumerable<OrderBagEntity> GetListByIds(List<string> OrderBagIds)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(@" select * from Client_OrderBag where 1=1 ");
            // Unlike GetListByCondition, deleted bags are included, and a null or empty id list
            // returns every bag in the table.
            if (OrderBagIds != null && OrderBagIds.Count > 0)
            {
                strSql.Append(@" and OrderBagId in (" + GetWhereParams(OrderBagIds, "OrderBagId", parameter) + ") ");
            }
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        public void Save(OrderBagEntity orderBagEntity, List<string> purchaseIdList)
        {
            // One transaction covers the bag insert and both updates; the catch rolls all of them
            // back and rethrows.
            var repos = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                repos.Insert(orderBagEntity);
                StringBuilder strSql = new StringBuilder();
                List<DbParameter> parameter = new List<DbParameter>();
                //更新排产订单状态=已生成针单
                strSql.Append(@" update Client_OrderPurchase set OrderBagId=@OrderBagId,PurchaseState=4 ");
                // Null ids are bound as empty strings rather than DBNull, here and in
                // GetWhereParams.
                parameter.Add(new SqlParameter("@OrderBagId", orderBagEntity.OrderBagId ?? ""));
                // Both statements in the batch use the same parameter names, so each id is bound
                // once and referenced twice.
                string wherePurchaseIds = GetWhereParams(purchaseIdList, "OrderPurchaseId", parameter);
                strSql.Append(@" where OrderPurchaseId in (" + wherePurchaseIds + ") ");
                //更新订单表体=已生成针单
                strSql.Append(@"; update Client_OrderEntry set PurchaseState=3 ");
                // The entry update selects entries by purchase id rather than by OrderBagId, so it
                // does not depend on the first statement having run.
                strSql.Append(@" where OrderEntryId in (select OrderEntryId from Client_OrderPurchase where OrderPurchaseId in (" + wherePurchaseIds + ") ) ");
                repos.ExecuteBySql(strSql.ToString(), parameter.ToArray());

                repos.Commit();
            }
            catch (Exception)
            {
                repos.Rollback();
                throw;
            }
        }
        public IEnumerable<OrderBagEntity> GetCountAssign(WcfBaseEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(@" select * from Client_OrderBag op ");
            // Only bags whose order is complete, enabled and not deleted are returned.
            strSql.Append(@" inner join Client_Order co on op.OrderId=co.OrderId and co.CompleteState=1 and co.EnabledMark=1  and co.DeleteMark=0  ");
            strSql.Append(@" where op.CustomerAId=@manageId ");
            parameter.Add(new SqlParameter("@manageId", data.manageId ?? ""));
            strSql.Append(@" and op.DeleteMark=0 ");
            // PurchaseState 1 marks bags waiting for assignment; the result is the full bag rows,
            // not a number.
            strSql.Append(@" and op.PurchaseState=1 ");//待分单
            return new RepositoryFactory<OrderBagEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        public IEnumerable<ResGetCountRetrieveEntity> GetCountRetrieve(WcfBaseEntity data,int SysMark, int PurchaseState = 1)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Sum(1) counts bags per factory, and the inner join to Factory_Manufacturers drops
            // bags whose FactoryId has no manufacturer row.
            strSql.Append(@" select op.FactoryId,mf.FullName as FactoryName,Sum(1) as SumBagQuantity,Sum(op.BagGoldWeight) as SumBagGoldWeight ");
            strSql.Append(@" from Client_OrderBag op ");
            strSql.Append(@" inner join Client_Order co on op.OrderId=co.OrderId and co.CompleteState=1 and co.EnabledMark=1  and co.DeleteMark=0  ");
            strSql.Append(@" inner join Factory_Manufacturers mf on op.FactoryId=mf.FactoryId ");
            strSql.Append(@" where op.CustomerAId=@manageId ");
            parameter.Add(new SqlParameter("@manageId", data.manageId ?? ""));
            strSql.Append(@" and op.DeleteMark=0 ");
            // PurchaseState is an int, so it goes into the SQL text directly instead of as a
            // parameter; the default of 1 selects bags still waiting.
            strSql.Append(@" and op.PurchaseState=" + PurchaseState.ToString());
            // SysMark 0 limits the totals to bags retrieved by the calling user; any other value
            // counts every retriever.
            if (SysMark == 0)
            {
                strSql.Append(@" and op.RetrieveUserId=@userId ");
                parameter.Add(new SqlParameter("@userId", data.userId ?? ""));
            }
            strSql.Append(@" group by op.FactoryId,mf.FullName ");
            return new RepositoryFactory<ResGetCountRetrieveEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        /// <summary>
        /// Runs a single statement with no explicit transaction. The listed bags move to
        /// PurchaseState 2, the retriever fields come from the request, and AssignUserId records
        /// the requesting user.
        /// </summary>
        public void Save(ReqRetrieveEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            //修改订单针单的等待领料状态
            strSql.Append(@" update Client_OrderBag set PurchaseState=2,RetrieveUserId=@RetrieveUserId,RetrieveUserName=@RetrieveUserName,AssignUserId=@userId");
            parameter.Add(new SqlParameter("@RetrieveUserId", data.RetrieveUserId ?? ""));
            parameter.Add(new SqlParameter("@RetrieveUserName", data.RetrieveUserName ?? ""));
            parameter.Add(new SqlParameter("@userId", data.userId ?? ""));
            strSql.Append(@" where 1=1 and OrderBagId in (" + GetWhereParams(data.OrderBagIds, "OrderBagId", parameter) + ") ");
            this.BaseRepository().ExecuteBySql(strSql.ToString(), parameter.ToArray());
        }
        public void Update(ReqRetrieveEntity data)
        {
            var repos = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                StringBuilder strSql = new StringBuilder();
                List<DbParameter> parameter = new List<DbParameter>();
                //修改订单针单的等待领料状态
                strSql.Append(@" update Client_OrderBag set ");
                // A PurchaseState of 0 in the request falls back to 3, and any other value is
                // written as given, so 5 yields "PurchaseState=5".
                if (data.PurchaseState == 0)
                {
                    strSql.Append(@" PurchaseState=3 ");
                }
                else
                {
                    strSql.Append(@" PurchaseState=" + data.PurchaseState.ToString());
                }
                string whereOrderBagIds = GetWhereParams(data.OrderBagIds, "OrderBagId", parameter);
                strSql.Append(@" where 1=1 and OrderBagId in (" + whereOrderBagIds + ") ");
                //更新排产订单状态=针单已领料
                strSql.Append(@"; update Client_OrderEntry set PurchaseState=4 ");
                // Entries are found through Client_OrderPurchase rows whose OrderBagId is one of
                // the listed bags, the link that Save(OrderBagEntity, ...) writes.
                strSql.Append(@" where OrderEntryId in (select OrderEntryId from Client_OrderPurchase where OrderBagId in (" + whereOrderBagIds + ") ) ");
                repos.ExecuteBySql(strSql.ToString(), parameter.ToArray());
                // The commit comes before the order check so that UpdateOrderState, which reads
                // through its own repository, sees the entries already at 4.
                repos.Commit();
                //订单状态：更新已领料
                IEnumerable<OrderBagEntity> iOrderBagList = GetListByIds(data.OrderBagIds);
                if (iOrderBagList.Count() > 0)
                {
                    foreach (OrderBagEntity iorderbag in iOrderBagList)
                    {
                        UpdateOrderState(iorderbag.OrderId);
                    }
                }
            }
            catch (Exception)
            {
                repos.Rollback();
                throw;
            }
        }
        /// <summary>
        /// Sets Client_Order.PurchaseState to 3 only when the order has no undeleted entry with
        /// Quantity above 0 that is still below state 4. For example, entries at states 4 and 4
        /// plus one with Quantity 0 at state 2 give a count of 0, so the order is updated.
        /// </summary>
        private void UpdateOrderState(string OrderId)
        {
            //检测订单是否已经领完料
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(@"
                select Count(*) from Client_OrderEntry where 1=1 and DeleteMark=0 and Quantity>0
                and PurchaseState<4 and OrderId=@OrderId
            ");
            parameter.Add(new SqlParameter("@OrderId", OrderId ?? ""));
            // FindObject returns the single scalar from Count(*), and Convert.ToInt32 turns it
            // into the number of entries still pending.
            int TotalCount = Convert.ToInt32(new RepositoryFactory().BaseRepository().FindObject(strSql.ToString(), parameter.ToArray()));
            if (TotalCount == 0)
            {
                strSql = new StringBuilder();
                //已领料
                strSql.Append(@"
                    update Client_Order set PurchaseState=3 where 1=1 and OrderId=@OrderId
                ");
                // The same parameter list is passed again because the update needs only the same
                // @OrderId value.
                this.BaseRepository().ExecuteBySql(strSql.ToString(), parameter.ToArray());
            }
        }
        private static string GetWhereParams(List<string> ids, string prefix, List<DbParameter> parameter)
        {
            List<string> names = new List<string>();
            if (ids != null)
            {
                for (int i = 0; i < ids.Count; i++)
                {
                    string name = "@" + prefix + i.ToString();
                    names.Add(name);
                    parameter.Add(new SqlParameter(name, ids[i] ?? ""));
                }
            }
            return string.Join(",", names);
        }
    }
}
