/*
 * Replaces all of a customer's brands at once. Every existing row for the customer is deleted, and
 * each given entity gets Create() stamps and the customer id. The whole list is then inserted, all
 * through one repository obtained from BeginTrans.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Data.Repository;
using System;
using System.Collections.Generic;

namespace ObmeVex.Application.Service.CustomerManage
{
    /// <summary>
    /// 客户品牌服务类
    /// </summary>
    public class CustomerBrandsService : RepositoryFactory<CustomerBrandsEntity>
    {
        /// <summary>
        /// 以给出的品牌替换客户原有的品牌
        /// </summary>
        public void SaveBrandsForm(List<CustomerBrandsEntity> brandsList, string customerId)
        {
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                // The delete comes first, so the insert is a full replacement rather than a merge.
                db.Delete<CustomerBrandsEntity>(t => t.CustomerId == customerId);
                foreach (CustomerBrandsEntity item in brandsList)
                {
                    // Create() is called before CustomerId is set, so it cannot overwrite the
                    // customer id. It does give each item a fresh key.
                    item.Create();
                    item.CustomerId = customerId;
                }
                db.Insert(brandsList);
                db.Commit();
            }
            catch (Exception)
            {
                // Any failure, including a null brandsList reaching the foreach after the delete,
                // calls Rollback. The bare throw then rethrows the original exception.
                db.Rollback();
                throw;
            }
        }
    }
}
