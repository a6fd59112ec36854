/*
 * Reads and writes diamond rows through repositories built by RepositoryFactory: plain CRUD on
 * DiamondEntity, a factory-side paged search, a factory-side batch update or delete, and a
 * client-side paged search that prices each row per customer. Both searches assemble SQL text in a
 * StringBuilder and collect values in one shared DbParameter list, with every IN list bound
 * through AddInParameters, whose @pN names count from the list's current size so they stay
 * distinct as the list grows. The client search first builds a CTE that multiplies price by
 * carat-band rates from three customer rate records into PriceA, PriceB and PriceC. It then
 * narrows the brand's allowed values for each factory to those the factory also allows, and turns
 * them into an OR of per-factory conditions. BatchUpdate runs its statement, if any, inside a
 * transaction that commits on success and rolls back and rethrows on error.
 */
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.IService.ProductManage;
using ObmeVex.Data.Repository;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using ObmeVex.Data;
using ObmeVex.Util;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using System;
using ObmeVex.Application.Entity.CustomerManage;
using Newtonsoft.Json;

namespace ObmeVex.Application.Service.ProductManage
{
    /// <summary>
    /// Inherits RepositoryFactory&lt;DiamondEntity&gt;, so BaseRepository() here works on
    /// DiamondEntity rows; the searches that return FlyDiamondEntity and the transaction in
    /// BatchUpdate create their own factory instances instead.
    /// </summary>
    public class DiamondService : RepositoryFactory<DiamondEntity>, IDiamondService
    {
        #region 获取列表
        /// <summary>
        /// 获取钻石分页列表
        /// </summary>
        /// <param name="pagination">分页</param>
        /// <param name="queryJson">查询条件</param>
        /// <returns>返回列表</returns>
        public IEnumerable<DiamondEntity> GetPageList(Pagination pagination, string queryJson)
        {
            return this.BaseRepository().FindList(pagination);
        }
        /// <summary>
        /// 获取钻石全部数据
        /// </summary>
        /// <param name="queryJson">查询条件</param>
        /// <returns>返回列表</returns>
        public IEnumerable<DiamondEntity> GetList(string queryJson)
        {
            return this.BaseRepository().IQueryable().ToList();
        }
        /// <summary>
        /// 获取钻石实体
        /// </summary>
        /// <param name="keyValue">主键id</param>
        /// <returns>返回实体</returns>
        public DiamondEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        #endregion

        #region 提交数据
        /// <summary>
        /// 删除钻石实体
        /// </summary>
        /// <param name="keyValue">主键</param>
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        /// <summary>
        /// 保存钻石表单（新增、修改）
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <param name="entity">钻石实体</param>
        /// <returns></returns>
        public void SaveForm(string keyValue, ObmeVex.Application.Entity.ProductManage.DiamondEntity entity)
        {
            // A null or empty keyValue selects insert; any other value, even one made only of
            // spaces, selects update, because IsNullOrEmpty does not treat whitespace as empty.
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
        /// 保存钻石表单（批量）
        /// </summary>
        /// <param name="entityList">钻石列表实体</param>
        /// <returns></returns>
        public void Save(List<DiamondEntity> entityList)
        {
            // Inserts the whole list in one repository call; unlike SaveForm, Create is not
            // invoked on any entity first.
            this.BaseRepository().Insert(entityList);
        }
        #endregion

        #region 获取列表（工厂端）
        /// <summary>
        /// 获取钻石分页列表（工厂端）
        /// </summary>
        /// <param name="pagination">分页</param>
        /// <param name="data">查询条件</param>
        /// <returns>返回列表</returns>
        public IEnumerable<FlyDiamondEntity> GetPageList(Pagination pagination, ReqFactoryGetListDiamondEntity data)
        {
            // The factory search builds plain SQL; each optional filter below appends an AND
            // clause and adds its value to parameter, so the text and the list grow together.
            var strSql = new StringBuilder();
            var parameter = new List<DbParameter>();
            strSql.Append(" SELECT * from Product_Diamond ");
            // "1=1" lets every later clause start with AND whether or not earlier ones were added.
            strSql.Append(" where 1=1 ");

            // The FactoryId filter is unconditional: results are always limited to rows whose
            // FactoryId equals data.manageId.
            strSql.Append(" AND FactoryId=@FactoryId ");
            parameter.Add(DbParameters.CreateDbParameter("@FactoryId", data.manageId));

            if (!string.IsNullOrWhiteSpace(data.SearchString))
            {
                // One @SearchString parameter serves all three LIKE tests; the value is wrapped in
                // % on both sides, so AB matches any Certificate, No or Location that contains AB
                // anywhere.
                strSql.Append(" AND ( Certificate like @SearchString or No like @SearchString or Location like @SearchString ) ");
                parameter.Add(DbParameters.CreateDbParameter("@SearchString", "%" + data.SearchString + "%"));
            }
            // Status and Spot filter only when non-null; a null leaves that column unrestricted.
            if (data.Status != null)
            {
                strSql.Append(" AND Status=@Status ");
                parameter.Add(DbParameters.CreateDbParameter("@Status", data.Status));
            }
            if (data.Spot != null)
            {
                strSql.Append(" AND Spot=@Spot ");
                parameter.Add(DbParameters.CreateDbParameter("@Spot", data.Spot));
            }
            // Each list filter applies only when non-empty, since AddInParameters over an empty
            // list returns no names. Example: after @FactoryId and @SearchString the list holds 2
            // entries, so Labels {X, Y} adds @p2 and @p3 and the clause reads "Label in
            // (@p2,@p3)".
            if (data.Labels != null && data.Labels.Count > 0)
            {
                strSql.Append(" and Label in (" + AddInParameters(data.Labels, parameter) + ") ");
            }
            if (data.Colors != null && data.Colors.Count > 0)
            {
                strSql.Append(" and Color in (" + AddInParameters(data.Colors, parameter) + ") ");
            }
            if (data.Claritys != null && data.Claritys.Count > 0)
            {
                strSql.Append(" and Clarity in (" + AddInParameters(data.Claritys, parameter) + ") ");
            }
            if (data.Cuts != null && data.Cuts.Count > 0)
            {
                strSql.Append(" and Cut in (" + AddInParameters(data.Cuts, parameter) + ") ");
            }
            if (data.Polishs != null && data.Polishs.Count > 0)
            {
                strSql.Append(" and Polish in (" + AddInParameters(data.Polishs, parameter) + ") ");
            }
            if (data.Symmetrys != null && data.Symmetrys.Count > 0)
            {
                strSql.Append(" and Symmetry in (" + AddInParameters(data.Symmetrys, parameter) + ") ");
            }
            if (data.Fluorescences != null && data.Fluorescences.Count > 0)
            {
                strSql.Append(" and Fluorescence in (" + AddInParameters(data.Fluorescences, parameter) + ") ");
            }
            if (data.Shapes != null && data.Shapes.Count > 0)
            {
                strSql.Append(" and Shape in (" + AddInParameters(data.Shapes, parameter) + ") ");
            }

            // A CaratStart of 0 still adds Carat>=0; only a negative value skips the lower bound.
            // The value is rounded to 3 places, e.g. 1.23456 becomes 1.235.
            if (data.CaratStart >= 0)
            {
                strSql.Append(" AND Carat>=@CaratStart ");
                parameter.Add(DbParameters.CreateDbParameter("@CaratStart", Math.Round(data.CaratStart, 3)));
            }
            // The upper bound is added only when positive and not below the start: with start 0.5
            // and end 0.3 only Carat>=0.5 applies, and with end 0 there is no upper bound.
            if (data.CaratEnd > 0 && data.CaratEnd >= data.CaratStart)
            {
                strSql.Append(" AND Carat<=@CaratEnd ");
                parameter.Add(DbParameters.CreateDbParameter("@CaratEnd", Math.Round(data.CaratEnd, 3)));
            }
            // Price bounds follow the same rules as carat, rounded to 4 places and compared with
            // the stored Price column.
            if (data.PriceStart >= 0)
            {
                strSql.Append(" AND Price>=@PriceStart ");
                parameter.Add(DbParameters.CreateDbParameter("@PriceStart", Math.Round(data.PriceStart, 4)));
            }
            if (data.PriceEnd > 0 && data.PriceEnd >= data.PriceStart)
            {
                strSql.Append(" AND Price<=@PriceEnd ");
                parameter.Add(DbParameters.CreateDbParameter("@PriceEnd", Math.Round(data.PriceEnd, 4)));
            }

            // The query runs through a FlyDiamondEntity repository so rows map to that type; it
            // receives the SQL text, the parameters in the order added and the pagination
            // settings.
            return new RepositoryFactory<FlyDiamondEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
        }
        /// <summary>
        /// 批量修改（工厂端）
        /// </summary>
        /// <param name="data">修改条件</param>
        public void BatchUpdate(ReqFactoryEditListDiamondEntity data)
        {
            // BeginTrans returns the repository object used for the statement, the commit and the
            // rollback, so all three go through this same instance.
            var repository = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                var strSql = new StringBuilder();
                var parameter = new List<DbParameter>();
                // DeleteMark 1 turns the call into a delete of the matching rows; any other value
                // builds an UPDATE from Status and Remarks.
                if (data.DeleteMark == 1)
                {
                    strSql.Append(" delete from Product_Diamond ");
                }
                else
                {
                    strSql.AppendFormat(" update Product_Diamond set ");
                    if (data.Status != 0)
                    {
                        // A Status of 0 means leave Status unchanged; any other value is written
                        // into the SQL text as a number rather than bound as a parameter.
                        strSql.AppendFormat(" Status={0}", data.Status);
                    }
                    if (!string.IsNullOrWhiteSpace(data.Remarks))
                    {
                        // The comma is needed only when a Status assignment precedes Remarks.
                        // Example: Status 2 with Remarks set gives "update Product_Diamond set
                        // Status=2, Remarks=@Remarks where FactoryId=@FactoryId".
                        if (strSql.ToString().Contains("Status="))
                        {
                            strSql.Append(",");
                        }
                        strSql.Append(" Remarks=@Remarks");
                        parameter.Add(DbParameters.CreateDbParameter("@Remarks", data.Remarks));
                    }
                }
                // The FactoryId condition applies to both delete and update, so no call changes
                // rows outside data.manageId.
                strSql.Append(" where FactoryId=@FactoryId ");
                parameter.Add(DbParameters.CreateDbParameter("@FactoryId", data.manageId));
                // Without DiamondIds the statement covers every row of that factory; with ids it
                // is narrowed to them, each bound as its own @pN parameter.
                if (data.DiamondIds != null && data.DiamondIds.Count > 0)
                {
                    strSql.Append(" and DiamondId in (" + AddInParameters(data.DiamondIds, parameter) + ") ");
                }
                // With Status 0, blank Remarks and no delete, the SET list would be empty, so
                // nothing is executed; the transaction is still committed.
                if (data.DeleteMark == 1 || data.Status != 0 || !string.IsNullOrWhiteSpace(data.Remarks))
                    repository.ExecuteBySql(strSql.ToString(), parameter.ToArray());
                repository.Commit();
            }
            catch (Exception ex)
            {
                // Any failure while building or executing the statement rolls back the transaction
                // before the exception is rethrown to the caller.
                repository.Rollback();
                throw ex;
            }
        }
        #endregion

        #region 获取列表（客户端）
        /// <summary>
        /// Returns the rate field for the carat band that contains Carat: bands are 0.1 carat wide
        /// from 0 to 1.5, then 1.5–2, 2–2.5, 2.5–3, 3–4, 4–5, 5–10 and 10–100, each lower bound
        /// inclusive and upper bound exclusive. Example: 0.35 falls in 0.3–0.4 and returns
        /// Dia30Fen. A null Rate gives 1, so multiplying by it leaves a price unchanged; a carat
        /// below 0 or at 100 and above gives 0.
        /// </summary>
        private static decimal GetDiamondRate(decimal Carat, CustomerRateEntity Rate)
        {
            // The first band starts at 0 inclusive, so a carat of exactly 0 still gets Dia10Fen,
            // while a negative one reaches the final else.
            if (0 <= Carat && Carat < 0.2M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia10Fen;
                else
                    return 1;
            }
            else if (0.2M <= Carat && Carat < 0.3M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia20Fen;
                else
                    return 1;
            }
            else if (0.3M <= Carat && Carat < 0.4M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia30Fen;
                else
                    return 1;
            }
            else if (0.4M <= Carat && Carat < 0.5M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia40Fen;
                else
                    return 1;
            }
            else if (0.5M <= Carat && Carat < 0.6M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia50Fen;
                else
                    return 1;
            }
            else if (0.6M <= Carat && Carat < 0.7M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia60Fen;
                else
                    return 1;
            }
            else if (0.7M <= Carat && Carat < 0.8M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia70Fen;
                else
                    return 1;
            }
            else if (0.8M <= Carat && Carat < 0.9M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia80Fen;
                else
                    return 1;
            }
            else if (0.9M <= Carat && Carat < 1M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia90Fen;
                else
                    return 1;
            }
            else if (1M <= Carat && Carat < 1.1M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia100Fen;
                else
                    return 1;
            }
            else if (1.1M <= Carat && Carat < 1.2M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia110Fen;
                else
                    return 1;
            }
            else if (1.2M <= Carat && Carat < 1.3M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia120Fen;
                else
                    return 1;
            }
            else if (1.3M <= Carat && Carat < 1.4M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia130Fen;
                else
                    return 1;
            }
            else if (1.4M <= Carat && Carat < 1.5M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia140Fen;
                else
                    return 1;
            }
            else if (1.5M <= Carat && Carat < 2M)
            {
                // From 1.5 the bands widen to half a carat up to 3, then to whole carats up to 5,
                // then to 5–10 and 10–100.
                if (Rate != null)
                    return (decimal)Rate.Dia150Fen;
                else
                    return 1;
            }
            else if (2M <= Carat && Carat < 2.5M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia200Fen;
                else
                    return 1;
            }
            else if (2.5M <= Carat && Carat < 3M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia250Fen;
                else
                    return 1;
            }
            else if (3M <= Carat && Carat < 4M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia300Fen;
                else
                    return 1;
            }
            else if (4M <= Carat && Carat < 5M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia400Fen;
                else
                    return 1;
            }
            else if (5M <= Carat && Carat < 10M)
            {
                if (Rate != null)
                    return (decimal)Rate.Dia500Fen;
                else
                    return 1;
            }
            else if (10M <= Carat && Carat < 100M)
            {
                // The last band runs from 10 up to, but not including, 100; anything larger falls
                // through to return 0.
                if (Rate != null)
                    return (decimal)Rate.Dia1000Fen;
                else
                    return 1;
            }
            else
                return 0;
        }
        private static string ReplaceMethod(string oldValue)
        {
            if (!string.IsNullOrWhiteSpace(oldValue))
            {
                return oldValue.Replace("[", "(").Replace("]", ")").Replace("\"", "'");
            }
            return "";
        }
        private static string AddInParameters<T>(IEnumerable<T> values, List<DbParameter> parameter)
        {
            var names = new List<string>();
            foreach (var value in values)
            {
                var name = "@p" + parameter.Count;
                parameter.Add(DbParameters.CreateDbParameter(name, value));
                names.Add(name);
            }
            return string.Join(",", names);
        }
        /// <summary>
        /// Parses a JSON array into values and binds them through AddInParameters, wrapping the
        /// names in parentheses. Blank input binds nothing and returns "()". "[null]" deserializes
        /// to one null element, so one null parameter is bound; an IN test against NULL is never
        /// true, so that condition matches no row.
        /// </summary>
        private static string AddJsonInParameters(string jsonList, List<DbParameter> parameter)
        {
            var values = string.IsNullOrWhiteSpace(jsonList) ? null : JsonConvert.DeserializeObject<List<object>>(jsonList);
            return "(" + AddInParameters(values ?? new List<object>(), parameter) + ")";
        }
        /// <summary>
        /// 获取钻石分页列表（客户端）
        /// </summary>
        /// <param name="pagination">分页</param>
        /// <param name="data">查询条件</param>
        /// <returns>返回列表</returns>
        public IEnumerable<FlyDiamondEntity> GetPageList(Pagination pagination, ReqClientGetListDiamondEntity data)
        {
            // The three rate records are taken from customerRateList by the first three entries of
            // stringCustomerIds, so that array needs at least three entries; an id with no
            // matching record yields null, and GetDiamondRate then contributes a factor of 1.
            CustomerRateEntity CustomerRateA = data.customerRateList.FirstOrDefault(p => p.CustomerId == data.stringCustomerIds[0]);
            CustomerRateEntity CustomerRateB = data.customerRateList.FirstOrDefault(p => p.CustomerId == data.stringCustomerIds[1]);
            CustomerRateEntity CustomerRateC = data.customerRateList.FirstOrDefault(p => p.CustomerId == data.stringCustomerIds[2]);
            var strSql = new StringBuilder();
            var parameter = new List<DbParameter>();
            // The CTE adds three computed price columns to every Product_Diamond row. The rates
            // are computed in C# and concatenated into the CASE text as numeric literals, one per
            // band; GetDiamondRate is called with each band's lower bound (0.1 for the first band)
            // to pick that band's field.
            strSql.Append(" with tempProductDiamond as ( ");
            strSql.Append(" select Case ");
            // CASE tests run in order and stop at the first true one, so carat<0.3 is reached only
            // when carat is at least 0.2, matching GetDiamondRate's bands.
            strSql.Append(" when carat<0.2 then price*" + GetDiamondRate(0.1M, CustomerRateA));
            strSql.Append(" when carat<0.3 then price*" + GetDiamondRate(0.2M, CustomerRateA));
            strSql.Append(" when carat<0.4 then price*" + GetDiamondRate(0.3M, CustomerRateA));
            strSql.Append(" when carat<0.5 then price*" + GetDiamondRate(0.4M, CustomerRateA));
            strSql.Append(" when carat<0.6 then price*" + GetDiamondRate(0.5M, CustomerRateA));
            strSql.Append(" when carat<0.7 then price*" + GetDiamondRate(0.6M, CustomerRateA));
            strSql.Append(" when carat<0.8 then price*" + GetDiamondRate(0.7M, CustomerRateA));
            strSql.Append(" when carat<0.9 then price*" + GetDiamondRate(0.8M, CustomerRateA));
            strSql.Append(" when carat<1.0 then price*" + GetDiamondRate(0.9M, CustomerRateA));
            strSql.Append(" when carat<1.1 then price*" + GetDiamondRate(1.0M, CustomerRateA));
            strSql.Append(" when carat<1.2 then price*" + GetDiamondRate(1.1M, CustomerRateA));
            strSql.Append(" when carat<1.3 then price*" + GetDiamondRate(1.2M, CustomerRateA));
            strSql.Append(" when carat<1.4 then price*" + GetDiamondRate(1.3M, CustomerRateA));
            strSql.Append(" when carat<1.5 then price*" + GetDiamondRate(1.4M, CustomerRateA));
            strSql.Append(" when carat<2.0 then price*" + GetDiamondRate(1.5M, CustomerRateA));
            strSql.Append(" when carat<2.5 then price*" + GetDiamondRate(2.0M, CustomerRateA));
            strSql.Append(" when carat<3.0 then price*" + GetDiamondRate(2.5M, CustomerRateA));
            strSql.Append(" when carat<4.0 then price*" + GetDiamondRate(3.0M, CustomerRateA));
            strSql.Append(" when carat<5.0 then price*" + GetDiamondRate(4.0M, CustomerRateA));
            strSql.Append(" when carat<10.0 then price*" + GetDiamondRate(5.0M, CustomerRateA));
            strSql.Append(" when carat<100.0 then price*" + GetDiamondRate(10.0M, CustomerRateA));
            // Rows with a carat of 100 or more, or a null carat, fall to ELSE and keep the stored
            // price without any rate.
            strSql.Append(" else price end as PriceA ");
            strSql.Append(" ,Case ");
            // PriceB multiplies the A and B rates of the same band, so B's rate applies on top of
            // A's.
            strSql.Append(" when carat<0.2 then price*" + GetDiamondRate(0.1M, CustomerRateA) + "*" + GetDiamondRate(0.1M, CustomerRateB));
            strSql.Append(" when carat<0.3 then price*" + GetDiamondRate(0.2M, CustomerRateA) + "*" + GetDiamondRate(0.2M, CustomerRateB));
            strSql.Append(" when carat<0.4 then price*" + GetDiamondRate(0.3M, CustomerRateA) + "*" + GetDiamondRate(0.3M, CustomerRateB));
            strSql.Append(" when carat<0.5 then price*" + GetDiamondRate(0.4M, CustomerRateA) + "*" + GetDiamondRate(0.4M, CustomerRateB));
            strSql.Append(" when carat<0.6 then price*" + GetDiamondRate(0.5M, CustomerRateA) + "*" + GetDiamondRate(0.5M, CustomerRateB));
            strSql.Append(" when carat<0.7 then price*" + GetDiamondRate(0.6M, CustomerRateA) + "*" + GetDiamondRate(0.6M, CustomerRateB));
            strSql.Append(" when carat<0.8 then price*" + GetDiamondRate(0.7M, CustomerRateA) + "*" + GetDiamondRate(0.7M, CustomerRateB));
            strSql.Append(" when carat<0.9 then price*" + GetDiamondRate(0.8M, CustomerRateA) + "*" + GetDiamondRate(0.8M, CustomerRateB));
            strSql.Append(" when carat<1.0 then price*" + GetDiamondRate(0.9M, CustomerRateA) + "*" + GetDiamondRate(0.9M, CustomerRateB));
            strSql.Append(" when carat<1.1 then price*" + GetDiamondRate(1.0M, CustomerRateA) + "*" + GetDiamondRate(1.0M, CustomerRateB));
            strSql.Append(" when carat<1.2 then price*" + GetDiamondRate(1.1M, CustomerRateA) + "*" + GetDiamondRate(1.1M, CustomerRateB));
            strSql.Append(" when carat<1.3 then price*" + GetDiamondRate(1.2M, CustomerRateA) + "*" + GetDiamondRate(1.2M, CustomerRateB));
            strSql.Append(" when carat<1.4 then price*" + GetDiamondRate(1.3M, CustomerRateA) + "*" + GetDiamondRate(1.3M, CustomerRateB));
            strSql.Append(" when carat<1.5 then price*" + GetDiamondRate(1.4M, CustomerRateA) + "*" + GetDiamondRate(1.4M, CustomerRateB));
            strSql.Append(" when carat<2.0 then price*" + GetDiamondRate(1.5M, CustomerRateA) + "*" + GetDiamondRate(1.5M, CustomerRateB));
            strSql.Append(" when carat<2.5 then price*" + GetDiamondRate(2.0M, CustomerRateA) + "*" + GetDiamondRate(2.0M, CustomerRateB));
            strSql.Append(" when carat<3.0 then price*" + GetDiamondRate(2.5M, CustomerRateA) + "*" + GetDiamondRate(2.5M, CustomerRateB));
            strSql.Append(" when carat<4.0 then price*" + GetDiamondRate(3.0M, CustomerRateA) + "*" + GetDiamondRate(3.0M, CustomerRateB));
            strSql.Append(" when carat<5.0 then price*" + GetDiamondRate(4.0M, CustomerRateA) + "*" + GetDiamondRate(4.0M, CustomerRateB));
            strSql.Append(" when carat<10.0 then price*" + GetDiamondRate(5.0M, CustomerRateA) + "*" + GetDiamondRate(5.0M, CustomerRateB));
            strSql.Append(" when carat<100.0 then price*" + GetDiamondRate(10.0M, CustomerRateA) + "*" + GetDiamondRate(10.0M, CustomerRateB));
            strSql.Append(" else price end as PriceB ");
            strSql.Append(" ,Case ");
            // PriceC chains all three rates. Example: price 1000 in the 0.3–0.4 band with rates
            // 1.2, 1.1 and 1.05 gives PriceA 1200, PriceB 1320 and PriceC 1386. The price range
            // filter below uses PriceC.
            strSql.Append(" when carat<0.2 then price*" + GetDiamondRate(0.1M, CustomerRateA) + "*" + GetDiamondRate(0.1M, CustomerRateB) + "*" + GetDiamondRate(0.1M, CustomerRateC) + " ");
            strSql.Append(" when carat<0.3 then price*" + GetDiamondRate(0.2M, CustomerRateA) + "*" + GetDiamondRate(0.2M, CustomerRateB) + "*" + GetDiamondRate(0.2M, CustomerRateC) + " ");
            strSql.Append(" when carat<0.4 then price*" + GetDiamondRate(0.3M, CustomerRateA) + "*" + GetDiamondRate(0.3M, CustomerRateB) + "*" + GetDiamondRate(0.3M, CustomerRateC) + " ");
            strSql.Append(" when carat<0.5 then price*" + GetDiamondRate(0.4M, CustomerRateA) + "*" + GetDiamondRate(0.4M, CustomerRateB) + "*" + GetDiamondRate(0.4M, CustomerRateC) + " ");
            strSql.Append(" when carat<0.6 then price*" + GetDiamondRate(0.5M, CustomerRateA) + "*" + GetDiamondRate(0.5M, CustomerRateB) + "*" + GetDiamondRate(0.5M, CustomerRateC) + " ");
            strSql.Append(" when carat<0.7 then price*" + GetDiamondRate(0.6M, CustomerRateA) + "*" + GetDiamondRate(0.6M, CustomerRateB) + "*" + GetDiamondRate(0.6M, CustomerRateC) + " ");
            strSql.Append(" when carat<0.8 then price*" + GetDiamondRate(0.7M, CustomerRateA) + "*" + GetDiamondRate(0.7M, CustomerRateB) + "*" + GetDiamondRate(0.7M, CustomerRateC) + " ");
            strSql.Append(" when carat<0.9 then price*" + GetDiamondRate(0.8M, CustomerRateA) + "*" + GetDiamondRate(0.8M, CustomerRateB) + "*" + GetDiamondRate(0.8M, CustomerRateC) + " ");
            strSql.Append(" when carat<1.0 then price*" + GetDiamondRate(0.9M, CustomerRateA) + "*" + GetDiamondRate(0.9M, CustomerRateB) + "*" + GetDiamondRate(0.9M, CustomerRateC) + " ");
            strSql.Append(" when carat<1.1 then price*" + GetDiamondRate(1.0M, CustomerRateA) + "*" + GetDiamondRate(1.0M, CustomerRateB) + "*" + GetDiamondRate(1.0M, CustomerRateC) + " ");
            strSql.Append(" when carat<1.2 then price*" + GetDiamondRate(1.1M, CustomerRateA) + "*" + GetDiamondRate(1.1M, CustomerRateB) + "*" + GetDiamondRate(1.1M, CustomerRateC) + " ");
            strSql.Append(" when carat<1.3 then price*" + GetDiamondRate(1.2M, CustomerRateA) + "*" + GetDiamondRate(1.2M, CustomerRateB) + "*" + GetDiamondRate(1.2M, CustomerRateC) + " ");
            strSql.Append(" when carat<1.4 then price*" + GetDiamondRate(1.3M, CustomerRateA) + "*" + GetDiamondRate(1.3M, CustomerRateB) + "*" + GetDiamondRate(1.3M, CustomerRateC) + " ");
            strSql.Append(" when carat<1.5 then price*" + GetDiamondRate(1.4M, CustomerRateA) + "*" + GetDiamondRate(1.4M, CustomerRateB) + "*" + GetDiamondRate(1.4M, CustomerRateC) + " ");
            strSql.Append(" when carat<2.0 then price*" + GetDiamondRate(1.5M, CustomerRateA) + "*" + GetDiamondRate(1.5M, CustomerRateB) + "*" + GetDiamondRate(1.5M, CustomerRateC) + " ");
            strSql.Append(" when carat<2.5 then price*" + GetDiamondRate(2.0M, CustomerRateA) + "*" + GetDiamondRate(2.0M, CustomerRateB) + "*" + GetDiamondRate(2.0M, CustomerRateC) + " ");
            strSql.Append(" when carat<3.0 then price*" + GetDiamondRate(2.5M, CustomerRateA) + "*" + GetDiamondRate(2.5M, CustomerRateB) + "*" + GetDiamondRate(2.5M, CustomerRateC) + " ");
            strSql.Append(" when carat<4.0 then price*" + GetDiamondRate(3.0M, CustomerRateA) + "*" + GetDiamondRate(3.0M, CustomerRateB) + "*" + GetDiamondRate(3.0M, CustomerRateC) + " ");
            strSql.Append(" when carat<5.0 then price*" + GetDiamondRate(4.0M, CustomerRateA) + "*" + GetDiamondRate(4.0M, CustomerRateB) + "*" + GetDiamondRate(4.0M, CustomerRateC) + " ");
            strSql.Append(" when carat<10.0 then price*" + GetDiamondRate(5.0M, CustomerRateA) + "*" + GetDiamondRate(5.0M, CustomerRateB) + "*" + GetDiamondRate(5.0M, CustomerRateC) + " ");
            strSql.Append(" when carat<100.0 then price*" + GetDiamondRate(10.0M, CustomerRateA) + "*" + GetDiamondRate(10.0M, CustomerRateB) + "*" + GetDiamondRate(10.0M, CustomerRateC) + " ");
            strSql.Append(" else price end as PriceC ");
            // All original columns follow the three computed ones, so the outer query can filter
            // on both.
            strSql.Append(" ,Product_Diamond.* ");
            strSql.Append(" from Product_Diamond) ");
            // The CTE text and the outer SELECT are kept as two strings in a list; the list
            // overload of FindList receives them together with the single shared parameter list.
            var queryAppSql = new List<string>();
            queryAppSql.Add(strSql.ToString());

            // strSql is replaced for the outer query while parameter keeps growing, so later @pN
            // names continue from whatever was already added.
            strSql = new StringBuilder();
            strSql.Append(" select * from tempProductDiamond ");
            strSql.Append(" where 1=1 and Status = 1 ");//取上架钻石

            // A DiamondId narrows the search to one row by exact match.
            if (!string.IsNullOrWhiteSpace(data.DiamondId))
            {
                strSql.Append(" AND DiamondId=@DiamondId ");
                parameter.Add(DbParameters.CreateDbParameter("@DiamondId", data.DiamondId));
            }
            // With no brand entries the method returns null rather than an empty list, and no
            // query is run; callers must handle null.
            if (data.brandFactoryProductDiamondList == null || data.brandFactoryProductDiamondList.Count() == 0)
            {
                return null;
            }
            else
            {
                List<string> arrList = new List<string>();
                //品牌与工厂的可选值取交集："[]" 为不限；两边都限定而无交集时记为 "[null]"，一个都不取
                foreach (var productBrandDiamondBaseEntity in data.brandFactoryProductDiamondList)
                {
                    foreach (var factoryProductDiamondEntity in data.factoryProductDiamondList)
                    {
                        if (productBrandDiamondBaseEntity.FactoryId == factoryProductDiamondEntity.FactoryId)
                        {
                            // Equal strings need no work. Otherwise the brand value is stripped of
                            // brackets and quotes and split on commas: ["A","B"] becomes A and B.
                            if (productBrandDiamondBaseEntity.Spot != factoryProductDiamondEntity.Spot)
                            {
                                arrList = productBrandDiamondBaseEntity.Spot.Replace("[", "").Replace("]", "").Replace("\"", "").Split(',').ToList();
                                // A factory value of "[]" leaves the brand value untouched.
                                if (factoryProductDiamondEntity.Spot != "[]")
                                {
                                    List<string> commonValues = new List<string>();
                                    foreach (var itemBrand in arrList)
                                    {
                                        // The factory text has its brackets turned into commas and
                                        // its quotes removed, so ["A","C"] becomes ",A,C,";
                                        // searching for ",A," matches whole values only, so A does
                                        // not match AB.
                                        if (factoryProductDiamondEntity.Spot.Replace("[", ",").Replace("]", ",").Replace("\"", "").Contains("," + itemBrand + ","))
                                        {
                                            commonValues.Add(itemBrand);
                                        }
                                    }
                                    // A brand value of "[]" takes the factory's list as it is;
                                    // otherwise the shared values are stored as JSON, or "[null]"
                                    // when none are shared. Example: brand ["A","B"] with factory
                                    // ["B","C"] stores ["B"]; brand ["A"] with factory ["C"]
                                    // stores [null].
                                    productBrandDiamondBaseEntity.Spot = productBrandDiamondBaseEntity.Spot == "[]" ? factoryProductDiamondEntity.Spot : commonValues.Count > 0 ? commonValues.ToJson() : "[null]";
                                }
                            }
                            // Label, and after it Color, Clarity, Cut, Polish, Symmetry,
                            // Fluorescence and Shape, repeat the same intersection steps as Spot
                            // on their own field.
                            if (productBrandDiamondBaseEntity.Label != factoryProductDiamondEntity.Label)
                            {
                                arrList = productBrandDiamondBaseEntity.Label.Replace("[", "").Replace("]", "").Replace("\"", "").Split(',').ToList();
                                if (factoryProductDiamondEntity.Label != "[]")
                                {
                                    List<string> commonValues = new List<string>();
                                    foreach (var itemBrand in arrList)
                                    {
                                        if (factoryProductDiamondEntity.Label.Replace("[", ",").Replace("]", ",").Replace("\"", "").Contains("," + itemBrand + ","))
                                        {
                                            commonValues.Add(itemBrand);
                                        }
                                    }
                                    productBrandDiamondBaseEntity.Label = productBrandDiamondBaseEntity.Label == "[]" ? factoryProductDiamondEntity.Label : commonValues.Count > 0 ? commonValues.ToJson() : "[null]";
                                }
                            }
                            if (productBrandDiamondBaseEntity.Color != factoryProductDiamondEntity.Color)
                            {
                                arrList = productBrandDiamondBaseEntity.Color.Replace("[", "").Replace("]", "").Replace("\"", "").Split(',').ToList();
                                if (factoryProductDiamondEntity.Color != "[]")
                                {
                                    List<string> commonValues = new List<string>();
                                    foreach (var itemBrand in arrList)
                                    {
                                        if (factoryProductDiamondEntity.Color.Replace("[", ",").Replace("]", ",").Replace("\"", "").Contains("," + itemBrand + ","))
                                        {
                                            commonValues.Add(itemBrand);
                                        }
                                    }
                                    productBrandDiamondBaseEntity.Color = productBrandDiamondBaseEntity.Color == "[]" ? factoryProductDiamondEntity.Color : commonValues.Count > 0 ? commonValues.ToJson() : "[null]";
                                }
                            }
                            if (productBrandDiamondBaseEntity.Clarity != factoryProductDiamondEntity.Clarity)
                            {
                                arrList = productBrandDiamondBaseEntity.Clarity.Replace("[", "").Replace("]", "").Replace("\"", "").Split(',').ToList();
                                if (factoryProductDiamondEntity.Clarity != "[]")
                                {
                                    List<string> commonValues = new List<string>();
                                    foreach (var itemBrand in arrList)
                                    {
                                        if (factoryProductDiamondEntity.Clarity.Replace("[", ",").Replace("]", ",").Replace("\"", "").Contains("," + itemBrand + ","))
                                        {
                                            commonValues.Add(itemBrand);
                                        }
                                    }
                                    productBrandDiamondBaseEntity.Clarity = productBrandDiamondBaseEntity.Clarity == "[]" ? factoryProductDiamondEntity.Clarity : commonValues.Count > 0 ? commonValues.ToJson() : "[null]";
                                }
                            }
                            if (productBrandDiamondBaseEntity.Cut != factoryProductDiamondEntity.Cut)
                            {
                                arrList = productBrandDiamondBaseEntity.Cut.Replace("[", "").Replace("]", "").Replace("\"", "").Split(',').ToList();
                                if (factoryProductDiamondEntity.Cut != "[]")
                                {
                                    List<string> commonValues = new List<string>();
                                    foreach (var itemBrand in arrList)
                                    {
                                        if (factoryProductDiamondEntity.Cut.Replace("[", ",").Replace("]", ",").Replace("\"", "").Contains("," + itemBrand + ","))
                                        {
                                            commonValues.Add(itemBrand);
                                        }
                                    }
                                    productBrandDiamondBaseEntity.Cut = productBrandDiamondBaseEntity.Cut == "[]" ? factoryProductDiamondEntity.Cut : commonValues.Count > 0 ? commonValues.ToJson() : "[null]";
                                }
                            }
                            if (productBrandDiamondBaseEntity.Polish != factoryProductDiamondEntity.Polish)
                            {
                                arrList = productBrandDiamondBaseEntity.Polish.Replace("[", "").Replace("]", "").Replace("\"", "").Split(',').ToList();
                                if (factoryProductDiamondEntity.Polish != "[]")
                                {
                                    List<string> commonValues = new List<string>();
                                    foreach (var itemBrand in arrList)
                                    {
                                        if (factoryProductDiamondEntity.Polish.Replace("[", ",").Replace("]", ",").Replace("\"", "").Contains("," + itemBrand + ","))
                                        {
                                            commonValues.Add(itemBrand);
                                        }
                                    }
                                    productBrandDiamondBaseEntity.Polish = productBrandDiamondBaseEntity.Polish == "[]" ? factoryProductDiamondEntity.Polish : commonValues.Count > 0 ? commonValues.ToJson() : "[null]";
                                }
                            }
                            if (productBrandDiamondBaseEntity.Symmetry != factoryProductDiamondEntity.Symmetry)
                            {
                                arrList = productBrandDiamondBaseEntity.Symmetry.Replace("[", "").Replace("]", "").Replace("\"", "").Split(',').ToList();
                                if (factoryProductDiamondEntity.Symmetry != "[]")
                                {
                                    List<string> commonValues = new List<string>();
                                    foreach (var itemBrand in arrList)
                                    {
                                        if (factoryProductDiamondEntity.Symmetry.Replace("[", ",").Replace("]", ",").Replace("\"", "").Contains("," + itemBrand + ","))
                                        {
                                            commonValues.Add(itemBrand);
                                        }
                                    }
                                    productBrandDiamondBaseEntity.Symmetry = productBrandDiamondBaseEntity.Symmetry == "[]" ? factoryProductDiamondEntity.Symmetry : commonValues.Count > 0 ? commonValues.ToJson() : "[null]";
                                }
                            }
                            if (productBrandDiamondBaseEntity.Fluorescence != factoryProductDiamondEntity.Fluorescence)
                            {
                                arrList = productBrandDiamondBaseEntity.Fluorescence.Replace("[", "").Replace("]", "").Replace("\"", "").Split(',').ToList();
                                if (factoryProductDiamondEntity.Fluorescence != "[]")
                                {
                                    List<string> commonValues = new List<string>();
                                    foreach (var itemBrand in arrList)
                                    {
                                        if (factoryProductDiamondEntity.Fluorescence.Replace("[", ",").Replace("]", ",").Replace("\"", "").Contains("," + itemBrand + ","))
                                        {
                                            commonValues.Add(itemBrand);
                                        }
                                    }
                                    productBrandDiamondBaseEntity.Fluorescence = productBrandDiamondBaseEntity.Fluorescence == "[]" ? factoryProductDiamondEntity.Fluorescence : commonValues.Count > 0 ? commonValues.ToJson() : "[null]";
                                }
                            }
                            // Shape is the last of the nine narrowed fields; after the loop each
                            // brand entry holds the lists the WHERE groups below are built from.
                            if (productBrandDiamondBaseEntity.Shape != factoryProductDiamondEntity.Shape)
                            {
                                arrList = productBrandDiamondBaseEntity.Shape.Replace("[", "").Replace("]", "").Replace("\"", "").Split(',').ToList();
                                if (factoryProductDiamondEntity.Shape != "[]")
                                {
                                    List<string> commonValues = new List<string>();
                                    foreach (var itemBrand in arrList)
                                    {
                                        if (factoryProductDiamondEntity.Shape.Replace("[", ",").Replace("]", ",").Replace("\"", "").Contains("," + itemBrand + ","))
                                        {
                                            commonValues.Add(itemBrand);
                                        }
                                    }
                                    productBrandDiamondBaseEntity.Shape = productBrandDiamondBaseEntity.Shape == "[]" ? factoryProductDiamondEntity.Shape : commonValues.Count > 0 ? commonValues.ToJson() : "[null]";
                                }
                            }
                        }
                    }
                }

                // Each brand entry becomes one parenthesised group of AND conditions, and the
                // groups are joined with OR, so a row qualifies if it fits any single entry's
                // factory, allowed values and carat range.
                if (data.brandFactoryProductDiamondList != null && data.brandFactoryProductDiamondList.Count() > 0)
                {
                    var strWhere = " and (";
                    foreach (var item in data.brandFactoryProductDiamondList)
                    {
                        // FactoryId is bound through AddInParameters with a one-element array so
                        // it receives an @pN name like the list values.
                        strWhere += string.Format(" ( FactoryId={0} ", AddInParameters(new[] { item.FactoryId }, parameter));
                        // A "[]" field adds no condition, letting every value of that column
                        // through for this entry.
                        if (item.Spot != "[]")
                        {
                            strWhere += string.Format(" And Spot in {0} ", AddJsonInParameters(item.Spot, parameter));
                        }
                        if (item.Label != "[]")
                        {
                            strWhere += string.Format(" And Label in {0} ", AddJsonInParameters(item.Label, parameter));
                        }
                        if (item.Color != "[]")
                        {
                            strWhere += string.Format(" And Color in {0} ", AddJsonInParameters(item.Color, parameter));
                        }
                        if (item.Clarity != "[]")
                        {
                            strWhere += string.Format(" And Clarity in {0} ", AddJsonInParameters(item.Clarity, parameter));
                        }
                        if (item.Cut != "[]")
                        {
                            strWhere += string.Format(" And Cut in {0} ", AddJsonInParameters(item.Cut, parameter));
                        }
                        if (item.Polish != "[]")
                        {
                            strWhere += string.Format(" And Polish in {0} ", AddJsonInParameters(item.Polish, parameter));
                        }
                        if (item.Symmetry != "[]")
                        {
                            strWhere += string.Format(" And Symmetry in {0} ", AddJsonInParameters(item.Symmetry, parameter));
                        }
                        if (item.Fluorescence != "[]")
                        {
                            strWhere += string.Format(" And Fluorescence in {0} ", AddJsonInParameters(item.Fluorescence, parameter));
                        }
                        if (item.Shape != "[]")
                        {
                            strWhere += string.Format(" And Shape in {0} ", AddJsonInParameters(item.Shape, parameter));
                        }
                        // Both carat bounds of the entry are always added, written into the text
                        // as numbers rather than parameters.
                        strWhere += string.Format(" And Carat>={0} ", item.CaratStart);
                        strWhere += string.Format(" And Carat<={0} ", item.CaratEnd);
                        // Every group ends with " ) Or ", and the last one is trimmed below.
                        strWhere += " ) Or ";
                    }
                    // After at least one group the text is well over 10 characters. Dropping the
                    // last 4 characters removes " Or " and keeps the group's closing bracket; ") "
                    // then closes the outer bracket. Example with one entry and no earlier
                    // parameters: " and ( ( FactoryId=@p0 And Carat>=0.5 And Carat<=1 ) ) ".
                    if (strWhere.Length > 10)
                    {
                        strWhere = strWhere.Substring(0, strWhere.Length - 4);
                        strWhere += ") ";
                        strSql.Append(strWhere);
                    }
                }
                else
                {
                    strSql.Append(" and 1=2 ");
                }
            }

            // These client filters are ANDed after the group condition, so they can only narrow
            // it; a FactoryId outside every group yields no rows.
            if (!string.IsNullOrWhiteSpace(data.FactoryId))
            {
                strSql.Append(" AND FactoryId=@FactoryId ");
                parameter.Add(DbParameters.CreateDbParameter("@FactoryId", data.FactoryId));
            }

            if (!string.IsNullOrWhiteSpace(data.Certificate))
            {
                strSql.Append(" AND Certificate=@Certificate ");
                parameter.Add(DbParameters.CreateDbParameter("@Certificate", data.Certificate));
            }

            // The search value is wrapped in % and tested with LIKE against six text columns
            // through one parameter.
            if (!string.IsNullOrWhiteSpace(data.SearchString))
            {
                strSql.Append(" AND ( Certificate like @SearchString or Location like @SearchString or Cream like @SearchString or Coffee like @SearchString or Green like @SearchString or BlackSpot like @SearchString ) ");
                parameter.Add(DbParameters.CreateDbParameter("@SearchString", "%" + data.SearchString + "%"));
            }
            // Spot is an exact match when given; the list filters below bind each value as an @pN
            // parameter and apply only when non-empty.
            if (data.Spot != null)
            {
                strSql.Append(" AND Spot=@Spot ");
                parameter.Add(DbParameters.CreateDbParameter("@Spot", data.Spot));
            }
            if (data.Labels != null && data.Labels.Count > 0)
            {
                strSql.Append(" and Label in (" + AddInParameters(data.Labels, parameter) + ") ");
            }
            if (data.Colors != null && data.Colors.Count > 0)
            {
                strSql.Append(" and Color in (" + AddInParameters(data.Colors, parameter) + ") ");
            }
            if (data.Claritys != null && data.Claritys.Count > 0)
            {
                strSql.Append(" and Clarity in (" + AddInParameters(data.Claritys, parameter) + ") ");
            }
            if (data.Cuts != null && data.Cuts.Count > 0)
            {
                strSql.Append(" and Cut in (" + AddInParameters(data.Cuts, parameter) + ") ");
            }
            if (data.Polishs != null && data.Polishs.Count > 0)
            {
                strSql.Append(" and Polish in (" + AddInParameters(data.Polishs, parameter) + ") ");
            }
            if (data.Symmetrys != null && data.Symmetrys.Count > 0)
            {
                strSql.Append(" and Symmetry in (" + AddInParameters(data.Symmetrys, parameter) + ") ");
            }
            // Fluorescence here is a single value matched exactly, not a list as in the factory
            // search.
            if (!string.IsNullOrWhiteSpace(data.Fluorescence))
            {
                strSql.Append(" and Fluorescence=@Fluorescence ");
                parameter.Add(DbParameters.CreateDbParameter("@Fluorescence", data.Fluorescence));
            }
            if (data.Shapes != null && data.Shapes.Count > 0)
            {
                strSql.Append(" and Shape in (" + AddInParameters(data.Shapes, parameter) + ") ");
            }

            // Carat bounds follow the factory search rules: lower bound at 0 or above, upper bound
            // only when positive and not below the start, both rounded to 3 places.
            if (data.CaratStart >= 0)
            {
                strSql.Append(" AND Carat>=@CaratStart ");
                parameter.Add(DbParameters.CreateDbParameter("@CaratStart", Math.Round(data.CaratStart, 3)));
            }
            if (data.CaratEnd > 0 && data.CaratEnd >= data.CaratStart)
            {
                strSql.Append(" AND Carat<=@CaratEnd ");
                parameter.Add(DbParameters.CreateDbParameter("@CaratEnd", Math.Round(data.CaratEnd, 3)));
            }
            // Price bounds test PriceC, the price after all three customer rates, rounded to 4
            // places; a negative PriceStart drops the lower bound.
            if (data.PriceStart >= 0)
            {
                strSql.Append(" AND PriceC>=@PriceStart ");
                parameter.Add(DbParameters.CreateDbParameter("@PriceStart", Math.Round(data.PriceStart, 4)));
            }
            if (data.PriceEnd > 0 && data.PriceEnd >= data.PriceStart)
            {
                strSql.Append(" AND PriceC<=@PriceEnd ");
                parameter.Add(DbParameters.CreateDbParameter("@PriceEnd", Math.Round(data.PriceEnd, 4)));
            }
            queryAppSql.Add(strSql.ToString());

            // Runs the CTE and the outer query through a FlyDiamondEntity repository, with every
            // parameter collected from both the group conditions and the client filters.
            return new RepositoryFactory<FlyDiamondEntity>().BaseRepository().FindList(queryAppSql, parameter.ToArray(), pagination);
        }
        #endregion
    }
}
