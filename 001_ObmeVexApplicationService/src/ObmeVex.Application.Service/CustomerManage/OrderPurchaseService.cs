/*
 * Manages purchase lines that assign order entries to factories and reports what has been chosen
 * per factory. Save inserts new lines and sets their order entries to PurchaseState 2, while
 * BatchUpdate and MovePurchase change lines inside one transaction. GetListByCondition finds lines
 * with no OrderBagId, the field that the bag service's Save fills in. GetCountChoose sums
 * quantities and gold weights per factory for orders in PurchaseState 1 or 2, and hand-built SQL
 * binds every id through GetWhereParams as a named parameter.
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
    /// 订单排产服务类
    /// </summary>
    public class OrderPurchaseService : RepositoryFactory<OrderPurchaseEntity>, IOrderPurchaseService
    {
        public IEnumerable<OrderPurchaseEntity> GetPageList(Pagination pagination, string queryJson)
        {
            // Paging comes entirely from the pagination object.
            return this.BaseRepository().FindList(pagination);
        }
        public IEnumerable<OrderPurchaseEntity> GetList(string queryJson)
        {
            // Loads every purchase row, including disabled and deleted ones.
            return this.BaseRepository().IQueryable().ToList();
        }
        public OrderPurchaseEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        public void SaveForm(string keyValue, OrderPurchaseEntity entity)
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

        /// <summary>
        /// 已选取排产订单统计
        /// </summary>
        public IEnumerable<ResGetCountChooseEntity> GetCountChoose(WcfBaseEntity data,int SysMark)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // The first CTE keeps one row per purchase line whose order is in PurchaseState 1 or 2
            // and is complete, enabled and not deleted. Its weights are multiplied by the line
            // Quantity.
            strSql.Append(@" with tempCountChoose as( ");
            strSql.Append(@" select op.OrderEntryId,op.Quantity,op.Quantity*GoldWeight as GoldWeight,op.Quantity*GoldWeightB as GoldWeightB,op.FactoryId,op.OrderId  from Client_OrderEntry coe ");
            strSql.Append(@" inner join Client_Order co on coe.OrderId=co.OrderId and co.PurchaseState>0 and co.PurchaseState<3 and co.CompleteState=1 and co.EnabledMark=1  and co.DeleteMark=0 ");
            strSql.Append(@" inner join Client_OrderPurchase op on coe.OrderEntryId=op.OrderEntryId ");
            strSql.Append(@" where op.CustomerAId=@manageId ");
            parameter.Add(new SqlParameter("@manageId", data.manageId ?? ""));
            // SysMark 0 restricts the totals to lines chosen by the calling user; any other value
            // includes every chooser.
            if (SysMark == 0)
            {
                strSql.Append(@" and op.ChooseUserId=@userId ");
                parameter.Add(new SqlParameter("@userId", data.userId ?? ""));
            }
            strSql.Append(@" and op.EnabledMark=1 and op.DeleteMark=0 ");
            // Lines already at PurchaseState 4 and lines without a positive quantity are left out.
            strSql.Append(@" and op.PurchaseState<4 ");
            strSql.Append(@" and op.Quantity>0 ");
            strSql.Append(@" ), ");
            // The second CTE collapses lines into one row per factory and order and skips lines
            // without a factory, so count(OrderId) below counts orders. Order O1 with lines of
            // quantity 2 and 3 and order O2 with one line of 1, all at factory F, give rows (F,
            // O1, 5) and (F, O2, 1), then OrderNum 2 and SumQuantity 6.
            strSql.Append(@" tempCountChoose2 as( ");
            strSql.Append(@" select FactoryId,OrderId,sum(Quantity) as SumQuantity,sum(GoldWeight) as SumGoldWeight,sum(GoldWeightB) as SumGoldWeightB ");
            strSql.Append(@" from tempCountChoose where FactoryId is not null ");
            strSql.Append(@" group by FactoryId,OrderId ");
            strSql.Append(@" ) ");
            strSql.Append(@" select mf.FactoryId,mf.FullName as FactoryName,count(OrderId) as OrderNum,sum(SumQuantity) as SumQuantity,sum(SumGoldWeight) as SumGoldWeight,sum(SumGoldWeightB) as SumGoldWeightB ");
            strSql.Append(@" from tempCountChoose2 ");
            // The inner join drops factories that have no Factory_Manufacturers row.
            strSql.Append(@" inner join Factory_Manufacturers mf on tempCountChoose2.FactoryId=mf.FactoryId ");
            strSql.Append(@" group by mf.FactoryId,mf.FullName ");
            return new RepositoryFactory<ResGetCountChooseEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        public void Save(List<OrderPurchaseEntity> orderPurchaseList)
        {
            // The inserts and the entry update share one transaction; any exception rolls both
            // back and is rethrown.
            var repos = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                repos.Insert(orderPurchaseList);
                StringBuilder strSql = new StringBuilder();
                List<DbParameter> parameter = new List<DbParameter>();
                //更新排产订单状态=生成针单
                strSql.Append(@" update Client_OrderEntry set PurchaseState=2 ");
                List<string> entryIds = new List<string>();
                // A repeated entry id only adds another parameter with the same value, and the IN
                // list still matches that entry once.
                foreach (OrderPurchaseEntity item in orderPurchaseList)
                {
                    entryIds.Add(item.OrderEntryId);
                }
                string whereEntryIds = GetWhereParams(entryIds, "OrderEntryId", parameter);
                strSql.Append(@" where OrderEntryId in (" + whereEntryIds + ") ");
              
                repos.ExecuteBySql(strSql.ToString(), parameter.ToArray());

                repos.Commit();
            }
            catch (Exception)
            {
                repos.Rollback();
                throw;
            }
        }
        /// <summary>
        /// Writes every line in one transaction, so a failure leaves none of them updated.
        /// </summary>
        public void BatchUpdate(List<OrderPurchaseEntity> orderPurchaseList)
        {
            var repos = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                repos.Update(orderPurchaseList);
                repos.Commit();
            }
            catch (Exception)
            {
                repos.Rollback();
                throw;
            }
        }
        /// <summary>
        /// Updates the existing line and inserts the new one together, so either both changes are
        /// stored or neither is.
        /// </summary>
        public void MovePurchase(OrderPurchaseEntity orderPurchaseEntity, OrderPurchaseEntity orderPurchaseEntityNewAdd)
        {
            var repos = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                repos.Update(orderPurchaseEntity);
                repos.Insert(orderPurchaseEntityNewAdd);
                repos.Commit();
            }
            catch (Exception)
            {
                repos.Rollback();
                throw;
            }
        }
        public IEnumerable<OrderPurchaseEntity> GetListByPurchaseId(List<string> PurchaseIds)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(@" select * from Client_OrderPurchase where 1=1 ");
            strSql.Append(@" and EnabledMark=1 and DeleteMark=0 ");
            // A null or empty id list adds no id filter and returns every enabled, undeleted line.
            if (PurchaseIds != null && PurchaseIds.Count > 0)
            {
                strSql.Append(@" and OrderPurchaseId in (" + GetWhereParams(PurchaseIds, "OrderPurchaseId", parameter) + ") ");
            }
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        public IEnumerable<OrderPurchaseEntity> GetListByCondition(List<string> OrderId, string FactoryId)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(@" select * from Client_OrderPurchase where 1=1 ");
            strSql.Append(@" and EnabledMark=1 and DeleteMark=0 ");
            // Only lines not yet placed in a bag, with OrderBagId null or empty, are returned.
            strSql.Append(@" and (OrderBagId is null or OrderBagId='') ");
            if (OrderId != null && OrderId.Count > 0)
            {
                strSql.Append(@" and OrderId in (" + GetWhereParams(OrderId, "OrderId", parameter) + ") ");
            }
            // A null, empty or whitespace FactoryId adds no factory filter.
            if (!string.IsNullOrWhiteSpace(FactoryId))
            {
                strSql.Append(@" and FactoryId=@FactoryId");
                parameter.Add(new SqlParameter("@FactoryId", FactoryId));
            }
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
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
