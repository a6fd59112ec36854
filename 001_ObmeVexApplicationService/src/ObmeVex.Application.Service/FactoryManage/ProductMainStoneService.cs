/*
 * Stores product main stone rows for a factory through the generic repository. GetList narrows by
 * factory id and sorts by SortCode, and GetPageList pages by the pagination argument alone.
 * SaveForm decides between insert and update by whether a key was passed. The two batch methods
 * share one pattern: they open a transaction from a separate non-generic RepositoryFactory,
 * perform every write inside it, commit once, and on any exception roll back and rethrow. Save
 * writes caller-grouped lists as given, while SaveLines parses JSON and calls Create or Modify on
 * each row first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Application.IService.FactoryManage;
using ObmeVex.Data.Repository;
using ObmeVex.Util.WebControl;
using ObmeVex.Util.Extension;

namespace ObmeVex.Application.Service.FactoryManage
{
    /// <summary>
    /// 产品主石服务类
    /// </summary>
    public class ProductMainStoneService : RepositoryFactory<ProductMainStoneEntity>, IProductMainStoneService
    {
        /// <summary>
        /// 获取页面显示列表数据
        /// </summary>
        /// <param name="pagination">分页参数</param>
        /// <param name="queryJson">查询参数</param>
        /// <returns>返回分页列表</returns>
        public IEnumerable<ProductMainStoneEntity> GetPageList(Pagination pagination, string queryJson)
        {
            // The page size, page number and sort order all come from pagination.
            return this.BaseRepository().FindList(pagination);
        }
        /// <summary>
        /// 获取页面显示列表数据
        /// </summary>
        /// <param name="queryJson">查询参数</param>
        /// <returns>返回列表</returns>
        public IEnumerable<ProductMainStoneEntity> GetList(string queryJson)
        {
            var expression = LinqExtensions.True<ProductMainStoneEntity>();
            if (!string.IsNullOrEmpty(queryJson))
            {
                // queryJson holds a raw factory id rather than JSON. For example, "F02" keeps only
                // FactoryId "F02" rows, while null or "" returns all rows.
                expression = expression.And(t => t.FactoryId == queryJson);
            }
            // The filtered rows are ordered ascending by SortCode before being listed.
            return this.BaseRepository().IQueryable(expression).OrderBy(p=>p.SortCode).ToList();
        }
        /// <summary>
        /// 获取实体数据
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <returns>返回对象实体</returns>
        public ProductMainStoneEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        /// <summary>
        /// 删除实体数据
        /// </summary>
        /// <param name="keyValue">主键值</param>
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        /// <summary>
        /// 保存实体数据（新增、修改
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <param name="entity">实体</param>
        public void SaveForm(string keyValue, ProductMainStoneEntity entity)
        {
            // With a key, Modify receives it and the row is updated. Without one (null or ""),
            // Create prepares the entity and it is inserted.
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
        /// 提交产品模块主石数据（新增、修改、删除）
        /// </summary>
        /// <param name="entity">实体</param>
        public void Save(Dictionary<OperationType, List<ProductMainStoneEntity>> entity)
        {
            // Nothing to write, so the method returns without beginning a transaction.
            if (entity == null || entity.Count < 1)
            {
                return;
            }
            // One transaction spans all three batches so they succeed or fail as a unit.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                List<ProductMainStoneEntity> addList = new List<ProductMainStoneEntity>();
                List<ProductMainStoneEntity> editList = new List<ProductMainStoneEntity>();
                List<ProductMainStoneEntity> delList = new List<ProductMainStoneEntity>();
                // Unique dictionary keys mean each list is assigned at most once. An absent
                // operation keeps an empty list and is skipped below.
                foreach (var item in entity)
                {

                    if (item.Key == OperationType.Add)
                    {
                        addList = item.Value;
                    }
                    if (item.Key == OperationType.Edit)
                    {
                        editList = item.Value;
                    }
                    if (item.Key == OperationType.Delete)
                    {
                        delList = item.Value;
                    }
                }

                // No Create or Modify is applied, so entities must arrive complete. Writes run in
                // the order insert, update, delete, and an entry whose list is null is skipped.
                if (addList != null && addList.Count > 0)
                {
                    db.Insert<ProductMainStoneEntity>(addList);
                }
                if (editList != null && editList.Count > 0)
                {
                    db.Update<ProductMainStoneEntity>(editList);
                }
                if (delList != null && delList.Count > 0)
                {
                    db.Delete<ProductMainStoneEntity>(delList);

                }

                // Nothing from this batch is committed until every write has succeeded.
                db.Commit();
            }
            catch (Exception ex)
            {
                // Undoes partial writes before the exception propagates.
                db.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// 提交产品模块数据（新增、修改、删除）
        /// </summary>
        /// <param name="jsondata">提交数据</param>
        public void SaveLines(string jsondata)
        {
            // The transaction is opened before the payload is parsed, so malformed JSON also
            // reaches the rollback.
            var db = new RepositoryFactory().BaseRepository().BeginTrans();
         
            try
            {
                // The parsed payload carries separate addData, removeData and editData
                // collections.
                ListJsonData list = new FactoryProductParam().ToParamDataList(jsondata);
                List<ProductMainStoneEntity> addList = new List<ProductMainStoneEntity>();
                List<ProductMainStoneEntity> editList = new List<ProductMainStoneEntity>();
                List<ProductMainStoneEntity> delList = new List<ProductMainStoneEntity>();
                if (list.addData.Count > 0)
                {
                    // Each collection is serialised to JSON and read back as
                    // ProductMainStoneEntity so it can be written as typed rows.
                    string json = ObmeVex.Util.Json.ToJson(list.addData);
                    foreach (ProductMainStoneEntity i in ObmeVex.Util.Json.ToList<ProductMainStoneEntity>(json))
                    {
                        // New rows get Create before insert.
                        i.Create();
                        addList.Add(i);
                    }
                    db.Insert<ProductMainStoneEntity>(addList);
                }
                // This path deletes before it updates, unlike Save, which updates first.
                if (list.removeData.Count > 0)
                {
                    string json = ObmeVex.Util.Json.ToJson(list.removeData);
                    foreach (ProductMainStoneEntity i in ObmeVex.Util.Json.ToList<ProductMainStoneEntity>(json))
                    {
                        delList.Add(i);
                    }
                    db.Delete<ProductMainStoneEntity>(delList);
                }
                if (list.editData.Count > 0)
                {
                    string json = ObmeVex.Util.Json.ToJson(list.editData);
                    foreach (ProductMainStoneEntity i in ObmeVex.Util.Json.ToList<ProductMainStoneEntity>(json))
                    {
                        // Modify receives the ProductMainStoneId carried by each edited row in the
                        // payload.
                        i.Modify(i.ProductMainStoneId);
                        editList.Add(i);
                    }
                    db.Update<ProductMainStoneEntity>(editList);
                }
                // The inserts, deletes and updates become effective together here.
                db.Commit();
                
            }
            catch (Exception)
            {
                // Rolls back everything done in this call, then rethrows the same exception.
                db.Rollback();
                throw;
            }
        }
    }
}
