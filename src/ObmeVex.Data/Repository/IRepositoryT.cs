/*
 * Declares the typed repository operations for one entity or result class T: raw SQL and stored
 * procedure execution, insert, update and delete, lookups by key or predicate, queryables, and
 * list, table or scalar reads. Some list overloads take a Pagination. Repository<T> implements
 * each member by forwarding it to the untyped Repository.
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
    /// 单一实体（或查询结果类）的仓储接口
    /// </summary>
    public interface IRepository<T> where T : class, new()
    {
        int ExecuteBySql(string strSql);
        int ExecuteBySql(string strSql, params DbParameter[] dbParameter);
        int ExecuteByProc(string procName, params DbParameter[] dbParameter);
        int Insert(T entity);
        int Insert(List<T> entity);
        int Delete(List<T> entity);
        int Delete(Expression<Func<T, bool>> condition);
        /// <summary>
        /// The key value is converted to the type of the first primary key property of T before the
        /// rows are matched.
        /// </summary>
        int Delete(object keyValue);
        /// <summary>
        /// Only properties that are not null and not part of the key are written, so this call
        /// cannot set a column back to null.
        /// </summary>
        int Update(T entity);
        T FindEntity(object keyValue);
        T FindEntity(Expression<Func<T, bool>> condition);
        IQueryable<T> IQueryable();
        IQueryable<T> IQueryable(Expression<Func<T, bool>> condition);
        IEnumerable<T> FindList(string strSql);
        IEnumerable<T> FindList(string strSql, DbParameter[] dbParameter);
        IEnumerable<T> FindList(Pagination pagination);
        IEnumerable<T> FindList(Expression<Func<T, bool>> condition, Pagination pagination);
        IEnumerable<T> FindList(string strSql, Pagination pagination);
        IEnumerable<T> FindList(string strSql, DbParameter[] dbParameter, Pagination pagination);
        /// <summary>
        /// The strings are joined in order with no separator, so the first one can hold a with
        /// clause that the second one uses.
        /// </summary>
        IEnumerable<T> FindList(List<string> strSql, DbParameter[] dbParameter, Pagination pagination);
        DataTable FindTable(string strSql);
        DataTable FindTable(string strSql, DbParameter[] dbParameter);
        object FindObject(string strSql);
        object FindObject(string strSql, DbParameter[] dbParameter);
    }
}
