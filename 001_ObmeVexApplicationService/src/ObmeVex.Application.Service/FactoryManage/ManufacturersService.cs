/*
 * Manages manufacturer records and reports on the products linked to them. Manufacturer reads go
 * through the generic repository with expression filters. Saving and removing also change the
 * contact users linked by FactoryId, using a transaction with rollback or, on create, a
 * compensating delete. The product reports build raw SQL around a common table expression named
 * temProduct, bind text filters as DbParameters and pass numeric filters through SqlNumber.
 * GetStaGoods groups in SQL and pages in memory, while GetExamineGoods counts and pages in the
 * database and then loads tags for each row; the three GetExamine lookups list the gold types,
 * categories and factories found in the same base product set.
 */
using ObmeVex.Application.Code;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Data.Common;
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Application.IService.FactoryManage;
using ObmeVex.Util.Extension;
using Newtonsoft.Json.Linq;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.IService.SystemManage;
using ObmeVex.Application.Service.SystemManage;
using ObmeVex.Application.WCF.Entity;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Text;


namespace ObmeVex.Application.Service.FactoryManage
{
    /// <summary>
    /// 描 述：工厂服务类
    /// </summary>
    public class ManufacturersService : RepositoryFactory<ManufacturersEntity>, IManufacturersService
    {
        #region 属性赋值

        /// <summary>
        /// Each service instance creates its own code rule service, which SaveForm uses to generate
        /// the code of a new factory.
        /// </summary>
        private ICodeRuleService coderuleService = new CodeRuleService();

        #endregion
        #region 获取数据
        /// <summary>
        /// 获取厂商分页数据
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ManufacturersEntity> GetPageList(Pagination pagination, string queryJson = "")
        {
            // Starts from an always-true predicate so each filter below can be ANDed onto it; only
            // rows whose DeleteMark equals 0 are kept before any query filter applies.
            var expression = LinqExtensions.True<ManufacturersEntity>();
            expression = expression.And(t => t.DeleteMark == 0);
            // An empty string skips every JSON filter; otherwise the keyword, CustTypeId and
            // CustIndustryId keys each add a condition only when present and non-empty, and all
            // added conditions combine with AND.
            if (queryJson != string.Empty)
            {
                var queryParam = queryJson.ToJObject();
                // 关键词查询
                if (!queryParam["keyword"].IsEmpty())
                {
                    string keyword = queryParam["keyword"].ToString();
                    // One keyword matches when it occurs anywhere in any of five text fields, so
                    // "Li" finds a manufacturer whose FullName or Contact contains it.
                    expression = expression.And(t => t.FullName.Contains(keyword) || t.Contact.Contains(keyword) || t.ShortName.Contains(keyword) || t.Mobile.Contains(keyword) || t.TraceUserName.Contains(keyword));
                }
                if (!queryParam["CustTypeId"].IsEmpty())
                {
                    string CustTypeId = queryParam["CustTypeId"].ToString();
                    // Type and industry filters are exact equality matches, unlike the keyword's
                    // substring match.
                    expression = expression.And(t => t.CustTypeId == CustTypeId);
                }

                if (!queryParam["CustIndustryId"].IsEmpty())
                {
                    string CustIndustryId = queryParam["CustIndustryId"].ToString();
                    expression = expression.And(t => t.CustIndustryId == CustIndustryId);
                }

            }
            // The combined predicate and the pagination object are passed together to the
            // repository's paged FindList.
            return this.BaseRepository().FindList(expression, pagination);
        }
        /// <summary>
        /// 获取厂商列表数据
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ManufacturersEntity> GetList(string queryJson)
        {
            // Returns every manufacturer with DeleteMark 0 and EnabledMark 1, unpaged, as a
            // materialized list.
            return BaseRepository().IQueryable(p => p.DeleteMark == 0 && p.EnabledMark == 1).ToList();
        }
        /// <summary>
        /// 获取厂商实体
        /// </summary>
        /// <returns></returns>
        public ManufacturersEntity GetEntity(string keyValue)
        {
            // Reads one manufacturer by primary key through the repository's own read, outside any
            // transaction.
            return BaseRepository().FindEntity(keyValue);
        }
        #endregion

        #region 提交数据
        /// <summary>
        /// 删除工厂信息
        /// </summary>
        /// <param name="keyValue"></param>
        public void RemoveForm(string keyValue)
        {
            // Soft-deletes the factory and all its contact users in one transaction, so both sets
            // of changes commit together or neither does.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                // The factory row is read through GetEntity, and its changed copy is then written
                // back through the transaction.
                var TempEntity = GetEntity(keyValue);
                // 让工厂删除
                TempEntity.DeleteMark = 1;
                TempEntity.EnabledMark = 0;
                // Modify receives the factory's own key before the update, just as each contact
                // below receives its UserContactId.
                TempEntity.Modify(keyValue);
                db.Update(TempEntity);
                // 让用户删除
                List<UserContactEntity> TempUserList = db.IQueryable<UserContactEntity>(p => p.FactoryId == keyValue).ToList();
                // Contacts are matched by FactoryId; when there are none, only the factory row
                // changes.
                if (TempUserList.Count > 0)
                {
                    List<UserContactEntity> UpdateUserList = new List<UserContactEntity>();
                    foreach (var item in TempUserList)
                    {
                        item.DeleteMark = 1;
                        item.EnabledMark = 0;
                        item.Modify(item.UserContactId);
                        UpdateUserList.Add(item);
                    }
                    // All flagged contacts are written in one batch update inside the same
                    // transaction.
                    db.Update(UpdateUserList);
                }
                // Commit comes last; any exception before it rolls back both updates and is
                // rethrown to the caller.
                db.Commit();
            }
            catch (Exception)
            {
                db.Rollback();
                throw;
            }
        }
        /// <summary>
        /// 保存工厂表单（新增、修改）
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <param name="entity">厂商实体</param>
        /// <returns></returns>
        public void SaveForm(string keyValue, ManufacturersEntity entity)
        {
            // A non-empty key means edit, and the posted entity is written to the row with that
            // key; an empty or null key creates a new factory along with its system contact.
            if (!string.IsNullOrEmpty(keyValue))
            {
                entity.Modify(keyValue);
                this.BaseRepository().Update(entity);
            }
            else
            {   //添加厂商表信息
                // A new factory gets a generated code, sort order 99, and starts enabled and not
                // deleted.
                entity.Create();
                //添加后台厂商编码
                entity.EnCode = coderuleService.SetBillCode(entity.CreateUserId, SystemInfo.CurrentModuleId);
                entity.SortCode = 99;
                entity.DeleteMark = 0;
                entity.EnabledMark = 1;
                // This insert runs outside the transaction opened below, so it stands on its own
                // before the contact is written.
                this.BaseRepository().Insert(entity);
                //添加厂商联系人表
                IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
                try
                {
                    // Builds the factory's system contact: its user name is "sys" followed by the
                    // factory code, so a code F0001 gives sysF0001, and SysMark 1 marks it as the
                    // system account.
                    UserContactEntity TempEntity = new UserContactEntity();
                    TempEntity.Create();
                    TempEntity.SortCode = 99;
                    // Each contact gets its own secret key, which is then used as the DES key for
                    // its password.
                    TempEntity.Secretkey = CommonHelper.CreateNo();
                    TempEntity.UserName = "sys" + entity.EnCode;
                    TempEntity.FactoryId = entity.FactoryId;
                    TempEntity.SysMark = 1;
                    TempEntity.Contact = "系统管理员";
                    TempEntity.Mobile = entity.Mobile;
                    // The starting password is the configured DefaultPassword value; the next line
                    // replaces it with its encrypted form before the insert.
                    TempEntity.UserPassword = Config.GetValue("DefaultPassword");
                    //加密后的密码
                    TempEntity.UserPassword = DESEncrypt.Encrypt(TempEntity.UserPassword, TempEntity.Secretkey);
                    db.Insert(TempEntity);
                    db.Commit();
                }
                catch (System.Exception)
                {
                    // If the contact insert fails, the transaction is rolled back and the factory
                    // inserted earlier is deleted by FactoryId to undo that separate insert; the
                    // exception is then rethrown.
                    db.Rollback();
                    this.BaseRepository().Delete(entity.FactoryId);
                    throw;
                }
            }
        }


        /// <summary>
        /// 启用或者禁用
        /// </summary>
        /// <param name="keyValue"></param>
        /// <param name="State"></param>
        public void UpdateState(string keyValue, int State)
        {
            // Builds a new entity carrying only the key set through Modify and the new
            // EnabledMark, and passes it to Update without first reading the stored row.
            var TempEntity = new ManufacturersEntity();
            TempEntity.Modify(keyValue);
            TempEntity.EnabledMark = State;
            this.BaseRepository().Update(TempEntity);
        }

        /// <summary>
        ///  具体开启或者关闭店铺
        /// </summary>
        /// <param name="keyValue"></param>
        /// <param name="State"></param>
        public void OpenOrCloseFactory(string keyValue, int State)
        {
            // Follows the same pattern as UpdateState, but the state goes to OpenMark, a flag
            // separate from EnabledMark.
            var TempEntity = new ManufacturersEntity();
            TempEntity.Modify(keyValue);
            TempEntity.OpenMark = State;
            this.BaseRepository().Update(TempEntity);
        }

        #endregion

        /// <summary>
        /// 转换为SQL数值，无法识别时为NULL
        /// </summary>
        private static string SqlNumber(string value)
        {
            // Parses with NumberStyles.Number and the invariant culture, so "3" returns "3" and "
            // 2.50 " returns "2.50"; text such as "abc" returns the SQL literal NULL, and a
            // comparison with NULL matches no rows.
            decimal number;
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number) ? number.ToString(CultureInfo.InvariantCulture) : "NULL";
        }

        /// <summary>
        /// 获取商品列表数据
        /// </summary>
        public IEnumerable<StaGoods> GetStaGoods(Pagination pagination, string queryJson)
        {
            // 默认查询一周数据
            string StartTime = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
            // Without time filters the window runs from the date seven days back to today, both
            // formatted as yyyy-MM-dd.
            string EndTime = DateTime.Now.ToString("yyyy-MM-dd");
            // queryJson is parsed directly; non-empty StartTime and EndTime values replace the
            // defaults unchanged.
            var TempValue = queryJson.ToJObject();
            // 如果有时间查询
            if (!TempValue["StartTime"].IsEmpty())
            {
                StartTime = TempValue["StartTime"].ToString();
            }
            if (!TempValue["EndTime"].IsEmpty())
            {
                EndTime = TempValue["EndTime"].ToString();
            }

            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // temProduct joins each product to its manufacturer, gold type, creating fast-login
            // user and category; the left joins keep products whose related rows are missing, with
            // null names.
            strSql.Append("With temProduct as");
            strSql.Append("(Select a.ProductId,a.DeleteMark,");
            strSql.Append(" b.FullName,");
            strSql.Append(" e.GoldTypeItemName,");
            strSql.Append("h.CategoryName,");
            strSql.Append(" a.Title,");
            strSql.Append(" a.GoodsNo,");
            strSql.Append(" a.DownDay,");
            strSql.Append(" CONCAT('https://img.example/', a.ImgUrl) as ImgUrl,");
            // Products with no matching fast-login user get a fixed fallback label in place of
            // null, so they still form their own group.
            strSql.Append(" case when  f.UserName is null then '其他' else  f.UserName end as UserName,   ");
            strSql.Append(" a.CreateDate as CreateDate, ");
            // Creation time is split into a day string and an hour number so the outer query can
            // count per day and per hour.
            strSql.Append("DATE_FORMAT(a.CreateDate, '%Y-%m-%d') as CreateDay, ");
            strSql.Append("HOUR(a.CreateDate) as CreateHour ");
            strSql.Append("From Product_ProductMain a ");
            strSql.Append("Left join Factory_Manufacturers b on a.FactoryId = b.FactoryId ");
            strSql.Append("Left join Product_GoldTypeItem e on   a.GoldTypeItemId = e.GoldTypeItemId ");
            strSql.Append("Left join Factory_UserFastLogin f on a.CreateUserId = f.UserContactId ");
            // 加上类型
            strSql.Append(" Left JOIN Product_Category h on   a.CategoryId = h.CategoryId ");
            strSql.Append("Where ");
            // Products whose creating user has the one excluded fast-login name are dropped, while
            // products with no user are kept; BETWEEN includes both ends of the date range.
            strSql.Append("(f.UserName is null or f.UserName != '测试员工') " +
               "and a.CreateDate between @StartTime and @EndTime)");
            // The bounds stretch the day strings to the first and last millisecond of the day, so
            // an EndTime of today includes everything created today.
            parameter.Add(DbParameters.CreateDbParameter("@StartTime", StartTime + " 00:00:00.000"));
            parameter.Add(DbParameters.CreateDbParameter("@EndTime", EndTime + " 23:59:59.999"));
            // ProductCount counts every product in the group, including deleted ones, while
            // ProductHasCount counts only those whose DeleteMark is null or 0; a group of 5
            // products with 2 marked deleted yields 5 and 3.
            strSql.Append(" Select FullName,GoldTypeItemName,CategoryName,UserName,CreateDay,CreateHour,count(ProductId) as ProductCount,COUNT(CASE WHEN DeleteMark IS NULL OR DeleteMark = 0 THEN ProductId END) AS ProductHasCount From temProduct where 1=1 ");

            // 如果查询条件:厂商名称
            if (!TempValue["FullName"].IsEmpty())
            {
                // Name filters are substring matches on the CTE's columns, with the value wrapped
                // in % and bound as a parameter.
                strSql.Append(" And FullName LIKE @FullName");
                parameter.Add(DbParameters.CreateDbParameter("@FullName", "%" + TempValue["FullName"].ToString() + "%"));
            }
            // 如果查询条件:材质
            if (!TempValue["GoldTypeItemName"].IsEmpty())
            {
                strSql.Append(" And GoldTypeItemName LIKE @GoldTypeItemName");
                parameter.Add(DbParameters.CreateDbParameter("@GoldTypeItemName", "%" + TempValue["GoldTypeItemName"].ToString() + "%"));
            }
            // 如果查询条件：员工账号
            if (!TempValue["UserName"].IsEmpty())
            {
                strSql.Append(" And UserName LIKE @UserName");
                parameter.Add(DbParameters.CreateDbParameter("@UserName", "%" + TempValue["UserName"].ToString() + "%"));
            }

            // Produces one row per manufacturer, gold type, category, user, day and hour; whenever
            // pagination is given, the in-memory sort below replaces this SQL order.
            strSql.Append("   Group by  FullName,GoldTypeItemName,CategoryName,UserName,CreateDay,CreateHour Order by FullName,GoldTypeItemName,CategoryName,UserName,CreateDay,CreateHour");

            // The whole grouped result is loaded first, so sorting and paging happen in memory.
            var TempResult = new RepositoryFactory<StaGoods>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());

            if (pagination != null)
            {
                // Only the exact lower-case text "desc" sorts descending; any other value,
                // including null, sorts ascending.
                if (pagination.sord == "desc")
                {
                    // An unknown or null sidx falls back to FullName, which is also what the value
                    // "FullName" itself selects.
                    switch (pagination.sidx)
                    {
                        case "GoldTypeItemName":
                            TempResult = TempResult.OrderByDescending(p => p.GoldTypeItemName).ToList();
                            break;

                        case "CategoryName":
                            TempResult = TempResult.OrderByDescending(p => p.CategoryName).ToList();
                            break;
                        case "UserName":
                            TempResult = TempResult.OrderByDescending(p => p.UserName).ToList();
                            break;
                        case "CreateHour":
                            TempResult = TempResult.OrderByDescending(p => p.CreateHour).ToList();
                            break;
                        case "CreateDay":
                            TempResult = TempResult.OrderByDescending(p => p.CreateDay).ToList();
                            break;
                        default:
                            TempResult = TempResult.OrderByDescending(p => p.FullName).ToList();
                            break;
                    }
                }
                else
                {
                    switch (pagination.sidx)
                    {
                        case "GoldTypeItemName":
                            TempResult = TempResult.OrderBy(p => p.GoldTypeItemName).ToList();
                            break;

                        case "CategoryName":
                            TempResult = TempResult.OrderBy(p => p.CategoryName).ToList();
                            break;
                        case "UserName":
                            TempResult = TempResult.OrderBy(p => p.UserName).ToList();
                            break;
                        case "CreateHour":
                            TempResult = TempResult.OrderBy(p => p.CreateHour).ToList();
                            break;
                        case "CreateDay":
                            TempResult = TempResult.OrderBy(p => p.CreateDay).ToList();
                            break;
                        default:
                            TempResult = TempResult.OrderBy(p => p.FullName).ToList();
                            break;
                    }

                }

                // records holds the number of grouped rows before paging, not the number of
                // products; with rows 20 and page 3 the next step skips 40 rows and takes up to
                // 20, while page 1 skips none.
                pagination.records = TempResult.Count();
                // 对需要跳过的项目进行跳过
                TempResult = TempResult.Skip<StaGoods>(pagination.rows * (pagination.page - 1)).Take<StaGoods>(pagination.rows).ToList();
            }
            else
            {
                // Without pagination every group is returned, ordered by FullName descending.
                TempResult = TempResult.OrderByDescending(p => p.FullName).ToList();
            }

            return TempResult;
        }


        /// <summary>
        /// 获取商品列表数据
        /// </summary>
        public IEnumerable<ExamineGoods> GetExamineGoods(Pagination pagination, string queryJson)
        {
            // strSql holds the CTE and is used twice: it is copied into strSqlCount for the total,
            // then extended with the page query.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSqlCount = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append("With temProduct as");

            strSql.Append("(Select a.FactoryId,a.CategoryId,a.GoldTypeItemId,a.ProductId,a.DeleteMark,a.FineMark,a.NewMark,");
            strSql.Append(" b.FullName,");
            strSql.Append(" e.GoldTypeItemName,");
            strSql.Append(" h.CategoryName,");
            strSql.Append(" a.Title,");
            strSql.Append(" a.GoodsNo,");
            strSql.Append(" a.DownDay,");
            strSql.Append(" CONCAT('https://img.example/', a.ImgUrl) as ImgUrl,");
            strSql.Append(" u.Contact as UserName,   ");
            strSql.Append(" a.CreateDate as CreateDate ");
            strSql.Append("From Product_ProductMain a ");
            strSql.Append("Left join Factory_Manufacturers b on a.FactoryId = b.FactoryId ");
            strSql.Append("Left join Product_GoldTypeItem e on   a.GoldTypeItemId = e.GoldTypeItemId ");
            strSql.Append(" Left JOIN Product_Category h on  a.CategoryId = h.CategoryId ");
            strSql.Append(" left join  Factory_UserContact u on a.CreateUserId = u.UserContactId ");
            strSql.Append("Where ");
            // The base set holds gold-channel products whose DeleteMark is null or 0.
            strSql.Append(" a.ChannelId= '" + EnumChannel.GoldId + "' and (a.DeleteMark IS NULL OR a.DeleteMark = 0)");
            // The factory must also have at least one contact linked to a fast-login user whose
            // name is not the excluded one; GROUP BY lists each factory id once in the IN set.
            strSql.Append(" AND a.FactoryId IN (select mf.FactoryId ");
            strSql.Append(" from Factory_UserContact uc inner join Factory_Manufacturers mf on uc.FactoryId=mf.FactoryId ");
            strSql.Append(" inner join Factory_UserFastLogin ufl on uc.UserContactId=ufl.UserContactId WHERE ufl.UserName != '测试员工' GROUP BY mf.FactoryId )");

            // 如果查询条件:厂商
            if (!queryJson.IsEmpty())
            {
                // Id filters are exact matches bound as parameters, and each key adds its
                // condition only when present and non-empty.
                var TempValue = queryJson.ToJObject();
                if (!TempValue["FactoryId"].IsEmpty())
                {
                    strSql.Append(" And a.FactoryId =@FactoryId");
                    parameter.Add(DbParameters.CreateDbParameter("@FactoryId", TempValue["FactoryId"].ToString()));
                }
                // 如果查询条件:类型
                if (!TempValue["CategoryId"].IsEmpty())
                {
                    strSql.Append(" And a.CategoryId =@CategoryId");
                    parameter.Add(DbParameters.CreateDbParameter("@CategoryId", TempValue["CategoryId"].ToString()));
                }
                // 如果查询条件:材质
                if (!TempValue["GoldTypeItemId"].IsEmpty())
                {
                    strSql.Append(" And a.GoldTypeItemId =@GoldTypeItemId");
                    parameter.Add(DbParameters.CreateDbParameter("@GoldTypeItemId", TempValue["GoldTypeItemId"].ToString()));
                }
                // 如果查询条件开始时间
                if (!TempValue["StartTime"].IsEmpty())
                {
                    // The time bounds are strict (> and <), starting at midnight of the start day
                    // and ending at 23:59:59 of the end day, so a product created exactly at
                    // midnight on the start day is left out.
                    strSql.Append(" And a.CreateDate >@StartTime");
                    parameter.Add(DbParameters.CreateDbParameter("@StartTime", TempValue["StartTime"].ToString() + " 00:00:00"));
                }
                // 如果查询条件结束时间
                if (!TempValue["EndTime"].IsEmpty())
                {
                    strSql.Append(" And a.CreateDate <@EndTime");
                    parameter.Add(DbParameters.CreateDbParameter("@EndTime", TempValue["EndTime"].ToString() + " 23:59:59"));
                }
                // 如果查询条件开始新品打样
                if (!TempValue["StartDate"].IsEmpty())
                {
                    // DownDay bounds are inclusive and go through SqlNumber, so non-numeric input
                    // becomes NULL and the query then returns no rows.
                    strSql.Append(" And a.DownDay >=" + SqlNumber(TempValue["StartDate"].ToString()));
                }
                // 如果查询条件结束新品打样
                if (!TempValue["EndDate"].IsEmpty())
                {
                    strSql.Append(" And a.DownDay <=" + SqlNumber(TempValue["EndDate"].ToString()));
                }
                // 如果查询条件,是否精品
                if (!TempValue["FineMark"].IsEmpty() && TempValue["FineMark"].ToString() != "2")
                {
                    // A FineMark value of "2" applies no filter; any other value is compared as a
                    // number, so "1" keeps rows with FineMark 1.
                    strSql.Append(" And a.FineMark =" + SqlNumber(TempValue["FineMark"].ToString()));
                }
                // 如果查询条件,是否新品
                if (!TempValue["NewMark"].IsEmpty() && TempValue["NewMark"].ToString() != "2")
                {
                    // NewMark follows the same rule, with "2" meaning no filter.
                    strSql.Append(" And a.NewMark =" + SqlNumber(TempValue["NewMark"].ToString()));
                }

            }
            // Closing the CTE here lets the same text be followed by either the count query or the
            // page query.
            strSql.Append(" )");
            // 查询分页数据
            strSqlCount.Append(strSql.ToString() + " SELECT COUNT(ProductId) as Total " +
                "FROM temProduct");
            // Runs the count with the same parameters before the page query and stores the parsed
            // total in records.
            var recordObj = new RepositoryFactory().BaseRepository().FindObject(strSqlCount.ToString(), parameter.ToArray());
            pagination.records = int.Parse(recordObj.ToString());

            // 返回数据
            string sortColumn = new string((pagination.sidx ?? "").Where(c => char.IsLetterOrDigit(c) || c == '_' || c == ',' || c == ' ').ToArray());
            // sortColumn keeps only letters, digits, underscores, commas and spaces from sidx, so
            // "CreateDate, FullName" passes through unchanged while "Title(1)" becomes "Title1";
            // the direction is desc when sord equals desc in any letter case, otherwise asc.
            string sortOrder = string.Equals(pagination.sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            // Format slots: {0} is the page size, {1} the sort column, {2} the direction and {3}
            // the offset, so page 2 with 15 rows gives limit 15 offset 15.
            strSql.AppendFormat(" select * from temProduct order by {1} {2} limit {0} offset {3}",
              pagination.rows, sortColumn, sortOrder, pagination.rows * (pagination.page - 1));
            // The page query reuses the same parameter array as the count query.
            var TempResult = new RepositoryFactory<ExamineGoods>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());

            List<ExamineGoods> TempList = new List<ExamineGoods>();
            foreach (var item in TempResult)
            {
                ExamineGoods TempItem = item;

                // Tags are loaded with one query per returned product and collected as an array of
                // tag names; a product without tags gets an empty array.
                TempItem.Tags = new RepositoryFactory<TagAlbumsEntity>().BaseRepository().IQueryable(p => p.ProductId == item.ProductId).ToList()
                     .Select(p => p.TagItemName).ToArray();
                TempList.Add(TempItem);
            }

            return TempList;
        }
        /// <summary>
        /// 获取商品审核金属数据
        /// </summary>
        public IEnumerable<GoldTypeItemEntity> GetExamineGoldType()
        {

            // Uses the same base product set as GetExamineGoods, without its query filters, to
            // list each gold type that occurs, most-used first.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("With temProduct as");

            strSql.Append("(Select a.FactoryId,a.CategoryId,a.GoldTypeItemId,a.ProductId,a.DeleteMark,");
            strSql.Append(" b.FullName,");
            strSql.Append(" e.GoldTypeItemName,");
            strSql.Append(" h.CategoryName,");
            strSql.Append(" a.Title,");
            strSql.Append(" a.GoodsNo,");
            strSql.Append(" a.DownDay,");
            strSql.Append(" CONCAT('https://img.example/', a.ImgUrl) as ImgUrl,");
            strSql.Append(" u.Contact as UserName,   ");
            strSql.Append(" a.CreateDate as CreateDate ");
            strSql.Append("From Product_ProductMain a ");
            strSql.Append("Left join Factory_Manufacturers b on a.FactoryId = b.FactoryId ");
            strSql.Append("Left join Product_GoldTypeItem e on   a.GoldTypeItemId = e.GoldTypeItemId ");
            strSql.Append(" Left JOIN Product_Category h on  a.CategoryId = h.CategoryId ");
            strSql.Append(" left join  Factory_UserContact u on a.CreateUserId = u.UserContactId ");
            strSql.Append("Where ");
            strSql.Append(" a.ChannelId= '" + EnumChannel.GoldId + "' and (a.DeleteMark IS NULL OR a.DeleteMark = 0)");
            strSql.Append(" AND a.FactoryId IN (select mf.FactoryId ");
            strSql.Append(" from Factory_UserContact uc inner join Factory_Manufacturers mf on uc.FactoryId=mf.FactoryId ");
            strSql.Append(" inner join Factory_UserFastLogin ufl on uc.UserContactId=ufl.UserContactId WHERE ufl.UserName != '测试员工' GROUP BY mf.FactoryId )");
            strSql.Append(")");
            // Grouping by id and name gives one row per gold type; products whose gold type has no
            // matching row form a group with a null name.
            strSql.Append(" SELECT GoldTypeItemId,GoldTypeItemName FROM temProduct GROUP BY GoldTypeItemId,GoldTypeItemName ORDER BY COUNT(ProductId) DESC");
            return new RepositoryFactory<GoldTypeItemEntity>().BaseRepository().FindList(strSql.ToString());
        }
        /// <summary>
        /// 获取商品审核类型数据
        /// </summary>
        public IEnumerable<CategoryEntity> GetExamineCategory()
        {

            // Builds the same base product set to list each category that occurs among those
            // products.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("With temProduct as");

            strSql.Append("(Select a.FactoryId,a.CategoryId,a.GoldTypeItemId,a.ProductId,a.DeleteMark,");
            strSql.Append(" b.FullName,");
            strSql.Append(" e.GoldTypeItemName,");
            strSql.Append(" h.CategoryName,");
            strSql.Append(" a.Title,");
            strSql.Append(" a.GoodsNo,");
            strSql.Append(" a.DownDay,");
            strSql.Append(" CONCAT('https://img.example/', a.ImgUrl) as ImgUrl,");
            strSql.Append(" u.Contact as UserName,   ");
            strSql.Append(" a.CreateDate as CreateDate ");
            strSql.Append("From Product_ProductMain a ");
            strSql.Append("Left join Factory_Manufacturers b on a.FactoryId = b.FactoryId ");
            strSql.Append("Left join Product_GoldTypeItem e on   a.GoldTypeItemId = e.GoldTypeItemId ");
            strSql.Append(" Left JOIN Product_Category h on  a.CategoryId = h.CategoryId ");
            strSql.Append(" left join  Factory_UserContact u on a.CreateUserId = u.UserContactId ");
            strSql.Append("Where ");
            strSql.Append(" a.ChannelId= '" + EnumChannel.GoldId + "' and (a.DeleteMark IS NULL OR a.DeleteMark = 0)");
            strSql.Append(" AND a.FactoryId IN (select mf.FactoryId ");
            strSql.Append(" from Factory_UserContact uc inner join Factory_Manufacturers mf on uc.FactoryId=mf.FactoryId ");
            strSql.Append(" inner join Factory_UserFastLogin ufl on uc.UserContactId=ufl.UserContactId WHERE ufl.UserName != '测试员工' GROUP BY mf.FactoryId )");

            strSql.Append(")");
            // Ordering by product count puts the category with the most matching products first.
            strSql.Append(" SELECT CategoryId,CategoryName FROM temProduct GROUP BY CategoryId,CategoryName ORDER BY COUNT(ProductId) DESC");
            return new RepositoryFactory<CategoryEntity>().BaseRepository().FindList(strSql.ToString());
        }
        /// <summary>
        /// 获取商品审核工厂数据
        /// </summary>
        public IEnumerable<ManufacturersEntity> GetExamineFactory()
        {

            // Builds the same base product set to list the factories that own those products.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("With temProduct as");

            strSql.Append("(Select a.FactoryId,a.CategoryId,a.GoldTypeItemId,a.ProductId,a.DeleteMark,");
            strSql.Append(" b.FullName,");
            strSql.Append(" e.GoldTypeItemName,");
            strSql.Append(" h.CategoryName,");
            strSql.Append(" a.Title,");
            strSql.Append(" a.GoodsNo,");
            strSql.Append(" a.DownDay,");
            strSql.Append(" CONCAT('https://img.example/', a.ImgUrl) as ImgUrl,");
            strSql.Append(" u.Contact as UserName,   ");
            strSql.Append(" a.CreateDate as CreateDate ");
            strSql.Append("From Product_ProductMain a ");
            strSql.Append("Left join Factory_Manufacturers b on a.FactoryId = b.FactoryId ");
            strSql.Append("Left join Product_GoldTypeItem e on   a.GoldTypeItemId = e.GoldTypeItemId ");
            strSql.Append(" Left JOIN Product_Category h on  a.CategoryId = h.CategoryId ");
            strSql.Append(" left join  Factory_UserContact u on a.CreateUserId = u.UserContactId ");
            strSql.Append("Where ");
            strSql.Append(" a.ChannelId= '" + EnumChannel.GoldId + "' and (a.DeleteMark IS NULL OR a.DeleteMark = 0)");
            strSql.Append(" AND a.FactoryId IN (select mf.FactoryId ");
            strSql.Append(" from Factory_UserContact uc inner join Factory_Manufacturers mf on uc.FactoryId=mf.FactoryId ");
            strSql.Append(" inner join Factory_UserFastLogin ufl on uc.UserContactId=ufl.UserContactId  WHERE ufl.UserName != '测试员工' GROUP BY mf.FactoryId )");
            strSql.Append(")");
            // FullName comes from the left-joined manufacturer row, and each factory here passed
            // the IN filter, which inner-joins Factory_Manufacturers, so a matching manufacturer
            // row exists.
            strSql.Append(" SELECT FactoryId,FullName FROM temProduct GROUP BY FactoryId,FullName ORDER BY COUNT(ProductId) DESC");
            return new RepositoryFactory<ManufacturersEntity>().BaseRepository().FindList(strSql.ToString());
        }
    }
}
