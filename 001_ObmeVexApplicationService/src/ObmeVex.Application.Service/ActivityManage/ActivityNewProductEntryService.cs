/*
 * Reads, saves and batch-deletes new-product entry records through the generic repository base.
 * The filtered list query hides rows whose DeleteMark is 1 and sorts by SortCode, then Title.
 * SaveForm writes the entry inside a transaction, and on insert also adds a companion activity
 * code row. BatchUpdate deletes the chosen entries together with the Activity_Code rows whose
 * ValueId matches those entry ids, in a single SQL batch.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.ActivityManage;
using ObmeVex.Application.IService.ActivityManage;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.Extension;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;

namespace ObmeVex.Application.Service.ActivityManage
{
    public class ActivityNewProductEntryService : RepositoryFactory<ActivityNewProductEntryEntity>, IActivityNewProductEntryService
    {
        public IEnumerable<ActivityNewProductEntryEntity> GetPageList(Pagination pagination, string queryJson)
        {
            return this.BaseRepository().FindList(pagination);
        }
        public IEnumerable<ActivityNewProductEntryEntity> GetList(string queryJson)
        {
            return this.BaseRepository().IQueryable().ToList();
        }
        public IEnumerable<ActivityNewProductEntryEntity> GetList(ReqClientGetListActivityNewProductEntryEntity data)
        {
            // The predicate starts as always-true so each optional filter can be And-ed onto it; a
            // blank SearchString or NewProductId adds no condition.
            var expression = LinqExtensions.True<ActivityNewProductEntryEntity>();
            expression = expression.And(t => t.DeleteMark != 1);           
            if (!string.IsNullOrWhiteSpace(data.SearchString))
            {
                // A row matches when either CodeNo or Title contains the search text.
                expression = expression.And(t => t.CodeNo.Contains(data.SearchString) || t.Title.Contains(data.SearchString));
            }
            if (!string.IsNullOrWhiteSpace(data.NewProductId))
            {
                expression = expression.And(t => t.NewProductId == data.NewProductId);
            }
            // For example, two entries that both have SortCode 1 come out in Title order.
            return this.BaseRepository().IQueryable(expression).OrderBy(t => t.SortCode).ThenBy(t => t.Title).ToList();
        }
        public ActivityNewProductEntryEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        public void SaveForm(string keyValue, ActivityNewProductEntryEntity entity, ActivityCodeEntity activityCodeEntity)
        {
            // The transaction is opened on a non-generic repository so the entry and the activity
            // code, which are different entity types, commit or roll back together.
            var repo = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                if (!string.IsNullOrEmpty(keyValue))
                {
                    // On edit only the entry is updated, and activityCodeEntity is not used.
                    entity.Modify(keyValue);

                    repo.Update(entity);
                }
                else
                {
                    repo.Insert(entity);

                    // A new entry gets its activity code row in the same transaction as the entry
                    // itself.
                    repo.Insert(activityCodeEntity);
                }
                repo.Commit();
            }
            catch (Exception)
            {
                // Any failure rolls back both inserts and then rethrows the original exception.
                repo.Rollback();
                throw;
            }
        }

        public void BatchUpdate(ReqClientActivityNewProductEntryEntity data)
        {
            var sb = new System.Text.StringBuilder();           
            var parameter = new List<DbParameter>();
            sb.AppendFormat(" delete from Activity_NewProductEntry where 1=1 ");           
            // AddIn is given the shared parameter list, and the text it returns fills the IN
            // clause.
            sb.Append(" and NewProductEntryId in (" + DbParameters.AddIn(parameter, data.NewProductEntryIds) + ") ");

            // This second statement follows a semicolon, so both deletes run in one ExecuteBySql
            // call. It removes code rows whose ValueId is one of the entry ids.
            sb.AppendFormat("; delete from Activity_Code where 1=1 ");
            sb.Append(" and ValueId in (" + DbParameters.AddIn(parameter, data.NewProductEntryIds) + ") ");
            this.BaseRepository().ExecuteBySql(sb.ToString(), parameter.ToArray());
        }
    }
}
