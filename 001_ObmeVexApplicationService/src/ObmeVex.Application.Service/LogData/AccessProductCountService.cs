/*
 * Keeps per-customer, per-product access counters in the "LogDb" database and reads them back for
 * paging and reports. SaveAccessProductCount is the write path: it looks up the row for a customer
 * and product pair, then either inserts it with a count of 1 or raises its count, so each pair is
 * expected to have a single row. RemoveAccessProductCount trims old rows by CreateDate.
 * GetRpAccessProductCount builds a parameterized SQL report ranked by count. Every method goes
 * through BaseRepository("LogDb") instead of the default connection.
 */
using ObmeVex.Application.Entity.LogData;
using ObmeVex.Application.IService.LogData;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.Extension;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Text;


namespace ObmeVex.Application.Service.LogData
{
    public class AccessProductCountService : RepositoryFactory<AccessProductCountEntity>, IAccessProductCountService
    {
        public IEnumerable<AccessProductCountEntity> GetPageList(Pagination pagination, string queryJson)
        {
            // Starts from an always-true predicate so that filters are ANDed on only when present;
            // without a CustomerAId, every row is paged.
            var expression = LinqExtensions.True<AccessProductCountEntity>();
            var queryParam = queryJson.ToJObject();
            //所属厂家
            if (!queryParam["CustomerAId"].IsEmpty())
            {
                string CustomerAId = queryParam["CustomerAId"].ToString();
                expression = expression.And(t => t.CustomerAId == CustomerAId);
            }

            return this.BaseRepository("LogDb").FindList(expression, pagination);
        }

        public AccessProductCountEntity GetEntity(string keyValue)
        {
            return this.BaseRepository("LogDb").FindEntity(keyValue);
        }

        public AccessProductCountEntity GetEntityByManageId(string keyValue, int device)
        {
            var expression = LinqExtensions.True<AccessProductCountEntity>();
            // With an empty keyValue no filter is added, so FindEntity gets the always-true
            // predicate and returns whatever single row the repository picks.
            if (!string.IsNullOrEmpty(keyValue))
            {
                expression = expression.And(t => t.CustomerAId==keyValue);
            }

            return this.BaseRepository("LogDb").FindEntity(expression);
        }

        public void RemoveAccessProductCount(int categoryId, string keepTime)
        {
            // Sets the deletion cutoff: "7" means seven days back, "1" one month and "3" three
            // months. Any other value leaves the cutoff at now, so every row created up to this
            // moment is deleted.
            DateTime operateTime = DateTime.Now;
            if (keepTime == "7") { operateTime = DateTime.Now.AddDays(-7); }
            else if (keepTime == "1") { operateTime = DateTime.Now.AddMonths(-1); }
            else if (keepTime == "3") { operateTime = DateTime.Now.AddMonths(-3); }
            var expression = LinqExtensions.True<AccessProductCountEntity>();
            expression = expression.And(t => t.CreateDate <= operateTime);
            this.BaseRepository("LogDb").Delete(expression);
        }

        public void SaveAccessProductCount(string manageIdA, string ChannelId, ReqClientGetProductListEntity data)
        {
            var expression = LinqExtensions.True<AccessProductCountEntity>();
            expression = expression.And(t => t.CustomerAId == manageIdA && t.ProductId == data.ProductId);
            var entity = this.BaseRepository("LogDb").FindEntity(expression);
            // The first access for this pair creates the row with Num 1. ChannelId and CreateDate
            // are set only here, so later accesses keep the first channel, and the retention
            // cutoff in RemoveAccessProductCount counts from the first access.
            if (entity == null)
            {
                AccessProductCountEntity accessEntity = new AccessProductCountEntity();
                accessEntity.CustomerAId = manageIdA;
                accessEntity.ProductId = data.ProductId;
                accessEntity.ChannelId = ChannelId;
                accessEntity.Num = 1;
                accessEntity.CreateDate = DateTime.Now;
                this.BaseRepository("LogDb").Insert(accessEntity);
            }
            else {
                // For an existing row, the count is raised by one and the row is written back.
                entity.Num = entity.Num + 1;
                this.BaseRepository("LogDb").Update(entity);
            }
        }

        public IEnumerable<AccessProductCountEntity> GetRpAccessProductCount(ReqClientReportEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameters = new List<DbParameter>();
            strSql.Append(@" select * from evrador_AccessProductCount where 1=1 ");
            // A manageId of "0" means no customer filter, so the report spans all customers.
            if (data.manageId != "0")
            {
                strSql.Append(@" and CustomerAId=@CustomerAId ");
                parameters.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId ?? ""));
            }
            if (!string.IsNullOrWhiteSpace(data.ChannelId))
            {
                strSql.Append(@" and ChannelId=@ChannelId ");
                parameters.Add(DbParameters.CreateDbParameter("@ChannelId", data.ChannelId));
            }
            // Both branches add the same inclusive CreateDate range. It applies when DateType is
            // non-zero, or otherwise when DateStart is given. A missing bound is passed as an
            // empty string.
            if (data.DateType != 0)
            {
                strSql.Append(@" and (CreateDate>=@DateStart and CreateDate<=@DateEnd) ");
                parameters.Add(DbParameters.CreateDbParameter("@DateStart", data.DateStart ?? ""));
                parameters.Add(DbParameters.CreateDbParameter("@DateEnd", data.DateEnd ?? ""));
            }
            else if (!string.IsNullOrWhiteSpace(data.DateStart)) {
                strSql.Append(@" and (CreateDate>=@DateStart and CreateDate<=@DateEnd) ");
                parameters.Add(DbParameters.CreateDbParameter("@DateStart", data.DateStart ?? ""));
                parameters.Add(DbParameters.CreateDbParameter("@DateEnd", data.DateEnd ?? ""));
            }
            // Top is formatted into the SQL text, so Top = 10 yields "order by Num desc limit 10",
            // which returns the ten most-accessed rows.
            strSql.AppendFormat(" order by Num desc limit {0} ", data.Top);
            return new RepositoryFactory().BaseRepository("LogDb").FindList<AccessProductCountEntity>(strSql.ToString(), parameters.ToArray());
        }

    }


}
