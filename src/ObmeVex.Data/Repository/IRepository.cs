/*
 * Declares a data-access contract that is not tied to one entity type. BeginTrans returns the
 * repository to use for a transaction, which Commit or Rollback then ends. Generic Insert, Delete,
 * Update and find methods act on any class T, either through LINQ expressions or through raw SQL
 * with DbParameter values.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;

namespace ObmeVex.Data.Repository
{
    /// <summary>
    /// 仓储接口（可跨实体，可开事务）
    /// </summary>
    public interface IRepository
    {
        IRepository BeginTrans();
        int Commit();
        void Rollback();
        int ExecuteBySql(string strSql);
        int ExecuteBySql(string strSql, params DbParameter[] dbParameter);
        int Insert<T>(T entity) where T : class;
        int Insert<T>(List<T> entity) where T : class;
        int Delete<T>(T entity) where T : class;
        int Delete<T>(List<T> entity) where T : class;
        /// <summary>
        /// Together with its neighbours, Delete accepts an entity, a list of entities, a predicate,
        /// or one or more key values.
        /// </summary>
        int Delete<T>(Expression<Func<T, bool>> condition) where T : class, new();
        int Delete<T>(object keyValue) where T : class;
        int Delete<T>(object[] keyValue) where T : class;
        int Update<T>(T entity) where T : class;
        int Update<T>(List<T> entity) where T : class;
        T FindEntity<T>(Expression<Func<T, bool>> condition) where T : class, new();
        /// <summary>
        /// Returns a query that has not run yet, so callers can add filtering, sorting or paging
        /// before it executes.
        /// </summary>
        IQueryable<T> IQueryable<T>() where T : class, new();
        IQueryable<T> IQueryable<T>(Expression<Func<T, bool>> condition) where T : class, new();
        /// <summary>
        /// Maps raw SQL results onto T; the parameters are passed separately from the SQL text.
        /// </summary>
        IEnumerable<T> FindList<T>(string strSql, DbParameter[] dbParameter) where T : class, new();
        IEnumerable<T> FindList<T>(Expression<Func<T, bool>> condition) where T : class, new();
        object FindObject(string strSql, params DbParameter[] dbParameter);
    }
}
