/*
 * Reads and writes tag items, the entries belonging to a tag, on the default repository. Queries
 * build LINQ predicates from a JSON string, or use raw SQL with one parameter per id. Deleting
 * marks a row with DeleteMark 1 instead of removing it. GetPageList keeps only rows with
 * DeleteMark 0, while GetList(string) excludes only DeleteMark 1, so rows with another mark or no
 * mark appear in the second but not the first. SaveForm updates when keyValue is given and inserts
 * when it is empty.
 */
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.IService.ProductManage;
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
    public class TagItemService:RepositoryFactory<TagItemEntity>,ITagItemService
    {

        public IEnumerable<TagItemEntity> GetPageList(Pagination pagination, string queryJson)
        {
            var expression = LinqExtensions.True<TagItemEntity>();
            expression = expression.And(t => t.DeleteMark == 0);
            // TagItemName uses Contains while TagId must be equal, so a name fragment matches but
            // an id must be given whole.
            if (queryJson != string.Empty)
            {
                var queryParam = Json.ToJObject(queryJson);
                //标签名称
                if (!queryParam["TagItemName"].IsEmpty())
                {
                    var TagItemName = queryParam["TagItemName"].ToString();
                    expression = expression.And(t => t.TagItemName.Contains(TagItemName));
                }
                if (!queryParam["TagId"].IsEmpty())
                {
                    var TagId = queryParam["TagId"].ToString();
                    expression = expression.And(t => t.TagId.Equals(TagId));
                }
            }
            return this.BaseRepository().FindList(expression, pagination);
        }

        public IEnumerable<TagItemEntity> GetList(string queryJson)
        {
            var expression = LinqExtensions.True<TagItemEntity>();
            expression = expression.And(t => t.DeleteMark != 1);
            if (!string.IsNullOrEmpty(queryJson))
            {
                var queryParam = Json.ToJObject(queryJson);
                // The null-conditional keeps a missing TagId key from throwing, and an empty id
                // adds no filter. Results are de-duplicated and ordered by SortCode.
                var tagId = queryParam["TagId"]?.ToString();
                if (!string.IsNullOrEmpty(tagId))
                {
                    expression = expression.And(t => t.TagId == tagId);
                }
            }
            return this.BaseRepository().IQueryable(expression).Distinct().OrderBy(p => p.SortCode).ToList();
        }

        public IEnumerable<TagItemEntity> GetList(List<string> listTagItemIds)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" 
                select * from Product_TagItem
                where 1=1 
            ");
            List<DbParameter> parameters = new List<DbParameter>();
            // The ids become a parameter list inside IN. With no ids this becomes IN (NULL), which
            // matches no row, so the method returns an empty list.
            strSql.Append(" and TagItemId in (" + BuildIdParameters(listTagItemIds, parameters) + ") ");
            strSql.Append(" order by SortCode ");
            return new RepositoryFactory().BaseRepository().FindList<TagItemEntity>(strSql.ToString(), parameters.ToArray());
        }

        private static string BuildIdParameters(List<string> ids, List<DbParameter> parameters)
        {
            if (ids == null || ids.Count == 0)
                return "NULL";
            var names = new List<string>();
            for (int i = 0; i < ids.Count; i++)
            {
                string name = "@Id" + i;
                names.Add(name);
                parameters.Add(DbParameters.CreateDbParameter(name, ids[i] ?? ""));
            }
            return string.Join(",", names);
        }


        public TagItemEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }

        public void RemoveForm(string keyValue)
        {
            // Soft delete: a new entity carrying only DeleteMark = 1 is given the key through
            // Modify and updated inside a transaction. Any failure rolls the transaction back and
            // rethrows.
            var baseRepository = new RepositoryFactory().BaseRepository();
            var repository = baseRepository.BeginTrans();
            try
            {
                var tagItemEntity = new TagItemEntity()
                {
                    DeleteMark = 1
                };
                tagItemEntity.Modify(keyValue);

                repository.Update(tagItemEntity);

                repository.Commit();
            }
            catch (Exception)
            {
                repository.Rollback();
                throw;
            }
        }

        public void SaveForm(string keyValue, TagItemEntity entity)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                entity.Modify(keyValue);
                this.BaseRepository().Update(entity);
            }
            else
            {
                entity.Create();
                entity.DeleteMark = 0;
                // New items default to SortCode 0 so that ordering by SortCode has a value to sort
                // on.
                if(entity.SortCode==null)
                    entity.SortCode = 0;
                this.BaseRepository().Insert(entity);
            }
        }

    }
}
