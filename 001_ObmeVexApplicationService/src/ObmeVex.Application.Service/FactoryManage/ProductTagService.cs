/*
 * Reads and writes product tags and their line items through the repository layer. Single-record
 * reads, saves and deletes go straight to the tag repository. The batch methods open one
 * transaction, apply every change set, and commit only after all of them succeed. Any exception
 * rolls the whole batch back and is rethrown to the caller.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Application.IService.FactoryManage;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.Extension;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace ObmeVex.Application.Service.FactoryManage
{
    /// <summary>
    /// 描 述：产品标签
    /// </summary>
    public class ProductTagService : RepositoryFactory<ProductTagEntity>, IProductTagService
    {
        #region 获取数据

        /// <summary>
        /// Tags with no FactoryId are shared and always returned. A non-empty queryJson is treated
        /// as a factory id and adds that factory's tags, so passing "F1" yields the shared tags
        /// plus those of F1, ordered by SortCode.
        /// </summary>
        public IEnumerable<ProductTagEntity> GetList(string queryJson)
        {
            var expression = LinqExtensions.True<ProductTagEntity>();
            expression = expression.And(t => t.FactoryId == null);
            if (!string.IsNullOrEmpty(queryJson))
            {
                expression = expression.Or(t => t.FactoryId == queryJson);
            }
            return this.BaseRepository().IQueryable(expression) .OrderBy(p => p.SortCode).ToList();
        }

        public ProductTagEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        #endregion

        #region 提交数据

        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }

        /// <summary>
        /// A non-empty keyValue means an edit, and Modify stamps the entity with that key before
        /// the update; otherwise Create prepares a new record for insert.
        /// </summary>
        public void SaveForm(string keyValue, ProductTagEntity entity)
        {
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
        /// 保存明细
        /// </summary>
        /// <param name="jsondata"></param>
        public void SaveLines(string jsondata)
        {
            //打开事务
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                FactoryProductParam TagParam = new ObmeVex.Application.Code.FactoryProductParam();
                // Parses the JSON into separate add, remove and edit collections. Each collection
                // is turned back into JSON and deserialised as ProductTagItemEntity, so one
                // request can carry all three kinds of change.
                ListJsonData lParam = TagParam.ToParamDataList(jsondata);
                //单个新增
                List<ProductTagItemEntity> addListT = new List<ProductTagItemEntity> { };
                List<ProductTagItemEntity> editListT = new List<ProductTagItemEntity> { };
                List<ProductTagItemEntity> removeListT = new List<ProductTagItemEntity> { };
                //新增数据
                if (lParam.addData.Count > 0)
                {
                    foreach (ProductTagItemEntity itemT in lParam.addData.ToJson().ToList<ProductTagItemEntity>())
                    {
                        itemT.Create();
                        // New items start with SortCode 0 whatever value the client sent.
                        itemT.SortCode = 0;
                        addListT.Add(itemT);
                    }
                    db.Insert<ProductTagItemEntity>(addListT);
                }
                //删除数据
                if (lParam.removeData.Count > 0)
                {
                    //删除数据
                    foreach (ProductTagItemEntity itemR in lParam.removeData.ToJson().ToList<ProductTagItemEntity>())
                    {
                        // Removed items go to the delete exactly as deserialised, with no Create
                        // or Modify.
                        removeListT.Add(itemR);
                    }
                    db.Delete<ProductTagItemEntity>(removeListT);
                }

                //修改数据
                if (lParam.editData.Count > 0)
                {
                    //修改数据
                    foreach (ProductTagItemEntity itemE in lParam.editData.ToJson().ToList<ProductTagItemEntity>())
                    {
                        // Each edited item is stamped with its own ProductTagItemId rather than
                        // with a separate key argument.
                        itemE.Modify(itemE.ProductTagItemId);
                        editListT.Add(itemE);
                    }
                    db.Update<ProductTagItemEntity>(editListT);
                }


                // Nothing is persisted until this commit; an empty payload still opens and commits
                // an empty transaction.
                db.Commit();
            }
            catch (Exception ex)
            {
                db.Rollback();
                throw;
            }
        }
        /// <summary>
        /// Applies a batch keyed by operation type in one transaction. Dictionary keys are unique,
        /// so each list is taken at most once, and its entities are written as given, without
        /// Create or Modify.
        /// </summary>
        public void Save(Dictionary<OperationType, List<ProductTagEntity>> entity)
        {
            // A null or empty dictionary returns before any transaction is opened.
            if (entity == null || entity.Count < 1)
            {
                return;
            }

            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                List<ProductTagEntity> addList = new List<ProductTagEntity>();
                List<ProductTagEntity> updateList = new List<ProductTagEntity>();
                List<ProductTagEntity> deleteList = new List<ProductTagEntity>();
                foreach (KeyValuePair<OperationType, List<ProductTagEntity>> item in entity)
                {
                    if (item.Key == OperationType.Insert)
                    {
                        addList = item.Value;
                    }
                    if (item.Key == OperationType.Update)
                    {
                        updateList = item.Value;
                    }
                    if (item.Key == OperationType.Delete)
                    {
                        deleteList = item.Value;
                    }
                }

                // Each list is null-checked because a dictionary entry may map an operation to
                // null. The order here is insert, update, delete, while SaveLines deletes before
                // it updates.
                if (addList != null && addList.Count > 0)
                {
                    db.Insert(addList);
                }

                if (updateList != null && updateList.Count > 0)
                {
                    db.Update(updateList);
                }
                if (deleteList != null && deleteList.Count > 0)
                {
                    db.Delete(deleteList);
                }
                db.Commit();
            }
            catch (Exception ex)
            {
                db.Rollback();
                throw ex;
            }
        }
        #endregion
    }
}
