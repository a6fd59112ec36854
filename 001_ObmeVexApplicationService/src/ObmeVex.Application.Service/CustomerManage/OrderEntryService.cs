/*
 * Reads and writes order product lines (Client_OrderEntry) by building parameterized SQL text and
 * handing it to the repository layer, which maps rows onto entity or projection types. Each query
 * method builds a StringBuilder together with a DbParameter list: it appends fixed SQL, adds
 * optional filters together with their parameters, and passes both to FindList. AddInParameters is
 * shared by the list-based lookups to turn an id collection into numbered IN-clause parameters.
 * Save is the only write path and runs its stock update and its entry insert or update inside one
 * transaction. The queries cover an app list view, lookups by order, grouped summaries for
 * purchasing, and today's price total for one customer.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.IService.CustomerManage;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using ObmeVex.Util.Extension;
using System.Linq;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Data;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.Purchase;

namespace ObmeVex.Application.Service.CustomerManage
{
    /// <summary>
    /// 订单产品 操作类
    /// </summary>
    public class OrderEntryService : RepositoryFactory<OrderEntryEntity>, IOrderEntryService
    {
        /// <summary>
        /// APP 页面列表
        /// </summary>
        /// <param name="pagination"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<FlyOrderEntryEntity> GetPageList(Pagination pagination, ReqClientGetListOrderEntity data)
        {
            // The SQL text and its parameters are built side by side, so every "@Name" appended to
            // the text must have a matching entry added to the list.
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();

            #region sql
            // Client_Order is left-joined, but later WHERE conditions test co columns, so entries
            // whose order row is missing are filtered out anyway.
            strSql.Append(@" 
                SELECT co.OrderId,co.OrderCode,co.OrderState,co.CustomerCId,co.CustomerCName,co.CreateDate,coe.ChannelId
                ,coe.OrderEntryId,coe.ProductName,coe.ImgUrl,coe.FactoryId,coe.AgentPrice,coe.StockData FROM Client_OrderEntry coe
                left join Client_Order co on coe.OrderId=co.OrderId 
            ");
            // The channel id is formatted straight into the text instead of being bound as a
            // parameter, and only entries that are not deleted are returned.
            strSql.AppendFormat(" where coe.ChannelId='{0}' and coe.DeleteMark=0 "
                , EnumChannel.StoneId);

            #region 搜索条件
            // Layer picks which customer column on the order is matched against manageId: 1 uses
            // the A columns, 2 uses the B columns, and any other value uses CustomerCId and
            // SellerId.
            if (data.Layer == 1)
            {
                strSql.Append(" AND co.CustomerAId=@CustomerAId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));

                // When SysMark is 0, the list is further limited to orders tracked by or sold by
                // the calling userId; any other SysMark shows every order of the customer.
                if (data.SysMark == 0)
                {
                    strSql.Append(" AND co.TraceUserAId=@TraceUserAId ");
                    parameter.Add(DbParameters.CreateDbParameter("@TraceUserAId", data.userId));
                }
            }
            else if (data.Layer == 2)
            {
                strSql.Append(" AND co.CustomerBId=@CustomerBId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerBId", data.manageId));

                if (data.SysMark == 0)
                {
                    strSql.Append(" AND co.TraceUserBId=@TraceUserBId ");
                    parameter.Add(DbParameters.CreateDbParameter("@TraceUserBId", data.userId));
                }
            }
            else
            {
                strSql.Append(" AND co.CustomerCId=@CustomerCId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerCId", data.manageId));

                if (data.SysMark == 0)
                {
                    strSql.Append(" AND co.SellerId=@SellerId ");
                    parameter.Add(DbParameters.CreateDbParameter("@SellerId", data.userId));
                }
            }

            //条码号
            if (!string.IsNullOrWhiteSpace(data.SearchString))
            {
                // The same wrapped value is used for both the barcode and the order code, so "12"
                // matches any entry whose barcode or order code contains "12".
                strSql.Append(" AND ( coe.Barcode like @SearchString or co.OrderCode like @SearchString )");
                parameter.Add(DbParameters.CreateDbParameter("@SearchString", "%" + data.SearchString + "%"));
            }
            //创建日期段
            if (!string.IsNullOrWhiteSpace(data.CreateDateStart))
            {
                // The date bounds are bound as strings, and both ends are inclusive, so the
                // database's string-to-date conversion decides how a date without a time compares.
                strSql.Append(" AND co.CreateDate>=@CreateDateStart ");
                parameter.Add(DbParameters.CreateDbParameter("@CreateDateStart", data.CreateDateStart));
            }
            if (!string.IsNullOrWhiteSpace(data.CreateDateEnd))
            {
                strSql.Append(" AND co.CreateDate<=@CreateDateEnd ");
                parameter.Add(DbParameters.CreateDbParameter("@CreateDateEnd", data.CreateDateEnd));
            }
            //状态条件
            if (!string.IsNullOrWhiteSpace(data.OrderState))
            {
                // Each state case adds its own conditions. CancelledState and DeletedState add
                // only one flag test each, so cancelled orders that are also deleted still show.
                // Every other case, including unknown strings, also requires an enabled order that
                // is not deleted.
                switch (data.OrderState)
                {
                    case "CancelledState":// 已作废
                        strSql.Append(" AND co.EnabledMark=0 ");
                        break;
                    case "DeletedState":// 已删除
                        strSql.Append(" AND co.DeleteMark=1 ");
                        break;
                    case "Generated":// 已生成
                        strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
                        strSql.Append(" AND ( co.CheckCState=1 or co.CheckCState=0 ) ");
                        break;
                    case "TobeCheckCState":// 待会员开单审核
                        strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
                        strSql.Append(" AND co.CheckCState=1 ");
                        break;
                    // The stages form a ladder, and a later stage requires every earlier stage to
                    // be past its pending value of 1. For example, CheckCState=2, CheckBState=2,
                    // CheckAState=1 matches only TobeCheckAState and TobeCheckState.
                    case "TobeCheckBState":// 待处长开单审核
                        strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
                        strSql.Append(" AND ( co.CheckCState!=1 and co.CheckBState=1 ) ");
                        break;
                    case "TobeCheckAState":// 待区长开单审核
                        strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
                        strSql.Append(" AND ( co.CheckCState!=1 and co.CheckBState!=1 and co.CheckAState=1 ) ");
                        break;
                    case "TobePurchaseState":// 待采购
                        strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
                        // From purchasing onward, CheckAState must be exactly 2. PurchaseState 1
                        // or 2 counts as waiting for purchase, and 0 or 3 counts as past it.
                        strSql.Append(" AND ( co.CheckCState!=1 and co.CheckBState!=1 and co.CheckAState=2 and (co.PurchaseState=1 or co.PurchaseState=2) ) ");
                        break;
                    case "TobeBillState":// 待开票
                        strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
                        strSql.Append(" AND ( co.CheckCState!=1 and co.CheckBState!=1 and co.CheckAState=2 and (co.PurchaseState=0 or co.PurchaseState=3) and co.BillState=1) ");
                        break;
                    case "TobeExpressState":// 待送货/自提
                        strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
                        strSql.Append(" AND ( co.CheckCState!=1 and co.CheckBState!=1 and co.CheckAState=2 and (co.PurchaseState=0 or co.PurchaseState=3) and co.BillState!=1 and co.ExpressState=1 ) ");
                        break;
                    case "TobeCompleteState":// 待完成
                        strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
                        strSql.Append(" AND ( co.CheckCState!=1 and co.CheckBState!=1 and co.CheckAState=2 and (co.PurchaseState=0 or co.PurchaseState=3) and co.BillState!=1 and co.ExpressState!=1 and co.CompleteState=1 ) ");
                        break;
                    case "CompleteState":// 已完成
                        strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
                        strSql.Append(" AND ( co.CheckCState!=1 and co.CheckBState!=1 and co.CheckAState=2 and (co.PurchaseState=0 or co.PurchaseState=3) and co.BillState!=1 and co.ExpressState!=1 and co.CompleteState=2 ) ");
                        break;
                    // Unlike the ladder cases, this one matches an order pending at any of the
                    // three check levels, with no condition on the earlier ones.
                    case "TobeCheckState":// 待审核
                        strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
                        strSql.Append(" AND ( co.CheckCState=1 or co.CheckBState=1 or co.CheckAState=1 ) ");
                        break;

                    default:
                        strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
                        break;
                }
            }
            else
            {
                strSql.Append(" AND co.EnabledMark=1 AND co.DeleteMark=0 ");
            }
            #endregion
            #endregion
            // Rows are projected onto FlyOrderEntryEntity through a separate repository, and
            // paging is applied by FindList using the given Pagination.
            return new RepositoryFactory<FlyOrderEntryEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
        }

        /// <summary>
        /// 获取订单产品实体
        /// </summary>
        /// <param name="keyValue">主键</param>
        /// <returns></returns>
        public OrderEntryEntity GetEntity(string keyValue)
        {
            // Looks up a single entry by primary key through this service's own OrderEntryEntity
            // repository.
            return this.BaseRepository().FindEntity(keyValue);
        }
        /// <summary>
        /// 获取订单产品列表
        /// </summary>
        /// <param name="orderId">订单id</param>
        /// <returns></returns>
        public IEnumerable<OrderEntryEntity> GetList(string orderId)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();

            // "1=1" lets every optional filter start with "and". With a blank orderId, no order
            // filter is added and every entry that is not deleted is returned.
            strSql.Append(" select * from Client_OrderEntry where 1=1 and DeleteMark=0 ");
            if (!string.IsNullOrWhiteSpace(orderId))
            {
                strSql.Append(" and OrderId=@OrderId ");
                parameter.Add(DbParameters.CreateDbParameter("@OrderId", orderId));
            }
            // The fixed ordering groups lines by gold type, then channel, then category, then
            // MarkNum.
            strSql.Append(" order by GoldTypeItemId,ChannelId,CategoryId,MarkNum ");

            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        /// <summary>
        /// 获取多个订单的产品列表
        /// </summary>
        /// <param name="OrderIds"></param>
        /// <returns></returns>
        public IEnumerable<OrderEntryEntity> GetList(List<string> OrderIds)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();

            strSql.Append(" select * from Client_OrderEntry where 1=1 and DeleteMark=0 ");
            // A null or empty list skips the IN clause entirely, which returns all entries that
            // are not deleted instead of none. It also avoids building an empty "in ()".
            if (OrderIds != null && OrderIds.Count > 0)
            {
                strSql.Append(" and OrderId in (" + AddInParameters(parameter, "@OrderIds", OrderIds) + ") ");
            }
            strSql.Append(" order by GoldTypeItemId,ChannelId,CategoryId,MarkNum ");

            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        /// <summary>
        /// 按订单、成色、渠道分组获取订单产品
        /// </summary>
        /// <param name="OrderIds"></param>
        /// <returns></returns>
        public IEnumerable<CartEntityExt> GetListGroupBy(List<string> OrderIds)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();

            // Returns one row per distinct combination of order, gold type and channel. It does
            // not return product lines.
            strSql.Append(" select cc.OrderId,cc.GoldTypeItemId,gti.GoldTypeItemName,cc.ChannelId,pc.ChannelName from Client_OrderEntry cc ");
            // The inner join drops entries whose channel has no Product_Channel row. The left join
            // keeps entries without a gold type, and their GoldTypeItemName comes back null.
            strSql.Append(" inner join Product_Channel pc on cc.ChannelId=pc.ChannelId ");
            strSql.Append(" left join Product_GoldTypeItem gti on cc.GoldTypeItemId=gti.GoldTypeItemId ");
            strSql.Append(" where 1=1 and cc.DeleteMark=0 ");
            if (OrderIds != null && OrderIds.Count > 0)
            {
                strSql.Append(" and OrderId in (" + AddInParameters(parameter, "@OrderIds", OrderIds) + ") ");
            }
            strSql.Append(" group by cc.OrderId,cc.GoldTypeItemId,gti.GoldTypeItemName,cc.ChannelId,pc.ChannelName ");
            strSql.Append(" order by cc.OrderId,cc.GoldTypeItemId,cc.ChannelId ");

            return new RepositoryFactory<CartEntityExt>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        private static string AddInParameters(List<DbParameter> parameter, string prefix, IEnumerable<string> ids)
        {
            List<string> names = new List<string>();
            int index = 0;
            foreach (string id in ids)
            {
                // The running index keeps the names unique within one call. Callers that build two
                // IN lists into the same parameter list pass different prefixes so the names do
                // not clash.
                string name = prefix + index++;
                names.Add(name);
                // A null id is bound as DBNull. Duplicate ids each get their own parameter.
                parameter.Add(DbParameters.CreateDbParameter(name, (object)id ?? DBNull.Value));
            }
            // An empty id sequence returns an empty string, so callers check Count > 0 before
            // calling.
            return string.Join(",", names);
        }
        /// <summary>
        /// 保存实体数据
        /// </summary>
        /// <param name="keyValue">主键</param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public void Save(string keyValue, OrderEntryEntity entity)
        {
            // The non-generic factory opens one transaction, so the stock update and the entry
            // write commit or roll back together.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                // A non-blank keyValue means an update of an existing entry. A blank one means a
                // new entry is inserted.
                if (!string.IsNullOrWhiteSpace(keyValue))
                {
                    StringBuilder strSql = new StringBuilder();
                    // When an entry is saved with DeleteMark 1, stock rows with StockType 1 that
                    // have the same factory and barcode get Status set to 1 before the entry
                    // itself is updated.
                    if (entity.DeleteMark == 1)
                    {
                        strSql.Append(" update Product_Stock set Status=1 where StockType=1 and FactoryId=@FactoryId and Barcode=@Barcode ");
                        db.ExecuteBySql(strSql.ToString(),
                            DbParameters.CreateDbParameter("@FactoryId", (object)entity.FactoryId ?? DBNull.Value),
                            DbParameters.CreateDbParameter("@Barcode", (object)entity.Barcode ?? DBNull.Value));
                    }
                    // Modify receives the key before Update, so the entity carries keyValue when
                    // it is written.
                    entity.Modify(keyValue);
                    db.Update(entity);
                }
                else
                {
                    entity.Create();
                    db.Insert(entity);
                }
                // Commit runs only when every step succeeded. Any exception rolls the transaction
                // back and is rethrown unchanged to the caller.
                db.Commit();
            }
            catch (Exception)
            {
                db.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Sums EnterprisePrice over entries with positive quantity that belong to orders created
        /// today for the given A-level customer, and returns the sum as a single-row list.
        /// </summary>
        public IEnumerable<OrderEntryEntity> GetToDaySumEnterprisePrice(string CustomerAId)
        {
            StringBuilder strSql = new StringBuilder();
            // The window runs from midnight today to midnight tomorrow (tomorrow excluded), using
            // the server's local clock and formatted into the SQL text. A day with no matching
            // rows still yields one row, with a null sum.
            strSql.AppendFormat(@"
                select sum(EnterprisePrice) as EnterprisePrice from Client_OrderEntry where 1=1 and DeleteMark=0 and Quantity>0
                and OrderId in (select OrderId from Client_Order where DeleteMark=0 
                and CreateDate>='{0}' and CreateDate<'{1}'
                and CustomerAId=@CustomerAId)
            ", DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"));
            DbParameter[] parameter = { DbParameters.CreateDbParameter("@CustomerAId", (object)CustomerAId ?? DBNull.Value) };
            return this.BaseRepository().FindList(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 选择 列表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<OrderEntryEntity> GetList(ReqAssignChooseEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();

            // This filter uses "DeleteMark !=1" rather than "=0", so rows with any DeleteMark
            // value other than 1 are returned.
            strSql.Append(" select * from Client_OrderEntry where 1=1 and DeleteMark !=1 ");
            // Each filter is optional, and the filters combine with AND. With none given, the
            // query returns every row whose DeleteMark is not 1.
            if (data.OrderIds != null && data.OrderIds.Count > 0)
            {
                strSql.Append(" and OrderId in (" + AddInParameters(parameter, "@OrderIds", data.OrderIds) + ") ");
            }

            if (!string.IsNullOrWhiteSpace(data.ChannelId))
            {
                strSql.Append(" and ChannelId=@ChannelId ");
                parameter.Add(DbParameters.CreateDbParameter("@ChannelId", data.ChannelId));
            }
            // The factory IN list uses its own "@FactoryIds" prefix, so its parameter names stay
            // apart from the order ids bound into the same list.
            if (data.FactoryIds != null && data.FactoryIds.Count > 0)
            {
                strSql.Append(" and FactoryId in (" + AddInParameters(parameter, "@FactoryIds", data.FactoryIds) + ") ");
            }

            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        /// <summary>
        /// 查询需要采购的明细信息
        /// </summary>
        /// <param name="OrderIds"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<PurchaseGoodsData> GetListGroupBy(List<string> OrderIds, ReqGetPurchaseEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();

            // The CTE collects purchase rows that are not yet in a bag (OrderBagId null or empty)
            // with a positive quantity. Each row takes its quantity from Client_OrderPurchase and
            // its gold weights from the matching entry.
            strSql.Append(" with tempGetListPurchase as ( ");
            strSql.Append(" 	select coe.OrderId,coe.GoldTypeItemId,pgti.GoldTypeItemName,coe.ChannelId,pc.ChannelName,cop.Quantity,coe.GoldWeight,coe.GoldWeightB from Client_OrderPurchase cop ");
            strSql.Append("	inner join Client_OrderEntry coe on cop.OrderEntryId=coe.OrderEntryId ");
            strSql.Append("	inner join Product_Channel pc on coe.ChannelId=pc.ChannelId ");
            strSql.Append("	left join Product_GoldTypeItem pgti on coe.GoldTypeItemId=pgti.GoldTypeItemId ");
            strSql.Append("	where 1=1 and (OrderBagId is null or OrderBagId='') ");
            strSql.Append("	and cop.DeleteMark=0 and cop.Quantity>0 ");
            if (OrderIds != null && OrderIds.Count > 0)
            {
                strSql.Append(" and cop.OrderId in (" + AddInParameters(parameter, "@OrderIds", OrderIds) + ") ");
            }
            // PurchaseState 3 further keeps only purchase rows with a positive RealQuantity. Any
            // other state value adds no state filter here.
            if (data.PurchaseState == 3)
            {
                strSql.Append(" and cop.RealQuantity>0 ");
            }
            if (!string.IsNullOrWhiteSpace(data.FactoryId))
            {
                strSql.Append(" and cop.FactoryId=@FactoryId ");
                parameter.Add(DbParameters.CreateDbParameter("@FactoryId", data.FactoryId));
            }
            strSql.Append(" ) ");
            // Weights are multiplied by quantity before summing. For example, two purchase rows of
            // quantity 2 and 3 on entries weighing 1.5 give SumQuantity 5 and SumGoldWeight 7.5
            // for their group.
            strSql.Append(" select OrderId,GoldTypeItemId,GoldTypeItemName,ChannelId,ChannelName,sum(Quantity) as SumQuantity,sum(Quantity*GoldWeight) as SumGoldWeight,sum(Quantity*GoldWeightB) as SumGoldWeightB from tempGetListPurchase ");
            strSql.Append(" group by OrderId,GoldTypeItemId,GoldTypeItemName,ChannelId,ChannelName ");

            return new RepositoryFactory<PurchaseGoodsData>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 根据客户订单，单号获取需要采购的订单明细详细
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<FlyOrderEntryEntity> GetOrderEntryAndPurchase(ReqGetPurchaseEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();

            // Unprefixed columns come from the entry. Quantity, state, factory, delete and produce
            // columns come from the purchase row, so a result row describes one purchase line.
            strSql.Append(" SELECT cop.OrderEntryId,cop.OrderId,ProductId,ProductCode,ProductName,UnitId,ImgUrl,Barcode,cop.FactoryId,ChannelId,GoldTypeItemId,CategoryId ");
            strSql.Append(" ,GoldWeight,GoldWeightB,Size,MarkNum,MarkImgUrl,Parameter,GoodsData,StockData,UserData,SupplyPrice,cop.PurchaseState,cop.RealQuantity,cop.Quantity ");
            strSql.Append(" ,Price,Amount,Taxprice,TaxRate,Tax,TaxAmount,SortCode,cop.DeleteMark,cop.EnabledMark,Description,MarkCoordinate ");
            strSql.Append(" ,cop.ProduceMark,cop.ProduceDate,cop.OrderPurchaseId from Client_OrderEntry coe  ");
            strSql.Append(" inner join Client_OrderPurchase cop on coe.OrderEntryId=cop.OrderEntryId ");
            strSql.Append(" where 1=1 and (cop.OrderBagId is null or cop.OrderBagId='') ");
            // Both the entry quantity and the purchase quantity must be positive for a row to be
            // returned.
            strSql.Append(" and cop.DeleteMark=0 and coe.Quantity>0 ");
            strSql.Append(" and cop.Quantity>0 ");           

            // The order and factory filters are always applied, unlike the optional filters in the
            // other queries.
            strSql.Append(" and cop.OrderId=@OrderId ");
            parameter.Add(DbParameters.CreateDbParameter("@OrderId", data.OrderId));

            strSql.Append(" and cop.FactoryId=@FactoryId ");
            parameter.Add(DbParameters.CreateDbParameter("@FactoryId", data.FactoryId));

            // Only requested states 2 and 3 add a state filter, and either one limits rows to
            // purchase state 2 or 3. For example, 3 additionally needs RealQuantity > 0, while 1
            // or 4 returns every state.
            if (data.PurchaseState > 1 && data.PurchaseState < 4)
            {
                strSql.Append(" and cop.PurchaseState>1 and cop.PurchaseState<4 ");
                if (data.PurchaseState == 3)
                {
                    strSql.Append(" and cop.RealQuantity>0 ");
                }
            }

            return new RepositoryFactory<FlyOrderEntryEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 获取订单里未完成的采购商品
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<OrderEntryEntity> GetOrderEntryOfPurchase(ReqClientOrderEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();

            #region sql
            // "PurchaseState<4 and PurchaseState!=0" keeps entries of the given order whose
            // purchase state is below 4, leaving out 0.
            strSql.Append(@" 
                select * from Client_OrderEntry
                where 1=1 and DeleteMark=0
                and PurchaseState<4 and PurchaseState!=0
                and OrderId=@OrderId
            ");
            #region 搜索条件
            parameter.Add(DbParameters.CreateDbParameter("@OrderId", data.OrderId));
            #endregion

            #endregion

            // Only the OrderId parameter is bound, so a request with any order id returns that
            // order's entries that are not deleted and match the state range.
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
    }
}
