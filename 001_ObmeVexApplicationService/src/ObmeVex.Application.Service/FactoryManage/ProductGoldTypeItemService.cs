/*
 * Manages product gold type item rows: filtered lookups, single-row save and delete, and two batch
 * save paths that each run inside one transaction. GetList filters by factory id only and applies
 * no ordering. SaveLines parses a JSON payload into add, remove and edit groups, zeroes Price on
 * every added row, and records the current operator on every edited row. Save writes pre-grouped
 * lists exactly as given. Both batch methods open their transaction from a separate non-generic
 * RepositoryFactory, commit once after all writes, and roll back and rethrow on any exception.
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
    /// 产品成色明细服务类
    /// </summary>
    public class ProductGoldTypeItemService : RepositoryFactory<ProductGoldTypeItemEntity>, IProductGoldTypeItemService
    {
        /// <summary>
        /// 获取页面显示列表数据
        /// </summary>
        /// <param name="queryJson">查询参数</param>
        /// <returns>返回列表</returns>
        public IEnumerable<ProductGoldTypeItemEntity> GetList(string queryJson)
        {
            var expression = LinqExtensions.True<ProductGoldTypeItemEntity>();
            if (!string.IsNullOrEmpty(queryJson))
            {
                // queryJson is compared directly as a factory id: "F01" keeps rows whose FactoryId
                // is "F01", and null or "" leaves the True expression unrestricted, so every row
                // matches.
                expression = expression.And(t => t.FactoryId == queryJson);
            }
            // No OrderBy is applied, so rows come back in whatever order the repository query
            // yields.
            return this.BaseRepository().IQueryable(expression).ToList();
        }
        /// <summary>
        /// 获取实体数据
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <returns>返回对象实体</returns>
        public ProductGoldTypeItemEntity GetEntity(string keyValue)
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
        public void SaveForm(string keyValue, ProductGoldTypeItemEntity entity)
        {
            // A non-empty keyValue updates the row after Modify receives that key. Null or ""
            // inserts a new row after Create.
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
        /// 提交产品模块呈色明细数据（新增、修改、删除）--产品明细编辑提交
        /// </summary>
        /// <param name="jsondata">提交数据</param>
        public void SaveLines(string jsondata)
        {
            // Begun before parsing, so a parse failure is rolled back and rethrown just like a
            // write failure.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                // The payload is split into addData, removeData and editData. Each group is
                // round-tripped through JSON into typed entities below.
                ListJsonData list = new FactoryProductParam().ToParamDataList(jsondata);
                List<ProductGoldTypeItemEntity> addList = new List<ProductGoldTypeItemEntity>();

                List<ProductGoldTypeItemEntity> editList = new List<ProductGoldTypeItemEntity>();

                List<ProductGoldTypeItemEntity> delList = new List<ProductGoldTypeItemEntity>();
                if (list.addData.Count > 0)
                {
                    string json = ObmeVex.Util.Json.ToJson(list.addData);
                    foreach (ProductGoldTypeItemEntity i in ObmeVex.Util.Json.ToList<ProductGoldTypeItemEntity>(json))
                    {
                        i.Create();
                        // Price is forced to zero after Create, so any price sent with a new row
                        // is dropped. For example, a row posted with Price 12.5 is stored with 0.
                        i.Price = decimal.Zero;
                        addList.Add(i);
                    }
                    db.Insert<ProductGoldTypeItemEntity>(addList);
                }
                // Deletes run before edits here, the reverse of the order Save uses.
                if (list.removeData.Count > 0)
                {
                    string json = ObmeVex.Util.Json.ToJson(list.removeData);
                    foreach (ProductGoldTypeItemEntity i in ObmeVex.Util.Json.ToList<ProductGoldTypeItemEntity>(json))
                    {
                        delList.Add(i);
                    }
                    db.Delete<ProductGoldTypeItemEntity>(delList);
                }
                if (list.editData.Count > 0)
                {
                    string json = ObmeVex.Util.Json.ToJson(list.editData);
                    foreach (ProductGoldTypeItemEntity i in ObmeVex.Util.Json.ToList<ProductGoldTypeItemEntity>(json))
                    {
                        // The row's own ProductGoldTypeItemId from the payload is passed to
                        // Modify.
                        i.Modify(i.ProductGoldTypeItemId);
                        // The modifier id and name are then set from OperatorProvider's current
                        // operator, so these stored values do not come from the payload.
                        i.ModifyUserId = ObmeVex.Application.Code.OperatorProvider.Provider.Current().UserId;
                        i.ModifyUserName = ObmeVex.Application.Code.OperatorProvider.Provider.Current().UserName;
                        editList.Add(i);
                    }
                    db.Update<ProductGoldTypeItemEntity>(editList);
                }
                // All inserts, deletes and updates take effect together only here.
                db.Commit();
            }
           
            catch (Exception)
            {
                // Any exception from parsing or writing undoes the transaction before it is
                // rethrown.
                db.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 提交产品模块呈色明细数据（新增、修改、删除）
        /// </summary>
        /// <param name="entity">实体</param>
        public void Save(Dictionary<OperationType, List<ProductGoldTypeItemEntity>> entity)
        {
            // A null or empty dictionary exits before a transaction is opened.
            if (entity == null || entity.Count < 1)
            {
                return;
            }
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                List<ProductGoldTypeItemEntity> addList = new List<ProductGoldTypeItemEntity>();
                List<ProductGoldTypeItemEntity> editList = new List<ProductGoldTypeItemEntity>();
                List<ProductGoldTypeItemEntity> delList = new List<ProductGoldTypeItemEntity>();
                // Each OperationType key appears at most once, so each list is taken from its
                // entry directly. Missing types keep their empty list.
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

                // Rows are written as given, with no Create, Modify or Price reset, so callers
                // must supply every field. The order is insert, update, then delete, and a null
                // list is skipped.
                if (addList != null && addList.Count > 0)
                {
                    db.Insert<ProductGoldTypeItemEntity>(addList);
                }
                if (editList != null && editList.Count > 0)
                {
                    db.Update<ProductGoldTypeItemEntity>(editList);
                }
                if (delList != null && delList.Count > 0)
                {
                    db.Delete<ProductGoldTypeItemEntity>(delList);

                }

                // Commits only after all three batches succeeded.
                db.Commit();
            }
            catch (Exception ex)
            {
                // Undoes any batch already written, then propagates the exception.
                db.Rollback();
                throw ex;
            }
        }
    }
}
