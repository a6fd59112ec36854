/*
 * Queries, saves and bulk-flags new-product records through the generic repository base. The paged
 * client query builds a predicate from optional filters. The plain list returns only rows that are
 * not deleted and are enabled. BatchUpdate sets the enabled and deleted flags for a set of product
 * ids in one SQL update.
 */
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
    public class ActivityNewProductService : RepositoryFactory<ActivityNewProductEntity>, IActivityNewProductService
    {
        public IEnumerable<ActivityNewProductEntity> GetPageList(Pagination pagination, string queryJson)
        {
            return this.BaseRepository().FindList(pagination);
        }
        public IEnumerable<ActivityNewProductEntity> GetPageList(Pagination pagination, ReqClientGetListActivityNewProductEntity data, bool isWx = false)
        {
            // Starting from an always-true predicate lets each filter below be appended only when
            // its input is present.
            var expression = LinqExtensions.True<ActivityNewProductEntity>();
            expression = expression.And(t => t.DeleteMark == 0);

            if (isWx)
            {
                // For callers flagged isWx, products whose OpenDate is later than the current time
                // are left out.
                expression = expression.And(t => t.OpenDate.Value<=DateTime.Now);
            }

            if (!string.IsNullOrWhiteSpace(data.SearchString))
            {
                expression = expression.And(t => t.Title.Contains(data.SearchString) || t.SubTitle.Contains(data.SearchString));
            }

            // CustomerEnCode takes precedence; manageId is used only when CustomerEnCode is blank,
            // so at most one customer filter applies.
            if (!string.IsNullOrWhiteSpace(data.CustomerEnCode))
            {
                expression = expression.And(t => t.CustomerId == data.CustomerEnCode);
            }
            else if (!string.IsNullOrWhiteSpace(data.manageId))
            {
                expression = expression.And(t => t.CustomerId == data.manageId);
            }

            // FindList applies both the predicate and the pagination settings.
            return this.BaseRepository().FindList(expression, pagination);

        }

        public IEnumerable<ActivityNewProductEntity> GetList(string queryJson)
        {
            // Only rows with DeleteMark 0 and EnabledMark 1 are returned.
            return this.BaseRepository().IQueryable(t => t.DeleteMark == 0 && t.EnabledMark == 1).ToList();
        }
        public ActivityNewProductEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        public void RemoveForm(string keyValue)
        {
            this.BaseRepository().Delete(keyValue);
        }
        public void SaveForm(string keyValue, ActivityNewProductEntity entity)
        {
            // A non-empty key means an edit of that record; an empty key inserts the entity as
            // new.
            if (!string.IsNullOrEmpty(keyValue))
            {
                entity.Modify(keyValue);
                this.BaseRepository().Update(entity);
            }
            else
            {
                this.BaseRepository().Insert(entity);
            }
        }

        public void BatchUpdate(ReqClientActivityNewProductEntity data)
        {
            // A null EnabledMark defaults to 1. For example, a request that sets only DeleteMark =
            // 1 for some ids also writes EnabledMark = 1 for them.
            if (data.EnabledMark == null)
            {
                data.EnabledMark = 1;
            }
            var sb = new System.Text.StringBuilder();
            var parameter = new List<DbParameter>();
            // Both flag values are written into the statement text, while the ids are bound
            // through the parameter list that AddIn fills.
            sb.AppendFormat(" update Activity_NewProduct set EnabledMark={0},DeleteMark={1} where 1=1 ", data.EnabledMark, data.DeleteMark);
            sb.Append(" and NewProductId in (" + DbParameters.AddIn(parameter, data.NewProductIds) + ") ");

            this.BaseRepository().ExecuteBySql(sb.ToString(), parameter.ToArray());
        }
    }
}
