/*
 * Reads and writes product album rows, filtering each read by ProductId. Lookups build a LINQ
 * expression for a single product, or a parameterized IN list for several. Saving chooses between
 * update and insert depending on whether a key is given.
 */
using ObmeVex.Data.Repository;
using System;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.IService.ProductManage;
using ObmeVex.Util.WebControl;
using ObmeVex.Util;
using ObmeVex.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using ObmeVex.Util.Extension;
using System.Linq.Expressions;
using System.Linq;
namespace ObmeVex.Application.Service.ProductManage
{
    public class TagAlbumsService : RepositoryFactory<TagAlbumsEntity>, ITagAlbumsService
    {
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="queryJson">查询条件</param>
        /// <returns></returns>
        public IEnumerable<TagAlbumsEntity> GetPageList(Pagination pagination, string queryJson)
        {
            // An empty queryJson leaves the expression always true, so every album row is paged.
            // Otherwise the string is used as the ProductId.
            var expression = LinqExtensions.True<TagAlbumsEntity>();
            if (!string.IsNullOrEmpty(queryJson))
            {
                expression = expression.And(t => t.ProductId == queryJson);
            }
            return this.BaseRepository().FindList(expression, pagination);
        }
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="queryJson"></param>
        /// <returns></returns>
        public IEnumerable<TagAlbumsEntity> GetList(string queryJson)
        {
            var expression = LinqExtensions.True<TagAlbumsEntity>();
            if (!string.IsNullOrEmpty(queryJson))
            {
                expression = expression.And(t => t.ProductId == queryJson);
            }
            // ToList runs the query here, so the list is filled before the method returns.
            return this.BaseRepository().IQueryable(expression).ToList();
        }

        public IEnumerable<TagAlbumsEntity> GetListByIds(string stringProductIds)
        {
            var strSql = new StringBuilder();
            var dp = new List<DbParameter>();
            strSql.Append("SELECT * FROM Product_TagAlbums WHERE 1=1 ");

            // Each comma-separated id is trimmed of spaces and single quotes, then bound to its
            // own parameter. For example, "'p1', 'p2'" becomes @ProductId0=p1 and @ProductId1=p2.
            if (!string.IsNullOrEmpty(stringProductIds))
            {
                var idNames = new List<string>();
                foreach (var productId in stringProductIds.Split(','))
                {
                    var name = "@ProductId" + idNames.Count;
                    idNames.Add(name);
                    dp.Add(DbParameters.CreateDbParameter(name, productId.Trim().Trim('\'')));
                }
                strSql.Append(" AND ProductId in (" + string.Join(",", idNames) + ") ");
            }
            else
            {
                // Null or empty input keeps an IN clause over a single empty value instead of
                // dropping the filter, so the query never falls back to returning all albums.
                strSql.Append(" AND ProductId in ('') ");
            }

            return this.BaseRepository().FindList(strSql.ToString(), dp.ToArray());
        }

        /// <summary>
        /// 根据ID获取实体
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public TagAlbumsEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="keyValue"></param>
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="keyValue"></param>
        /// <param name="entity"></param>
        public void SaveForm(string keyValue, TagAlbumsEntity entity)
        {
            // A non-empty keyValue calls Modify with that key and then updates the row; an empty
            // one calls Create and then inserts. Neither path opens a transaction.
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
    }
}
