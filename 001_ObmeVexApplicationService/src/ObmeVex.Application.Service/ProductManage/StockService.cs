/*
 * Queries and maintains rows of the Product_Stock table, both for factory or supplier management
 * and for customer browsing. Customer-facing queries first resolve three tiers of customer rates
 * and a factory-contact discount. They multiply these into constant factors and write the factors
 * into the SELECT, so the database returns PriceA, PriceB and PriceC beside every stock column.
 * Filters are appended to a StringBuilder alongside a matching DbParameter list, so each optional
 * clause adds its parameter only when the clause itself is added. Batch writes run inside a
 * repository transaction that commits all changes together, or rolls back and rethrows on any
 * exception.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.IService.ProductManage;
using ObmeVex.Application.Service.CustomerManage;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.Extension;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
namespace ObmeVex.Application.Service.ProductManage
{
    /// <summary>
    /// Inherits a base repository bound to StockEntity. Methods that return FlyStockEntity or
    /// ReqClientSubtotalsSearch create a separate RepositoryFactory of that type, so the result
    /// rows map onto that type instead.
    /// </summary>
    public class StockService : RepositoryFactory<StockEntity>, IStockService
    {
        /// <summary>
        /// 获取列表（新） 工厂或供应商查询用
        /// </summary>
        /// <param name="pagination"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<StockEntity> GetPageList(Pagination pagination, ReqFactoryGetListStockEntity data)
        {
            // Management listing: the StockType filter and the FactoryId filter (taken from
            // manageId) are always applied. The text and price filters below are optional, and
            // each adds its parameter only together with its clause.
            var strSql = new StringBuilder();
            var dp = new List<DbParameter>();
            strSql.Append(" SELECT * FROM Product_Stock where 1=1 ");
            strSql.Append(" AND StockType=@StockType ");
            dp.Add(DbParameters.CreateDbParameter("@StockType", data.StockType));
            strSql.Append(" AND FactoryId=@FactoryId ");
            dp.Add(DbParameters.CreateDbParameter("@FactoryId", data.manageId));
            if (!string.IsNullOrEmpty(data.SearchString))
            {
                strSql.Append(" AND ( Barcode like @SearchString or GoodsNo like @SearchString or Remarks like @SearchString )");
                // One @SearchString parameter, wrapped in % on both sides, is reused for all three
                // LIKE columns. A match in any of Barcode, GoodsNo or Remarks keeps the row.
                dp.Add(DbParameters.CreateDbParameter("@SearchString", '%' + data.SearchString + '%'));
            }
            if (!string.IsNullOrEmpty(data.MainStoneName))
            {
                strSql.Append(" AND MainStoneName like @MainStoneName ");
                dp.Add(DbParameters.CreateDbParameter("@MainStoneName", '%' + data.MainStoneName + '%'));
            }
            if (!string.IsNullOrEmpty(data.GoldTypeName))
            {
                strSql.Append(" AND GoldTypeName like @GoldTypeName ");
                dp.Add(DbParameters.CreateDbParameter("@GoldTypeName", '%' + data.GoldTypeName + '%'));
            }
            // A PriceStart of zero still adds Price>=0; only a negative value leaves out the lower
            // bound.
            if (data.PriceStart >= 0)
            {
                strSql.Append(" AND Price>=@PriceStart ");
                dp.Add(DbParameters.CreateDbParameter("@PriceStart", data.PriceStart));
            }
            // The upper bound is added only when it exceeds the lower one. PriceStart 100 with
            // PriceEnd 50 yields only Price>=100, and PriceStart 0 with PriceEnd 0 adds no upper
            // bound.
            if (data.PriceEnd > data.PriceStart)
            {
                strSql.Append(" AND Price<=@PriceEnd ");
                dp.Add(DbParameters.CreateDbParameter("@PriceEnd", data.PriceEnd));
            }

            // This is the only listing here that passes pagination to FindList; the customer
            // queries return every matching row.
            return this.BaseRepository().FindList(strSql.ToString(), dp.ToArray(), pagination);
        }
        /// <summary>
        /// 获取列表（新） 客户可用查询
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<FlyStockEntity> GetPageList(ReqClientGetListKTStockEntity data)
        {
            // stringCustomerIds must hold at least three entries, or the indexing throws. A
            // customer with no entry in customerRateList leaves its factor at 1.
            CustomerRateEntity rate = data.customerRateList.FirstOrDefault(p => p.CustomerId == data.stringCustomerIds[0]);
            CustomerRateEntity rate2 = data.customerRateList.FirstOrDefault(p => p.CustomerId == data.stringCustomerIds[1]);
            CustomerRateEntity rate3 = data.customerRateList.FirstOrDefault(p => p.CustomerId == data.stringCustomerIds[2]);
            decimal stockRateA = 1M; decimal stockRateB = 1M; decimal stockRateC = 1M;
            // StockType 2 takes each customer's Ring rate, and any other type takes the Stock
            // rate. A null rate value also falls back to 1.
            if (data.StockType == 2)
            {
                if (rate != null)
                {
                    stockRateA = rate.Ring == null ? 1M : rate.Ring.Value;
                }
                if (rate2 != null)
                {
                    stockRateB = rate2.Ring == null ? 1M : rate2.Ring.Value;
                }
                if (rate3 != null)
                {
                    stockRateC = rate3.Ring == null ? 1M : rate3.Ring.Value;
                }
            }
            else
            {
                if (rate != null)
                {
                    stockRateA = rate.Stock == null ? 1M : rate.Stock.Value;
                }
                if (rate2 != null)
                {
                    stockRateB = rate2.Stock == null ? 1M : rate2.Stock.Value;
                }
                if (rate3 != null)
                {
                    stockRateC = rate3.Stock == null ? 1M : rate3.Stock.Value;
                }
            }
            // The discount comes from the factory contact that links the first customer to this
            // factory. When no matching contact is found it stays 1. StockType 2 picks
            // RingDiscount instead of StockDiscount.
            decimal stockDiscount = 1M;
            //供应商联系工厂折扣
            var fcService = new FactoryContactService();
            var fclist = fcService.GetList(data.stringCustomerIds[0], data.FactoryId);
            if (fclist != null && fclist.Count() > 0)
            {
                var fc = fclist.FirstOrDefault(p => p.CustomerId == data.stringCustomerIds[0]);
                if (fc != null)
                {
                    if (data.StockType == 2)
                    {
                        stockDiscount = fc.RingDiscount;
                    }
                    else
                    {
                        stockDiscount = fc.StockDiscount;
                    }
                }
            }

            var strSql = new StringBuilder();
            var dp = new List<DbParameter>();
            // The factors compound tier by tier. With a discount of 0.9 and rates A=1.1, B=1.2 and
            // C=1.0, price is multiplied by 0.99 for PriceA, by 1.188 for PriceB and by 1.188 for
            // PriceC. The decimals are written into the SQL text rather than passed as parameters,
            // and only Status=1 rows are returned.
            strSql.Append(" SELECT price*" + (stockDiscount * stockRateA).ToString() + " as PriceA"
                + ",price*" + (stockDiscount * stockRateA * stockRateB).ToString() + " as PriceB"
                + ",price*" + (stockDiscount * stockRateA * stockRateB * stockRateC).ToString() + " as PriceC"
                + ",Product_Stock.* FROM Product_Stock where 1=1 and Status=1 ");
            strSql.Append(" AND StockType=@StockType ");
            dp.Add(DbParameters.CreateDbParameter("@StockType", data.StockType));
            strSql.Append(" AND FactoryId=@FactoryId ");
            dp.Add(DbParameters.CreateDbParameter("@FactoryId", data.FactoryId));

            // GoodsNo is always required, so the result holds the variants of a single product in
            // one factory.
            strSql.Append(" AND GoodsNo=@GoodsNo ");
            dp.Add(DbParameters.CreateDbParameter("@GoodsNo", data.GoodsNo));

            // A weight or size of zero means that column is not filtered.
            if (data.MainStoneWeight != 0)
            {
                strSql.Append(" AND MainStoneWeight=@MainStoneWeight ");
                dp.Add(DbParameters.CreateDbParameter("@MainStoneWeight", data.MainStoneWeight));
            }
            if (data.Size != 0)
            {
                strSql.Append(" AND Size=@Size ");
                dp.Add(DbParameters.CreateDbParameter("@Size", data.Size));
            }

            // Rows are sorted ascending by the computed final-tier price PriceC.
            strSql.Append(" Order by priceC ");
            return new RepositoryFactory<FlyStockEntity>().BaseRepository().FindList(strSql.ToString(), dp.ToArray());
        }
        /// <summary>
        /// 获取列表（新） 客户可用查询
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<FlyStockEntity> GetPageList(ReqClientGetListStockEntity data)
        {
            // Works like the overload above, with three differences. It always uses the Stock rate
            // and StockDiscount, whatever the StockType. It filters on SubtotalsA and SubtotalsB
            // instead of weight and size. It still needs at least three customer ids.
            CustomerRateEntity rate = data.customerRateList.FirstOrDefault(p => p.CustomerId == data.stringCustomerIds[0]);
            CustomerRateEntity rate2 = data.customerRateList.FirstOrDefault(p => p.CustomerId == data.stringCustomerIds[1]);
            CustomerRateEntity rate3 = data.customerRateList.FirstOrDefault(p => p.CustomerId == data.stringCustomerIds[2]);
            decimal stockRateA = 1M; decimal stockRateB = 1M; decimal stockRateC = 1M;
            if (rate != null)
            {
                stockRateA = rate.Stock == null ? 1M : rate.Stock.Value;
            }
            if (rate2 != null)
            {
                stockRateB = rate2.Stock == null ? 1M : rate2.Stock.Value;
            }
            if (rate3 != null)
            {
                stockRateC = rate3.Stock == null ? 1M : rate3.Stock.Value;
            }
            decimal stockDiscount = 1M;
            //供应商联系工厂折扣
            var fcService = new FactoryContactService();
            var fclist = fcService.GetList(data.stringCustomerIds[0], data.FactoryId);
            if (fclist != null && fclist.Count() > 0)
            {
                var fc = fclist.FirstOrDefault(p => p.CustomerId == data.stringCustomerIds[0]);
                if (fc != null)
                {
                    stockDiscount = fc.StockDiscount;
                }
            }

            var strSql = new StringBuilder();
            var dp = new List<DbParameter>();
            strSql.Append(" SELECT price*" + (stockDiscount * stockRateA).ToString() + " as PriceA"
                + ",price*" + (stockDiscount * stockRateA * stockRateB).ToString() + " as PriceB"
                + ",price*" + (stockDiscount * stockRateA * stockRateB * stockRateC).ToString() + " as PriceC"
                + ",Product_Stock.* FROM Product_Stock where 1=1 and Status=1 ");
            strSql.Append(" AND StockType=@StockType ");
            dp.Add(DbParameters.CreateDbParameter("@StockType", data.StockType));
            strSql.Append(" AND FactoryId=@FactoryId ");
            dp.Add(DbParameters.CreateDbParameter("@FactoryId", data.FactoryId));

            strSql.Append(" AND GoodsNo=@GoodsNo ");
            dp.Add(DbParameters.CreateDbParameter("@GoodsNo", data.GoodsNo));

            // A null SubtotalsSearch skips both filters. Otherwise each subtotal value is applied
            // only when it is not empty.
            if (data.SubtotalsSearch != null)
            {
                if (!data.SubtotalsSearch.SubtotalsA.IsEmpty())
                {
                    strSql.Append(" AND SubtotalsA=@SubtotalsA ");
                    dp.Add(DbParameters.CreateDbParameter("@SubtotalsA", data.SubtotalsSearch.SubtotalsA));
                }
                if (!data.SubtotalsSearch.SubtotalsB.IsEmpty())
                {
                    strSql.Append(" AND SubtotalsB=@SubtotalsB ");
                    dp.Add(DbParameters.CreateDbParameter("@SubtotalsB", data.SubtotalsSearch.SubtotalsB));
                }
            }

            strSql.Append(" Order by priceC ");
            return new RepositoryFactory<FlyStockEntity>().BaseRepository().FindList(strSql.ToString(), dp.ToArray());
        }
        /// <summary>
        /// 获取主石重量和尺寸
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<FlyStockEntity> GetListKTGroupBy(ReqClientGetListKTStockEntity data)
        {
            // Returns the MainStoneWeight and Size pairs of one product's active stock in one
            // factory, with no prices. The zero-means-no-filter rule for weight and size is the
            // same as in the priced query.
            var strSql = new StringBuilder();
            var dp = new List<DbParameter>();
            strSql.Append(" SELECT ");
            strSql.Append(" MainStoneWeight,Size from Product_Stock where 1=1 and Status=1 ");
            strSql.Append(" AND StockType=@StockType ");
            dp.Add(DbParameters.CreateDbParameter("@StockType", data.StockType));
            strSql.Append(" AND FactoryId=@FactoryId ");
            dp.Add(DbParameters.CreateDbParameter("@FactoryId", data.FactoryId));

            strSql.Append(" AND GoodsNo=@GoodsNo ");
            dp.Add(DbParameters.CreateDbParameter("@GoodsNo", data.GoodsNo));

            if (data.MainStoneWeight != 0)
            {
                strSql.Append(" AND MainStoneWeight=@MainStoneWeight ");
                dp.Add(DbParameters.CreateDbParameter("@MainStoneWeight", data.MainStoneWeight));
            }
            if (data.Size != 0)
            {
                strSql.Append(" AND Size=@Size ");
                dp.Add(DbParameters.CreateDbParameter("@Size", data.Size));
            }

            // Grouping on both selected columns makes each pair appear once, ordered by weight and
            // then by size.
            strSql.Append(" group by MainStoneWeight,Size ");
            strSql.Append(" order by MainStoneWeight,Size ");
            return new RepositoryFactory<FlyStockEntity>().BaseRepository().FindList(strSql.ToString(), dp.ToArray());
        }
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="queryJson"></param>
        /// <returns></returns>
        public IEnumerable<StockEntity> GetList(string queryJson)
        {
            // The string is used directly as a FactoryId. A null or empty value returns stock of
            // every factory.
            var expression = LinqExtensions.True<StockEntity>();
            if (!string.IsNullOrEmpty(queryJson))
            {
                expression = expression.And(t => t.FactoryId == queryJson);
            }
            return this.BaseRepository().IQueryable(expression);
        }
        /// <summary>
        /// 根据条件查询列表
        /// </summary>
        /// <param name="FactoryId">工厂ID</param>
        /// <param name="Barcode">商品条码</param>
        /// <param name="StockType">商品类型 自有=1 非自有=2</param>
        /// <returns></returns>
        public IEnumerable<StockEntity> GetList(string FactoryId, string Barcode, int StockType)
        {
            // Each filter is skipped for a null or empty string, or for a StockType of 0. Calling
            // with all three empty therefore returns every stock row.
            var expression = LinqExtensions.True<StockEntity>();
            if (!string.IsNullOrEmpty(FactoryId))
            {
                expression = expression.And(t => t.FactoryId == FactoryId);
            }
            if (!string.IsNullOrEmpty(Barcode))
            {
                expression = expression.And(t => t.Barcode == Barcode);
            }
            if (StockType != 0)
            {
                expression = expression.And(t => t.StockType == StockType);
            }
            return this.BaseRepository().IQueryable(expression);
        }
        /// <summary>
        /// 根据ID获取库存
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public StockEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        /// <summary>
        /// 根据条码获取库存
        /// <param name="Barcode">库位条码</param>
        /// <param name="factoryId"></param>
        /// <returns></returns>
        public StockEntity GetEntityByBarcode(string Barcode, string factoryId)
        {
            // Both barcode and factory must match, so the same barcode under another factory is
            // not returned.
            var expression = LinqExtensions.True<StockEntity>();
            expression = expression.And(t => t.Barcode == Barcode && t.FactoryId == factoryId);
            return this.BaseRepository().FindEntity(expression);
        }
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="keyValue"></param>
        public void RemoveForm(string keyValue)
        {
            // Deletes the single row whose primary key equals keyValue.
            this.BaseRepository().Delete(keyValue);
        }
        /// <summary>
        /// 保存实体
        /// </summary>
        /// <param name="keyValue"></param>
        /// <param name="dicStockEntityList"></param>
        public void SaveForm(string keyValue, Dictionary<OperationType, List<StockEntity>> dicStockEntityList)
        {
            // A null or empty dictionary returns before any transaction is opened.
            if (null == dicStockEntityList || dicStockEntityList.Count < 1)
            {
                return;
            }
            var repository = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                List<StockEntity> datainsert = new List<StockEntity>();
                List<StockEntity> dataupdate = new List<StockEntity>();
                List<StockEntity> datadelete = new List<StockEntity>();
                // Dictionary keys are unique, so each operation type contributes at most one list.
                // Entries under any other OperationType are ignored.
                foreach (var item in dicStockEntityList)
                {
                    if (item.Key == OperationType.StockAdd)
                    {
                        datainsert = item.Value;
                    }
                    if (item.Key == OperationType.StockModify)
                    {
                        dataupdate = item.Value;
                    }
                    if (item.Key == OperationType.StockDelete)
                    {
                        datadelete = item.Value;
                    }
                }
                // Inserts run first, then updates, then deletes, all in the one transaction begun
                // above. None of them takes effect until Commit.
                if (null != datainsert && datainsert.Count > 0)
                {
                    repository.Insert(datainsert);
                }
                if (null != dataupdate && dataupdate.Count > 0)
                {
                    repository.Update(dataupdate);
                }
                if (null != datadelete && datadelete.Count > 0)
                {
                    repository.Delete(datadelete);
                }
                repository.Commit();
            }
            catch (Exception ex)
            {
                // A failure in any insert, update, delete or the commit rolls back every change in
                // this call, and the exception is rethrown to the caller.
                repository.Rollback();
                throw ex;
            }
        }
        /// <summary>
        /// 批量更新供应商库存
        /// </summary>
        /// <param name="data"></param>
        public void BatchUpdate(ReqFactoryEditListStockEntity data)
        {
            var repository = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                var sqlBuilder = new StringBuilder();
                var dp = new List<DbParameter>();
                // DeleteMark 1 deletes the selected rows. Otherwise an UPDATE sets Status when it
                // is non-zero and Remarks when it is not blank.
                if (data.DeleteMark == 1)//删除
                {
                    sqlBuilder.Append(" delete from Product_Stock ");
                }
                else//修改
                {
                    sqlBuilder.AppendFormat(" update Product_Stock set ");
                    if (data.Status != 0)
                    {
                        sqlBuilder.Append("Status=@Status ");
                        dp.Add(DbParameters.CreateDbParameter("@Status", data.Status));
                    }
                    if (!string.IsNullOrWhiteSpace(data.Remarks))
                    {
                        // The comma is added only when Status was already written. Status 2 with
                        // Remarks "x" gives "set Status=@Status , Remarks=@Remarks".
                        if (sqlBuilder.ToString().Contains("Status="))
                        {
                            sqlBuilder.Append(",");
                        }
                        sqlBuilder.Append(" Remarks=@Remarks");
                        dp.Add(DbParameters.CreateDbParameter("@Remarks", data.Remarks));
                    }
                }
                // The FactoryId condition, taken from manageId, is always applied, so only that
                // factory's rows change.
                sqlBuilder.Append(" where FactoryId=@FactoryId ");
                dp.Add(DbParameters.CreateDbParameter("@FactoryId", data.manageId));
                // Each id gets its own parameter, so two ids produce "StockId in
                // (@StockId0,@StockId1)". With null or empty StockIds the clause is left out, and
                // the statement affects every row of the factory.
                if (null != data.StockIds && data.StockIds.Count > 0)
                {
                    var idNames = new List<string>();
                    foreach (var stockId in data.StockIds)
                    {
                        var name = "@StockId" + idNames.Count;
                        idNames.Add(name);
                        dp.Add(DbParameters.CreateDbParameter(name, stockId));
                    }
                    sqlBuilder.Append(" and StockId in (" + string.Join(",", idNames) + ") ");
                }

                // When DeleteMark is not 1, Status is 0 and Remarks is blank, the SET clause is
                // empty. The statement is then skipped and the transaction commits with no
                // changes.
                if (data.DeleteMark == 1 || data.Status != 0 || !string.IsNullOrWhiteSpace(data.Remarks))
                    repository.ExecuteBySql(sqlBuilder.ToString(), dp.ToArray());
                repository.Commit();
            }
            catch (Exception ex)
            {
                repository.Rollback();
                throw ex;
            }
        }
        /// <summary>
        /// 分组后的主石
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public DataTable GetGroupMainStone(StockEntity entity)
        {
            var dp = new List<DbParameter>();
            var strSql = new StringBuilder();
            // Counts stock rows per main-stone name. A null FactoryId drops the WHERE clause and
            // counts across all factories. COUNT on the column skips nulls, so a group of null
            // names reports 0.
            strSql.Append(" SELECT MainStoneName,Count(MainStoneName) AS Nums FROM Product_Stock ");
            if (entity.FactoryId != null)
            {
                strSql.Append(" where FactoryId=@FactoryId ");
                dp.Add(DbParameters.CreateDbParameter("@FactoryId", entity.FactoryId));
            }
            strSql.Append(" GROUP BY MainStoneName ");
            strSql.Append(" ORDER BY MainStoneName ");
            return this.BaseRepository().FindTable(strSql.ToString(), dp.ToArray());
        }
        /// <summary>
        /// 分组后的成色
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public DataTable GetGroupGoldType(StockEntity entity)
        {
            var dp = new List<DbParameter>();
            var strSql = new StringBuilder();
            // Uses the same grouping and FactoryId rule as the main-stone query, applied to
            // GoldTypeName.
            strSql.Append(" SELECT GoldTypeName,Count(GoldTypeName) AS Nums FROM Product_Stock ");
            if (entity.FactoryId != null)
            {
                strSql.Append(" where FactoryId=@FactoryId ");
                dp.Add(DbParameters.CreateDbParameter("@FactoryId", entity.FactoryId));
            }
            strSql.Append(" GROUP BY GoldTypeName ");
            strSql.Append(" ORDER BY GoldTypeName ");
            return this.BaseRepository().FindTable(strSql.ToString(), dp.ToArray());
        }
        /// <summary>
        /// 小计搜索
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<ReqClientSubtotalsSearch> GetGroupSubtotalsA(ReqClientGetStockSubtotals data)
        {
            var dp = new List<DbParameter>();
            var strSql = new StringBuilder();
            // SizeStr is aliased to SubtotalsB so rows map onto ReqClientSubtotalsSearch. Nothing
            // is grouped, so one row comes back per active stock of the product, duplicates
            // included.
            strSql.Append(" SELECT SubtotalsA,SizeStr as SubtotalsB FROM Product_Stock ");
            strSql.Append(" where FactoryId=@FactoryId ");
            dp.Add(DbParameters.CreateDbParameter("@FactoryId", data.FactoryId));
            strSql.Append(" and GoodsNo=@GoodsNo ");
            dp.Add(DbParameters.CreateDbParameter("@GoodsNo", data.GoodsNo));
            strSql.Append(" and Status=1 ");

            return new RepositoryFactory<ReqClientSubtotalsSearch>().BaseRepository().FindList(strSql.ToString(), dp.ToArray());
        }
    }
}
