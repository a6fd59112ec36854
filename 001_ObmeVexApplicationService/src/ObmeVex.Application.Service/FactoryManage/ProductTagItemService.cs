/*
 * Keeps the product tag item rows of a factory through the generic repository. GetList filters by
 * factory id and orders by SortCode, and SaveForm inserts or updates one row depending on whether
 * a key is given. Save applies pre-grouped add, edit and delete lists as given inside one
 * transaction, which it opens from a separate non-generic RepositoryFactory. That transaction is
 * committed after all writes, or rolled back with the exception rethrown.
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
    /// 产品标签服务类
    /// </summary>
    public class ProductTagItemService : RepositoryFactory<ProductTagItemEntity>, IProductTagItemService
    {
        /// <summary>
        /// 获取页面显示列表数据
        /// </summary>
        /// <param name="queryJson">查询参数</param>
        /// <returns>返回列表</returns>
        public IEnumerable<ProductTagItemEntity> GetList(string queryJson)
        {
            var expression = LinqExtensions.True<ProductTagItemEntity>();
            if (!string.IsNullOrEmpty(queryJson))
            {
                // The argument is treated as a factory id, not as JSON: "F03" yields rows with
                // FactoryId "F03", and null or "" returns all rows.
                expression = expression.And(t => t.FactoryId == queryJson);
            }
            // Results are sorted ascending by SortCode and collected into a list.
            return this.BaseRepository().IQueryable(expression).OrderBy(p=>p.SortCode).ToList();
        }
        /// <summary>
        /// 获取实体数据
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <returns>返回对象实体</returns>
        public ProductTagItemEntity GetEntity(string keyValue)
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
        public void SaveForm(string keyValue, ProductTagItemEntity entity)
        {
            // A non-empty key leads to Modify and an update. Null or "" leads to Create and an
            // insert.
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
        /// 保存标签数据（新增、修改、删除）
        /// </summary>
        /// <param name="entity">实体</param>
        public void Save(Dictionary<OperationType, List<ProductTagItemEntity>> entity)
        {
            // Returns early on a null or empty dictionary, before any transaction exists.
            if (entity == null || entity.Count < 1)
            {
                return;
            }
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                List<ProductTagItemEntity> addList = new List<ProductTagItemEntity>();
                List<ProductTagItemEntity> editList = new List<ProductTagItemEntity>();
                List<ProductTagItemEntity> delList = new List<ProductTagItemEntity>();
                // Each operation type can appear only once as a key, so its list is assigned
                // directly. Types that are not present keep an empty list.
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

                // Entities are written without Create or Modify, so they must already carry keys
                // and fields. The order is insert, update, delete, and a null list is skipped.
                if (addList != null && addList.Count > 0)
                {
                    db.Insert<ProductTagItemEntity>(addList);
                }
                if (editList != null && editList.Count > 0)
                {
                    db.Update<ProductTagItemEntity>(editList);
                }
                if (delList != null && delList.Count > 0)
                {
                    db.Delete<ProductTagItemEntity>(delList);

                }

                // The three batches take effect together only after all of them succeeded.
                db.Commit();
            }
            catch (Exception ex)
            {
                // A failure in any batch undoes the earlier ones before the exception is rethrown.
                db.Rollback();
                throw ex;
            }
        }
    }
}
