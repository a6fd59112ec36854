/*
 * Wraps an untyped Repository for one entity type T and forwards each IRepository<T> call with T
 * as the generic argument. Each instance builds its own Repository, so it has its own context and
 * connection. This class offers no BeginTrans, so every write here is saved at once and on its
 * own.
 */
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;

namespace ObmeVex.Data.Repository
{
    /// <summary>
    /// 单一实体的仓储，委托给 Repository
    /// </summary>
    public class Repository<T> : IRepository<T> where T : class, new()
    {
        /// <summary>
        /// Two Repository&lt;T&gt; instances never share this underlying repository.
        /// </summary>
        private readonly Repository db;

        public Repository(string connName)
        {
            db = new Repository(connName);
        }

        public int ExecuteBySql(string strSql) { return db.ExecuteBySql(strSql); }
        public int ExecuteBySql(string strSql, params DbParameter[] dbParameter) { return db.ExecuteBySql(strSql, dbParameter); }
        public int ExecuteByProc(string procName, params DbParameter[] dbParameter) { return db.ExecuteByProc(procName, dbParameter); }
        public int Insert(T entity) { return db.Insert(entity); }
        public int Insert(List<T> entity) { return db.Insert(entity); }
        public int Delete(List<T> entity) { return db.Delete(entity); }
        public int Delete(Expression<Func<T, bool>> condition) { return db.Delete(condition); }
        /// <summary>
        /// T is passed explicitly because it cannot be inferred from an object key.
        /// </summary>
        public int Delete(object keyValue) { return db.Delete<T>(keyValue); }
        public int Update(T entity) { return db.Update(entity); }
        public T FindEntity(object keyValue) { return db.FindEntity<T>(keyValue); }
        public T FindEntity(Expression<Func<T, bool>> condition) { return db.FindEntity(condition); }
        public IQueryable<T> IQueryable() { return db.IQueryable<T>(); }
        public IQueryable<T> IQueryable(Expression<Func<T, bool>> condition) { return db.IQueryable(condition); }
        /// <summary>
        /// Raw SQL rows are mapped to T by RowMapper and are not tracked by the context.
        /// </summary>
        public IEnumerable<T> FindList(string strSql) { return db.FindList<T>(strSql, new DbParameter[0]); }
        public IEnumerable<T> FindList(string strSql, DbParameter[] dbParameter) { return db.FindList<T>(strSql, dbParameter); }
        /// <summary>
        /// Unfiltered paging uses a predicate that is always true, so records counts the whole
        /// table.
        /// </summary>
        public IEnumerable<T> FindList(Pagination pagination) { return db.FindList<T>(t => true, pagination); }
        public IEnumerable<T> FindList(Expression<Func<T, bool>> condition, Pagination pagination) { return db.FindList(condition, pagination); }
        /// <summary>
        /// An empty parameter array is passed, so both the count query and the page query run
        /// without parameters.
        /// </summary>
        public IEnumerable<T> FindList(string strSql, Pagination pagination) { return db.FindList<T>(strSql, new DbParameter[0], pagination); }
        public IEnumerable<T> FindList(string strSql, DbParameter[] dbParameter, Pagination pagination) { return db.FindList<T>(strSql, dbParameter, pagination); }
        /// <summary>
        /// strSql[0] 为 with 前缀（CTE），strSql[1] 为查询本身
        /// </summary>
        public IEnumerable<T> FindList(List<string> strSql, DbParameter[] dbParameter, Pagination pagination) { return db.FindList<T>(string.Concat(strSql), dbParameter, pagination); }
        public DataTable FindTable(string strSql) { return db.FindTable(strSql); }
        public DataTable FindTable(string strSql, DbParameter[] dbParameter) { return db.FindTable(strSql, dbParameter); }
        public object FindObject(string strSql) { return db.FindObject(strSql); }
        public object FindObject(string strSql, DbParameter[] dbParameter) { return db.FindObject(strSql, dbParameter); }
    }
}
