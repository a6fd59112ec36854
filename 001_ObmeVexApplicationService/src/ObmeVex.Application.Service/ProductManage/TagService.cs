/*
 * Manages tags, and through the tag id their tag items, on the default repository. Reads leave out
 * soft-deleted tags. One list overload scopes tags to a factory, and another fetches a given set
 * of ids with parameterized SQL. RemoveForm soft-deletes a tag and all of its items in one
 * transaction, so they are marked deleted together or left unchanged together. SaveForm updates
 * when a key is given and otherwise creates a new, undeleted tag.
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
    public class TagService:RepositoryFactory<TagEntity>,ITagService
    {

        public IEnumerable<TagEntity> GetPageList(Pagination pagination, string queryJson)
        {
            var expression = LinqExtensions.True<TagEntity>();
            expression = expression.And(t => t.DeleteMark == 0);
            if (queryJson != string.Empty)
            {
                var queryParam = Json.ToJObject(queryJson);
                //查询条件
                if (!queryParam["condition"].IsEmpty() && !queryParam["keyword"].IsEmpty())
                {
                    string name = queryParam["condition"].ToString();
                    string keyword = queryParam["keyword"].ToString();
                    if (name == "TagName")
                    {
                        expression = expression.And(t => t.TagName.Contains(keyword));
                    }
                }
            }
            return this.BaseRepository().FindList(expression, pagination);
        }

        public IEnumerable<TagEntity> GetList(string queryJson)
        {
            var expression = LinqExtensions.True<TagEntity>();
            expression = expression.And(t => t.DeleteMark == 0);
            // Here queryJson is used as a factory id and is not parsed as JSON. The result is that
            // factory's tags plus shared tags whose FactoryId is null or empty. With no value
            // given, every undeleted tag is returned, ordered by SortCode.
            if (!string.IsNullOrEmpty(queryJson))
            {
                expression = expression.And(t => t.FactoryId == (queryJson) || t.FactoryId == null || t.FactoryId == "");
            }
            return this.BaseRepository().IQueryable(expression).OrderBy(p => p.SortCode).ToList();
        }

        public IEnumerable<TagEntity> GetList(List<string> listTagIds)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" 
                select * from Product_Tag
                where 1=1 
            ");
            List<DbParameter> parameters = new List<DbParameter>();
            // An empty or null id list becomes IN (NULL), which matches no row, so an empty list
            // is returned instead of every tag.
            strSql.Append(" and TagId in (" + BuildIdParameters(listTagIds, parameters) + ") ");
            strSql.Append(" order by SortCode ");
            return new RepositoryFactory().BaseRepository().FindList<TagEntity>(strSql.ToString(), parameters.ToArray());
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

        public TagEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }

        public void RemoveForm(string keyValue)
        {
            var baseRepository = new RepositoryFactory().BaseRepository();
            var repository = baseRepository.BeginTrans();
            try
            {
                var tagEntity = new TagEntity()
                {
                    DeleteMark = 1,
                };
                tagEntity.Modify(keyValue);
                repository.Update(tagEntity);
                // The items are read through the same transaction repository, so their update
                // commits or rolls back together with the tag's.
                List<TagItemEntity> list = repository.IQueryable<TagItemEntity>(p => p.TagId == keyValue).ToList();
                if (list.Count > 0)
                {
                    List<TagItemEntity> deleteList = new List<TagItemEntity>();
                    foreach (TagItemEntity tagItem in list)
                    {
                        tagItem.DeleteMark = 1;
                        // Each item's own key is passed to Modify before the batch update.
                        tagItem.Modify(tagItem.TagItemId);
                        deleteList.Add(tagItem);
                    }
                    repository.Update<TagItemEntity>(deleteList);
                }
                repository.Commit();
            }
            catch (Exception)
            {
                // A failure in either update undoes both, and the exception is then rethrown.
                repository.Rollback();
                throw;
            }
        }

        public void SaveForm(string keyValue, TagEntity entity)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                entity.Modify(keyValue);
                this.BaseRepository().Update(entity);
            }
            else
            {
                // Unlike SaveForm for tag items, this does not default SortCode.
                entity.Create();
                entity.DeleteMark = 0;
                this.BaseRepository().Insert(entity);
            }
        }

    }
}
