/*
 * Staging store for a factory's main product stock. Save deletes the factory's existing staging
 * rows, inserts the submitted list and commits, then calls Proc_Product_StockNumsUpdate with the
 * factory and user. The other members are plain CRUD on the default repository, and the list
 * methods ignore queryJson and return all rows.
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
using System.Text;


namespace ObmeVex.Application.Service.ProductManage
{
    public class TemProductMainService : RepositoryFactory<TemProductMainEntity>, ITemProductMainService
    {
        public IEnumerable<TemProductMainEntity> GetPageList(Pagination pagination, string queryJson)
        {
            return this.BaseRepository().FindList(pagination);
        }
        public IEnumerable<TemProductMainEntity> GetList(string queryJson)
        {
            return this.BaseRepository().IQueryable().ToList();
        }
        public TemProductMainEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        public void SaveForm(string keyValue, TemProductMainEntity entity)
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

        public void Save(ReqFactoryEditProductStockEntity data)
        {
            var baseRepository = new RepositoryFactory().BaseRepository();
            var repository = baseRepository.BeginTrans();
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(" delete from Tem_Product_ProductMain ");
                strSql.Append(" where FactoryId=@FactoryId ");
                // The delete is keyed on data.manageId, but Save neither calls Create nor sets
                // FactoryId, so the inserted rows keep whatever key and FactoryId the caller set.
                // Those rows must carry the same FactoryId for the next Save to remove them.
                repository.ExecuteBySql(strSql.ToString(), DbParameters.CreateDbParameter("@FactoryId", data.manageId ?? ""));
                var stocks = data.TemProductMainList;
                repository.Insert<TemProductMainEntity>(stocks);
                repository.Commit();
                DbParameter[] parameters = new DbParameter[]
                                   {
                     DbParameters.CreateDbParameter("@FactoryId", data.manageId),
                     DbParameters.CreateDbParameter("@UserId", data.userId),
                       DbParameters.CreateDbParameter("@UserName", data.CreateUserName)
                                   };
                // Runs only after the commit, so the procedure reads the new rows. It receives
                // manageId, userId and CreateUserName as sent, without the empty-string fallback
                // used in the delete.
                this.BaseRepository().ExecuteByProc("Proc_Product_StockNumsUpdate", parameters);
            }
            catch (Exception ex)
            {
                repository.Rollback();
                throw ex;
            }
        }


    }
}
