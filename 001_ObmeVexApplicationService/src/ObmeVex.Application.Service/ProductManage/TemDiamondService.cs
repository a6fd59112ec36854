/*
 * Staging store for a factory's diamond data. Besides plain CRUD on the default repository, Save
 * replaces all of one factory's staging rows inside a transaction. After the commit it runs the
 * stored procedure Proc_Diamond_DifferenceUpdate with the factory and user. The queryJson
 * arguments of the list methods are not used, so those methods return every row.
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
    public class TemDiamondService : RepositoryFactory<TemDiamondEntity>, ITemDiamondService
    {
        public IEnumerable<TemDiamondEntity> GetPageList(Pagination pagination, string queryJson)
        {
            return this.BaseRepository().FindList(pagination);
        }
        public IEnumerable<TemDiamondEntity> GetList(string queryJson)
        {
            return this.BaseRepository().IQueryable().ToList();
        }
        public TemDiamondEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        /// <summary>
        /// Deletes the row by key outright, unlike the soft deletes in the tag services.
        /// </summary>
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        public void SaveForm(string keyValue, TemDiamondEntity entity)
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

        public void Save(ReqFactoryDiamondEntity data)
        {
            var baseRepository = new RepositoryFactory().BaseRepository();
            var repository = baseRepository.BeginTrans();
            try
            {
                StringBuilder strSql = new StringBuilder();
                // Clearing the factory's existing rows first makes Save a full replacement: after
                // a call, only the rows sent in data.Diamond remain for that factory.
                strSql.Append(" delete from Tem_Product_Diamond ");
                strSql.Append(" where FactoryId=@FactoryId ");
                repository.ExecuteBySql(strSql.ToString(), DbParameters.CreateDbParameter("@FactoryId", data.manageId ?? ""));
                var stocks = data.Diamond;
                foreach (var item in stocks)
                {
                    // Each row gets a new identity from Create and is tied to the factory. Status
                    // and Spot default to 1 when they are not sent.
                    item.Create();
                    item.FactoryId = data.manageId;
                    if (item.Status == null)
                        item.Status = 1;
                    if (item.Spot == null)
                        item.Spot = 1;
                }
                repository.Insert<TemDiamondEntity>(stocks);
                // The commit comes before the procedure call, which runs on another repository
                // instance, so the procedure works on the new rows already committed.
                repository.Commit();
                DbParameter[] parameters = new DbParameter[]
                                   {
                     DbParameters.CreateDbParameter("@FactoryId", data.manageId),
                     DbParameters.CreateDbParameter("@UserId", data.userId),
                       DbParameters.CreateDbParameter("@UserName", data.CreateUserName)
                                   };
                this.BaseRepository().ExecuteByProc("Proc_Diamond_DifferenceUpdate", parameters);
            }
            catch (Exception ex)
            {
                repository.Rollback();
                throw ex;
            }
        }

    }
}
