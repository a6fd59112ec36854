/*
 * Staging store for factory stock rows that feed Proc_Stock_DifferenceUpdate. Unlike the diamond
 * and product services, neither save path deletes earlier rows. Save appends the submitted stock
 * with factory, status and stock type stamped on each row, commits, then runs the procedure for
 * that factory and stock type. The list-based SaveForm inserts without a transaction and runs the
 * same procedure with fixed arguments. The single-row CRUD methods and the list methods, which
 * ignore queryJson, work as in the other staging services.
 */
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.IService.ProductManage;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.Extension;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;


namespace ObmeVex.Application.Service.ProductManage
{
    public class TemProductStockService : RepositoryFactory<TemProductStockEntity>, ITemProductStockService
    {
        public IEnumerable<TemProductStockEntity> GetPageList(Pagination pagination, string queryJson)
        {
            return this.BaseRepository().FindList(pagination);
        }
        public IEnumerable<TemProductStockEntity> GetList(string queryJson)
        {
            return this.BaseRepository().IQueryable().ToList();
        }
        public TemProductStockEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        public void SaveForm(string keyValue, TemProductStockEntity entity)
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

        public void SaveForm(List<TemProductStockEntity> entityList)
        {
            // The procedure runs only when Insert reports more than zero rows written, so an empty
            // list triggers nothing.
            var state = BaseRepository().Insert(entityList);
            if (state > 0)
            {
                // These arguments are fixed: stock type 1, a set factory id, and a set system user
                // id and name. None of them is taken from the inserted rows.
                DbParameter[] parameters = new DbParameter[]
                                       {
                     DbParameters.CreateDbParameter("@StockType", 1),
                     DbParameters.CreateDbParameter("@FactoryId", "fe1675cd-7e73-4f57-8630-ce3dea5aa830"),
                     DbParameters.CreateDbParameter("@UserId", "SYSTEM2"),
                       DbParameters.CreateDbParameter("@UserName", "系统自动更新2")
                                       };
                BaseRepository().ExecuteByProc("Proc_Stock_DifferenceUpdate", parameters);
            }
        }
        public void Save(ReqFactoryStockEntity data)
        {
            var baseRepository = new RepositoryFactory().BaseRepository();
            var repository = baseRepository.BeginTrans();
            try
            {
                var stocks = data.Stock;
                foreach (var item in stocks)
                {
                    // Every row gets a new identity, the request's factory and stock type, and
                    // Status 1, overriding what the caller sent.
                    item.Create();
                    item.FactoryId = data.manageId;
                    item.Status = 1;
                    item.StockType = data.StockType;
                }
                repository.Insert<TemProductStockEntity>(stocks);
                repository.Commit();
                DbParameter[] parameters = new DbParameter[]
                                   {
                         DbParameters.CreateDbParameter("@StockType", data.StockType),
                         DbParameters.CreateDbParameter("@FactoryId", data.manageId),
                         DbParameters.CreateDbParameter("@UserId", data.userId),
                         DbParameters.CreateDbParameter("@UserName", data.CreateUserName)
                                   };
                // Called after Commit so the procedure reads the appended rows. Its stock type and
                // factory match the values stamped on the rows above.
                this.BaseRepository().ExecuteByProc("Proc_Stock_DifferenceUpdate", parameters);
            }
            catch (Exception ex)
            {
                repository.Rollback();
                throw ex;
            }
        }


    }
}
