/*
 * Sends all database access for one named connection through a single EF Core context. Inserts and
 * updates go through the change tracker and are saved right away, and the tracker is cleared after
 * each save. Deletes by key or predicate use ExecuteDelete. Raw SQL and procedures go through Run,
 * which joins the current transaction. BeginTrans, Commit and Rollback share the dbTransaction
 * field. While it is set, both paths use the same transaction and the connection stays open until
 * Commit or Rollback closes it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using MySqlConnector;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace ObmeVex.Data.Repository
{
    /// <summary>
    /// 仓储实现：实体读写走 EF Core（每次调用即刻生效），原生 SQL 走同一连接与事务
    /// </summary>
    public class Repository : IRepository
    {
        /// <summary>
        /// Every method works on this one context, so tracking state and the connection are shared
        /// by all calls made on the same repository.
        /// </summary>
        private readonly DatabaseContext dbcontext;
        /// <summary>
        /// This is null when no transaction is open. Run and EndTrans check it to decide whether to
        /// close the connection.
        /// </summary>
        private IDbContextTransaction dbTransaction;

        public Repository(string connName)
        {
            dbcontext = new DatabaseContext(connName);
        }

        #region 事务
        public IRepository BeginTrans()
        {
            // If a transaction is already open it is reused, so nested BeginTrans calls join the
            // outer transaction. The method returns this so calls can be chained.
            if (dbTransaction == null)
                dbTransaction = dbcontext.Database.BeginTransaction();
            return this;
        }
        public int Commit()
        {
            // Without an open transaction this returns 0 and does nothing. After a commit it
            // returns 1.
            if (dbTransaction == null)
                return 0;
            dbTransaction.Commit();
            EndTrans();
            return 1;
        }
        public void Rollback()
        {
            // Does nothing when no transaction is open.
            if (dbTransaction == null)
                return;
            dbTransaction.Rollback();
            EndTrans();
        }
        /// <summary>
        /// Clearing the field makes Run close the connection after each command again.
        /// </summary>
        private void EndTrans()
        {
            dbTransaction.Dispose();
            dbTransaction = null;
            dbcontext.Database.CloseConnection();
        }
        #endregion

        #region 原生 SQL
        public int ExecuteBySql(string strSql)
        {
            return ExecuteBySql(strSql, new DbParameter[0]);
        }
        public int ExecuteBySql(string strSql, params DbParameter[] dbParameter)
        {
            return Run(strSql, dbParameter, CommandType.Text, cmd => cmd.ExecuteNonQuery());
        }
        public int ExecuteByProc(string procName, params DbParameter[] dbParameter)
        {
            // Run passes forProc true here, so ToMySql strips the @ from each parameter name.
            return Run(procName, dbParameter, CommandType.StoredProcedure, cmd => cmd.ExecuteNonQuery());
        }
        public object FindObject(string strSql, params DbParameter[] dbParameter)
        {
            return Run(strSql, dbParameter, CommandType.Text, cmd => cmd.ExecuteScalar());
        }
        public DataTable FindTable(string strSql, params DbParameter[] dbParameter)
        {
            return Run(strSql, dbParameter, CommandType.Text, cmd =>
            {
                var table = new DataTable();
                // Load reads the whole result set while the reader is open, before the finally
                // block in Run can close the connection.
                using (DbDataReader reader = cmd.ExecuteReader())
                    table.Load(reader);
                return table;
            });
        }
        public IEnumerable<T> FindList<T>(string strSql, DbParameter[] dbParameter) where T : class, new()
        {
            return Run(strSql, dbParameter, CommandType.Text, cmd =>
            {
                using (DbDataReader reader = cmd.ExecuteReader())
                    return RowMapper.Map<T>(reader);
            });
        }
        /// <summary>
        /// 原生 SQL 分页：作为派生表计数写入 records，再排序取页
        /// </summary>
        public IEnumerable<T> FindList<T>(string strSql, DbParameter[] dbParameter, Pagination pagination) where T : class, new()
        {
            // The caller's SQL is counted as a derived table named pagetable, for example "select
            // count(1) from (select * from A) pagetable". The same parameters are used for the
            // count query and the page query.
            pagination.records = Convert.ToInt32(FindObject("select count(1) from (" + strSql + ") pagetable", dbParameter));
            string orderBy = ColumnOrderText(pagination);
            // With 20 rows and page 3 this appends "limit 20 offset 40". A page below 1 gives
            // offset 0, and a negative row count becomes limit 0. When sidx is empty no order by
            // is added.
            string pageSql = "select * from (" + strSql + ") pagetable" + (orderBy == "" ? "" : " order by " + orderBy)
                + " limit " + Math.Max(pagination.rows, 0) + " offset " + Math.Max(pagination.page - 1, 0) * Math.Max(pagination.rows, 0);
            return FindList<T>(pageSql, dbParameter);
        }
        private TResult Run<TResult>(string text, DbParameter[] dbParameter, CommandType type, Func<DbCommand, TResult> action)
        {
            // Under an open transaction the connection is already open. Otherwise it is opened
            // here for this one command.
            dbcontext.Database.OpenConnection();
            try
            {
                using (DbCommand cmd = dbcontext.Database.GetDbConnection().CreateCommand())
                {
                    cmd.CommandText = text;
                    cmd.CommandType = type;
                    // Commands join the open transaction if there is one, so raw SQL and entity
                    // writes commit or roll back together.
                    cmd.Transaction = dbTransaction == null ? null : dbTransaction.GetDbTransaction();
                    // A null parameter array is treated as empty.
                    foreach (DbParameter parameter in dbParameter ?? new DbParameter[0])
                        cmd.Parameters.Add(DbParameters.ToMySql(parameter, type == CommandType.StoredProcedure));
                    return action(cmd);
                }
            }
            finally
            {
                // Without a transaction the connection is closed after every command. With one it
                // stays open until EndTrans closes it.
                if (dbTransaction == null)
                    dbcontext.Database.CloseConnection();
            }
        }
        #endregion

        #region 实体写入（Update 只写非 null 属性）
        public int Insert<T>(T entity) where T : class
        {
            return Insert(new List<T> { entity });
        }
        public int Insert<T>(List<T> entity) where T : class
        {
            // A null or empty list returns 0 without touching the database. Otherwise every entity
            // is added and saved in one SaveChanges call.
            if (entity == null || entity.Count == 0)
                return 0;
            dbcontext.Set<T>().AddRange(entity);
            return Save();
        }
        public int Update<T>(T entity) where T : class
        {
            return Update(new List<T> { entity });
        }
        public int Update<T>(List<T> entity) where T : class
        {
            int count = 0;
            foreach (T item in entity ?? new List<T>())
            {
                EntityEntry<T> entry = dbcontext.Entry(item);
                // The entity is attached as Unchanged and then selected properties are flagged as
                // modified. This produces an UPDATE of only the flagged columns, and the row is
                // not read first.
                entry.State = EntityState.Unchanged;
                foreach (PropertyEntry property in entry.Properties)
                {
                    // The key and null values are skipped. An entity with only its key and GoodsNo
                    // set updates just GoodsNo. If no property qualifies, the save writes nothing.
                    if (!property.Metadata.IsPrimaryKey() && property.CurrentValue != null)
                        property.IsModified = true;
                }
                // Each entity is saved separately, and the method returns the sum of the
                // SaveChanges counts.
                count += Save();
            }
            return count;
        }
        public int Delete<T>(T entity) where T : class
        {
            return Delete(new List<T> { entity });
        }
        public int Delete<T>(List<T> entity) where T : class
        {
            if (entity == null || entity.Count == 0)
                return 0;
            PropertyInfo key = KeyOf<T>().PropertyInfo;
            // Rows are deleted by the first primary key property. Distinct collapses entities that
            // share a key value, so each key is deleted once.
            return DeleteByKeys<T>(entity.Select(e => key.GetValue(e)).Distinct().ToArray());
        }
        public int Delete<T>(Expression<Func<T, bool>> condition) where T : class, new()
        {
            // ExecuteDelete runs a DELETE directly in the database without loading rows or using
            // the change tracker, and returns the number of rows deleted.
            return dbcontext.Set<T>().Where(condition).ExecuteDelete();
        }
        public int Delete<T>(object keyValue) where T : class
        {
            return DeleteByKeys<T>(new[] { keyValue });
        }
        public int Delete<T>(object[] keyValue) where T : class
        {
            // A null or empty array deletes nothing and returns 0.
            if (keyValue == null || keyValue.Length == 0)
                return 0;
            return DeleteByKeys<T>(keyValue);
        }
        private int DeleteByKeys<T>(object[] keyValues) where T : class
        {
            return dbcontext.Set<T>().Where(KeyIn<T>(keyValues)).ExecuteDelete();
        }
        private int Save()
        {
            try
            {
                return dbcontext.SaveChanges();
            }
            finally
            {
                // The finally block detaches every tracked entity even when SaveChanges throws.
                // Later Insert or Update calls with the same key then do not clash with instances
                // still being tracked.
                dbcontext.ChangeTracker.Clear();
            }
        }
        #endregion

        #region 实体查询
        public T FindEntity<T>(object keyValue) where T : class
        {
            // This uses the same key predicate as the deletes, so the string "5" finds a row with
            // int key 5. It returns null when no row matches.
            return dbcontext.Set<T>().Where(KeyIn<T>(new[] { keyValue })).FirstOrDefault();
        }
        public T FindEntity<T>(Expression<Func<T, bool>> condition) where T : class, new()
        {
            return dbcontext.Set<T>().Where(condition).FirstOrDefault();
        }
        public IQueryable<T> IQueryable<T>() where T : class, new()
        {
            // The query has not run yet; it executes on this repository's context when it is
            // enumerated.
            return dbcontext.Set<T>();
        }
        public IQueryable<T> IQueryable<T>(Expression<Func<T, bool>> condition) where T : class, new()
        {
            return dbcontext.Set<T>().Where(condition);
        }
        public IEnumerable<T> FindList<T>(Expression<Func<T, bool>> condition) where T : class, new()
        {
            return dbcontext.Set<T>().Where(condition).ToList();
        }
        /// <summary>
        /// 条件分页：计数写入 records，按 sidx/sord 排序取页
        /// </summary>
        public IEnumerable<T> FindList<T>(Expression<Func<T, bool>> condition, Pagination pagination) where T : class, new()
        {
            IQueryable<T> query = dbcontext.Set<T>().Where(condition);
            // records holds the total number of matching rows, counted before paging.
            pagination.records = query.Count();
            bool first = true;
            foreach (KeyValuePair<string, bool> part in OrderParts(pagination))
            {
                // sidx names are matched to public properties without regard to case. A name that
                // matches no property is skipped and does not raise an error.
                PropertyInfo property = typeof(T).GetProperty(part.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                    continue;
                bool desc = part.Value;
                ParameterExpression t = Expression.Parameter(typeof(T), "t");
                LambdaExpression keySelector = Expression.Lambda(Expression.Property(t, property), t);
                // The first valid item uses OrderBy and later ones use ThenBy, so "Name desc,
                // SortCode" becomes OrderByDescending(Name).ThenBy(SortCode).
                string method = (first ? "OrderBy" : "ThenBy") + (desc ? "Descending" : "");
                // This picks the two-argument Queryable overload, which takes the source and a key
                // selector, and closes it over T and the property type.
                query = (IQueryable<T>)typeof(Queryable).GetMethods().First(m => m.Name == method && m.GetParameters().Length == 2)
                    .MakeGenericMethod(typeof(T), property.PropertyType).Invoke(null, new object[] { query, keySelector });
                first = false;
            }
            // A page number below 1 is read as the first page. Page 2 with 10 rows skips 10 and
            // takes 10.
            return query.Skip(Math.Max(pagination.page - 1, 0) * pagination.rows).Take(pagination.rows).ToList();
        }
        #endregion

        /// <summary>
        /// 排序文本：sidx 自带 asc/desc 时原样使用，否则接上 sord
        /// </summary>
        private static string OrderText(Pagination pagination)
        {
            string sidx = (pagination.sidx ?? "").Trim();
            if (sidx == "")
                return "";
            // Spaces are added at both ends and commas become spaces, so asc or desc match only as
            // whole words. "Name desc,Id" is kept as it is, while "Name" with sord "asc" becomes
            // "Name asc".
            string lower = " " + sidx.ToLowerInvariant().Replace(",", " ") + " ";
            return lower.Contains(" asc ") || lower.Contains(" desc ") ? sidx : sidx + " " + (pagination.sord ?? "");
        }
        /// <summary>
        /// 排序各项：列名与是否倒序
        /// </summary>
        private static IEnumerable<KeyValuePair<string, bool>> OrderParts(Pagination pagination)
        {
            // The text is split on commas and then on spaces. The first word is the column, and
            // only a second word equal to "desc", in any case, marks descending order. "Name desc,
            // Id asc" gives (Name, true) and (Id, false).
            return OrderText(pagination).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(part => part.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(words => words.Length > 0)
                .Select(words => new KeyValuePair<string, bool>(words[0], words.Length > 1 && words[1].Equals("desc", StringComparison.OrdinalIgnoreCase)));
        }
        /// <summary>
        /// 原生 SQL 的排序文本：每项的列名加反引号，方向只取 asc/desc
        /// </summary>
        private static string ColumnOrderText(Pagination pagination)
        {
            // Any backtick inside a name is doubled so the name stays one quoted identifier, and
            // ascending items get no keyword. (Name, true) and (Id, false) give "`Name`
            // desc,`Id`".
            return string.Join(",", OrderParts(pagination).Select(part => "`" + part.Key.Replace("`", "``") + "`" + (part.Value ? " desc" : "")));
        }
        private IProperty KeyOf<T>()
        {
            // Returns the first property of T's primary key as mapped in the context model.
            return dbcontext.Model.FindEntityType(typeof(T)).FindPrimaryKey().Properties[0];
        }
        /// <summary>
        /// Builds t =&gt; false || t.Key == v1 || t.Key == v2 and so on, so an empty array matches
        /// no rows.
        /// </summary>
        private Expression<Func<T, bool>> KeyIn<T>(object[] keyValues)
        {
            IProperty key = KeyOf<T>();
            ParameterExpression t = Expression.Parameter(typeof(T), "t");
            Expression body = Expression.Constant(false);
            foreach (object value in keyValues)
            {
                // Each value is converted to the key's underlying CLR type using the invariant
                // culture. A value that cannot be converted throws here, before any query runs.
                object keyValue = Convert.ChangeType(value, Nullable.GetUnderlyingType(key.ClrType) ?? key.ClrType, CultureInfo.InvariantCulture);
                // The constant is typed as the key's declared type, so a nullable key is compared
                // without a type mismatch in the expression.
                body = Expression.OrElse(body, Expression.Equal(Expression.Property(t, key.PropertyInfo), Expression.Constant(keyValue, key.ClrType)));
            }
            return Expression.Lambda<Func<T, bool>>(body, t);
        }
    }
}
