/*
 * Manages customer records in Client_Customer, which sit in layers (1 for the top customer, 3 for
 * stores) and are tied together through a ClassList string that holds ancestor ids and ends with
 * the customer's own id. Reads either build a LINQ predicate with LinqExtensions or build
 * parameterized SQL, and both go to the base repository. SaveForm creates or edits a customer.
 * Creating a layer-1 customer also inserts default groups, a rate record, brands, group
 * permissions and an admin contact, across two transactions with compensating deletes if the
 * second one fails. RemoveForm soft-deletes a customer together with its contacts, groups and
 * trail records in one transaction. CreateUser, CreateBrands, GetListGroup and CreateRate only
 * build entities; their callers save them.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CommonManage;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.SystemManage;
using ObmeVex.Application.IService.CustomerManage;
using ObmeVex.Application.IService.SystemManage;
using ObmeVex.Application.Service.SystemManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.Client;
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
using System.Text;

namespace ObmeVex.Application.Service.CustomerManage
{
    public class CustomerService : RepositoryFactory<CustomerEntity>, ICustomerService
    {
        //coderuleService
        private ICodeRuleService coderuleService = new CodeRuleService();

        #region 获取数据
        public IEnumerable<CustomerEntity> GetList()
        {
            // Rows with DeleteMark 1 are left out and all other values are kept, newest CreateDate
            // first. ToList runs the query at once rather than returning a deferred query.
            return this.BaseRepository().IQueryable(p=>p.DeleteMark!=1).OrderByDescending(t => t.CreateDate).ToList();
        }
        public IEnumerable<CustomerEntity> GetList(ReqClientEditCustomerEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append("SELECT * FROM Client_Customer WHERE 1=1 ");
            // A device value of 11 searches the DiamondWebSite column; any other value searches
            // ShopWebSite.
            if (data.device == 11)
            {
                // Both the stored comma-separated site list and the domain are wrapped in commas,
                // so only whole entries match. For example, "a.com,b.com" becomes ",a.com,b.com,"
                // and matches Domain "b.com" through ",b.com,", but does not match Domain "com".
                strSql.Append(" AND CONCAT(',',DiamondWebSite,',') like CONCAT('%,',@Domain,',%') ");
            }
            else
            {
                strSql.Append(" AND CONCAT(',',ShopWebSite,',') like CONCAT('%,',@Domain,',%') ");
            }
            // A null Domain is sent as an empty string, and the pattern "%,,%" then matches only a
            // list that is empty or has an empty entry.
            parameter.Add(DbParameters.CreateDbParameter("@Domain", data.Domain ?? ""));
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        /// <summary>
        /// 品牌列表
        /// </summary>
        /// <param name="pagination">分页</param>
        /// <param name="queryJson">查询字段</param>
        /// <returns></returns>
        public IEnumerable<CustomerEntity> GetPageList(Pagination pagination, string queryJson)
        {
            // Starts from an always-true predicate and ANDs filters onto it. The base filter keeps
            // live (DeleteMark 0) layer-1 customers only.
            var expression = LinqExtensions.True<CustomerEntity>();
            expression = expression.And(t => t.DeleteMark == 0 && t.Layer == 1);
            var queryParam = queryJson.ToJObject();
            // The keyword filter needs both condition and keyword to be set. A condition that none
            // of the cases names adds no filter, and the search then returns every live layer-1
            // row.
            if (!queryParam["condition"].IsEmpty() && !queryParam["keyword"].IsEmpty())
            {
                string condition = queryParam["condition"].ToString();
                string keyword = queryParam["keyword"].ToString();
                switch (condition)
                {
                    case "EnCode":
                        expression = expression.And(t => t.EnCode.Contains(keyword));
                        break;
                    case "FullName":
                        expression = expression.And(t => t.FullName.Contains(keyword));
                        break;
                    case "Contact":
                        expression = expression.And(t => t.Contact.Contains(keyword));
                        break;
                    case "TraceUserName":
                        expression = expression.And(t => t.TraceUserName.Contains(keyword));
                        break;
                }
            }
            // CustTypeId is matched exactly and combines with any keyword filter.
            if (!queryParam["CustTypeId"].IsEmpty())
            {
                string CustTypeId = queryParam["CustTypeId"].ToString();
                expression = expression.And(t => t.CustTypeId == CustTypeId);
            }
            return this.BaseRepository().FindList(expression, pagination);
        }
        /// <summary>
        /// 门店列表
        /// </summary>
        /// <param name="pagination">分页</param>
        /// <param name="queryJson">查询字段</param>
        /// <returns></returns>
        public IEnumerable<CustomerEntity> GetStorePageList(Pagination pagination, string queryJson)
        {
            var expression = LinqExtensions.True<CustomerEntity>();
            // Unlike the layer-1 list, this keeps any DeleteMark other than 1, and it returns
            // layer-3 stores only.
            expression = expression.And(t => t.DeleteMark != 1 && t.Layer == 3);
            var queryParam = queryJson.ToJObject();
            // ClassList holds ancestor ids, so a substring match on topId keeps the stores that
            // sit under that top customer.
            if (!queryParam["topId"].IsEmpty())
            {
                string topId = queryParam["topId"].ToString();
                expression = expression.And(t => t.ClassList.Contains(topId));
            }
            if (!queryParam["AgentId"].IsEmpty())
            {
                string AgentId = queryParam["AgentId"].ToString();
                // An AgentId of "0" means all agents, so no ParentId filter is added.
                if (AgentId!="0")
                {
                    expression = expression.And(t => t.ParentId == AgentId);
                }
            }
            if (!queryParam["keyword"].IsEmpty())
            {
                string keyword = queryParam["keyword"].ToString();
                // The keyword is OR-ed across five columns, so a store matches if any one of them
                // contains it.
                expression = expression.And(t => t.FullName.Contains(keyword)||t.ShortName.Contains(keyword)||t.EnCode.Contains(keyword)||t.Contact.Contains(keyword)||t.Mobile.Contains(keyword));
            }
            return this.BaseRepository().FindList(expression, pagination);
        }
        /// <summary>
        /// 品牌列表
        /// </summary>
        /// <param name="pagination">分页</param>
        /// <param name="data">查询条件</param>
        /// <returns></returns>
        public IEnumerable<CustomerEntity> GetPageList(Pagination pagination,ReqClientGetListCustomerEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append("SELECT * FROM Client_Customer WHERE 1=1 ");
            // Keeps the descendants of manageId: rows whose ClassList contains that id, with the
            // manage customer itself left out. The match is a plain substring test.
            strSql.Append(" AND (CustomerId <> @CustomerId AND ClassList like CONCAT('%',@CustomerId,'%')) ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerId", data.manageId));
            if (data != null)
            {
                if (!string.IsNullOrEmpty(data.SearchString))
                {
                    // The same parameter serves all three LIKE tests. The value is wrapped in % on
                    // the next line, so each test is a contains match.
                    strSql.Append(" AND ( FullName like @SearchString or ShortName like @SearchString or Mobile like @SearchString ) ");
                    parameter.Add(DbParameters.CreateDbParameter("@SearchString", "%" + data.SearchString + "%"));
                }
                // A zero Layer or CheckMark means no filter on that column, so zero can't be used
                // to search for rows whose value is 0.
                if (data.Layer!=0)
                {
                    strSql.Append(" AND Layer=@Layer ");
                    parameter.Add(DbParameters.CreateDbParameter("@Layer", data.Layer));
                }
                if (!string.IsNullOrEmpty(data.Province))
                {
                    strSql.Append(" AND Province=@Province ");
                    parameter.Add(DbParameters.CreateDbParameter("@Province", data.Province));
                }
                if (!string.IsNullOrEmpty(data.City))
                {
                    strSql.Append(" AND City=@City ");
                    parameter.Add(DbParameters.CreateDbParameter("@City", data.City));
                }
                if (data.CheckMark != 0)
                {
                    strSql.Append(" AND CheckMark=@CheckMark ");
                    parameter.Add(DbParameters.CreateDbParameter("@CheckMark", data.CheckMark));
                }
              
                // DeleteMark 0 asks for live rows; any other value asks for rows that have been
                // deleted in any way.
                if (data.DeleteMark==0)
                {
                    strSql.Append(" AND DeleteMark=0 ");
                }
                else
                {
                    strSql.Append(" AND DeleteMark!=0 ");
                }
               
            }
            // The paging is applied by the repository on top of the built SQL.
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
        }
        public CustomerEntity GetEntity(string keyValue)
        {
            return this.BaseRepository().FindEntity(keyValue);
        }
        public CustomerEntity GetEntityByEnCode(string EnCode)
        {
            var expression = LinqExtensions.True<CustomerEntity>();
            // Only live rows are searched. A blank EnCode adds no code filter, and the result is
            // then whichever live row the repository returns first.
            expression = expression.And(t => t.DeleteMark == 0);
            if (!string.IsNullOrWhiteSpace(EnCode))
            {
                expression = expression.And(t => t.EnCode == EnCode);
            }
            return this.BaseRepository().FindEntity(expression);
        }
        public CustomerEntity GetTopEntity(string keyValue)
        {
            // The subquery reads the ClassList of the given customer. The outer query keeps the
            // layer-1 rows whose id appears in that ClassList, which is the top customer of that
            // chain. An unknown or null key yields no rows, and FirstOrDefault then returns null.
            string strSql = "select * from Client_Customer where (select ClassList from  Client_Customer where CustomerId = @CustomerId) like CONCAT('%',CustomerId,'%') and Layer = 1";
            DbParameter[] parameter = new DbParameter[] { DbParameters.CreateDbParameter("@CustomerId", keyValue ?? "") };
            return this.BaseRepository().FindList(strSql, parameter).FirstOrDefault();
        }
        public IEnumerable<CustomerEntity> GetTopCustomerList()
        {
            // No DeleteMark filter is applied here, so deleted top customers are included. The
            // query is deferred until it is enumerated.
            return this.BaseRepository().IQueryable(p => p.Layer == 1);
        }
        /// <summary>
        /// 取得子级分公司
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CustomerEntity> GetManageList(string classList)
        {
            // LOCATE keeps customers whose id occurs anywhere in the passed ClassList string,
            // limited to CheckMark 1, deepest layer first. A null classList becomes empty, so
            // nothing matches.
            string strSql = "select * from Client_Customer WHERE LOCATE(CustomerId,@ClassList)>0 and CheckMark =1 order by Layer desc";
            DbParameter[] parameter = new DbParameter[] { DbParameters.CreateDbParameter("@ClassList", classList ?? "") };
            return this.BaseRepository().FindList(strSql, parameter);
        }



        #endregion

        #region 提交数据
        /// <summary>
        /// Returns true when the name is free, meaning no other row has it. Passing the edited
        /// record's key leaves that record out, so it does not clash with itself. Deleted rows
        /// still count as using the name.
        /// </summary>
        public bool ExistFullName(string fullName, string keyValue)
        {
            var expression = LinqExtensions.True<CustomerEntity>();
            expression = expression.And(t => t.FullName == fullName);
            if (!string.IsNullOrEmpty(keyValue))
            {
                expression = expression.And(t => t.CustomerId != keyValue);
            }
            if (this.BaseRepository().IQueryable(expression).Count() == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public void RemoveForm(string keyValue)
        {
            // All soft deletes share this transaction. Any exception rolls back every change and
            // is rethrown.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                //删除客户记录
                CustomerEntity entity = GetEntity(keyValue);
                // Soft delete: the row stays in the table and is marked deleted and disabled.
                entity.DeleteMark = 1;
                entity.EnabledMark = 0;
                entity.Modify(keyValue);
                db.Update(entity);
                
                //删除相关联系人
                List<CustomerContactEntity> customerContactEntitys = db.IQueryable<CustomerContactEntity>(p => p.CustomerId == keyValue).ToList();
                // Every contact of the customer is marked deleted and disabled, and then all of
                // them are updated in one call.
                if (customerContactEntitys.Count > 0)
                {
                    List<CustomerContactEntity> updateContactList = new List<CustomerContactEntity>();

                    foreach (CustomerContactEntity item in customerContactEntitys)
                    {
                        item.DeleteMark = 1;
                        item.EnabledMark = 0;
                        item.Modify(item.CustomerContactId);
                        updateContactList.Add(item);
                    }
                    db.Update(updateContactList);
                }
                


                //判断是否有分组数据
                //删除相关分组
                List<CustomerGroupEntity> customerGroupEntitys = db.IQueryable<CustomerGroupEntity>(p =>p.CustomerId==keyValue).ToList();
                // Groups are only marked deleted; their EnabledMark is left unchanged.
                if (customerGroupEntitys.Count > 0)
                {
                    List<CustomerGroupEntity> updateGroupList = new List<CustomerGroupEntity>();

                    foreach (CustomerGroupEntity item in customerGroupEntitys)
                    {
                        item.DeleteMark = 1;
                        item.Modify(item.GroupId);
                        updateGroupList.Add(item);
                    }
                    db.Update(updateGroupList);
                }
                // Trail records are linked by ObjectId rather than CustomerId.
                List<TrailRecordEntity> trailRecordEntitys = db.IQueryable<TrailRecordEntity>(p => p.ObjectId == keyValue).ToList();
                if (trailRecordEntitys.Count > 0)
                {
                    List<TrailRecordEntity> updateTrailList = new List<TrailRecordEntity>();

                    foreach (var item in trailRecordEntitys)
                    {
                        item.DeleteMark = 1;
                        item.Modify(item.TrailId);
                        updateTrailList.Add(item);
                    }
                    db.Update(updateTrailList);
                }
                // Nothing is written until this commit, so a failure partway through leaves all
                // four tables untouched.
                db.Commit();
            }
            catch (Exception)
            {
                db.Rollback();
                throw;
            }
        }
        public void OpenCheckMark(string keyValue,int checkmark)
        {
            var entity = GetEntity(keyValue);
            if (!string.IsNullOrEmpty(keyValue))
            {
                // Sets ModifyDate directly instead of calling Modify, so the other audit fields
                // that Modify may set are left as they were.
                entity.CheckMark = checkmark;
                entity.ModifyDate = System.DateTime.Now;

                this.BaseRepository().Update(entity);
            }
        }
        /// <summary>
        /// 保存表单（新增、修改）
        /// </summary>
        /// <param name="keyValue">主键</param>
        /// <param name="entity">实体</param>
        /// <param name="brands">品牌</param>
        public void SaveForm(string keyValue, CustomerEntity entity,string brands,string UserName=null,string UserPassword=null)
        {
            // This transaction covers the main insert or update. The layer-1 create path also uses
            // second and third transactions further down.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            // A non-empty key means an edit of an existing customer; an empty key means a new
            // customer.
            if (!string.IsNullOrEmpty(keyValue))
            {
                CustomerBrandsService _customerBrandService = new CustomerBrandsService();
                entity.Modify(keyValue);
                db.Update(entity);
                // Editing a top customer pushes its four marks down to every layer-3 store whose
                // ClassList contains its id. This happens in the same transaction as the edit, so
                // both succeed or fail together.
                if (entity.Layer == 1)
                {
                    IEnumerable<CustomerEntity> customerEntities = db.FindList<CustomerEntity>(p => p.ClassList.Contains(keyValue) && p.Layer == 3);
                    List<CustomerEntity> updateCustomerList = new List<CustomerEntity>();
                    foreach (var item in customerEntities)
                    {
                        item.MatchMark = entity.MatchMark;
                        item.GoldTagMark = entity.GoldTagMark;
                        item.CertificateMark = entity.CertificateMark;
                        item.LetteringMark = entity.LetteringMark;
                        item.ModifyDate = System.DateTime.Now;
                        updateCustomerList.Add(item);
                    }
                    db.Update(updateCustomerList);
                }
                db.Commit();
                // Brands are saved through CustomerBrandsService after the commit, outside the
                // transaction, so a brand failure leaves the customer edit in place.
                if (!string.IsNullOrEmpty(brands))
                {
                    List<CustomerBrandsEntity> list = brands.ToList<CustomerBrandsEntity>();

                    _customerBrandService.SaveBrandsForm(list, entity.CustomerId);
                }
                
            }
            else
            {
                // The id is appended to ClassList after Create, with no separator added. For
                // example, a caller-supplied "A," plus new id "C" becomes "A,C".
                entity.Create();
                entity.ClassList = entity.ClassList+ entity.CustomerId;
                // The code rule service produces the next bill code for the creating user under a
                // fixed rule id.
                entity.EnCode = coderuleService.SetBillCode(entity.CreateUserId, "1d3797f6-5cd2-41bc-b769-27f2513d61a9", "");
                List<CustomerGroupEntity> customerGroupEntitys = new List<CustomerGroupEntity>();
                List<CustomerAuthorizeEntity> CustomerAuthorizeEntitys = new List<CustomerAuthorizeEntity>();
                List<CustomerBrandsEntity> CustomerBrandsEntitys = new List<CustomerBrandsEntity>();
                // A top customer gets a registration image URL built from its ShortName, the
                // "registerurl" setting and its id. Other layers copy BrandId and MatchMark from
                // the layer-1 ancestor found in their ClassList, if one exists.
                if (entity.Layer == 1)
                {
                    string regUrl = ImageTools.GetExtensionImg(entity.ShortName, Config.GetValue("registerurl"), entity.CustomerId);
                    entity.RegUrl =regUrl;
                }
                else
                {
                    CustomerEntity topCustomer = db.FindEntity<CustomerEntity>(p => p.Layer == 1 && entity.ClassList.Contains(p.CustomerId));
                    if (topCustomer!=null)
                    {
                        entity.BrandId = topCustomer.BrandId;
                        entity.MatchMark = topCustomer.MatchMark;
                    }
                }
                db.Insert(entity);

                try
                {
                    List<CustomerBrandsEntity> customerBrandsEntities = new List<CustomerBrandsEntity>();
                    // Layer-1 path: the customer, groups, rate and brands are committed in db
                    // first, and only then are permissions and the admin contact written in
                    // dbgroup.
                    if (entity.Layer == 1)
                    {
                        customerGroupEntitys = GetListGroup(entity);
                        db.Insert(customerGroupEntitys);
                        CustomerRateEntity customerRateEntity = CreateRate(entity.CustomerId);
                        db.Insert(customerRateEntity);
                        if (!string.IsNullOrEmpty(brands))
                        {
                            CustomerBrandsEntitys =brands.ToList<CustomerBrandsEntity>();
                            customerBrandsEntities = CreateBrands(CustomerBrandsEntitys, entity.CustomerId);
                            db.Insert(customerBrandsEntities);
                        }
                        db.Commit();
                        #region 创建默认组权限
                        // Because db has already committed by this point, a failure here can't
                        // simply roll back. The catch below rolls back dbgroup and deletes the
                        // committed rows in a third transaction.
                        IRepository dbgroup = new RepositoryFactory().BaseRepository().BeginTrans();
                        try
                        {
                            var IQueryableGroupDefault = dbgroup.IQueryable<GroupDefaultNavigationEntity>();
                            foreach (CustomerGroupEntity item in customerGroupEntitys)
                            {

                                // Each new group takes the default navigation entries whose
                                // SysGroupId matches its own. Each entry becomes an authorize row
                                // that carries the NavigationId and ActionType.
                                List<GroupDefaultNavigationEntity> ListGroupDefault = IQueryableGroupDefault.Where(p => p.SysGroupId == item.SysGroupId).ToList();
                                if (ListGroupDefault.Count > 0 && ListGroupDefault != null)
                                {
                                    foreach (GroupDefaultNavigationEntity itemdefault in ListGroupDefault)
                                    {
                                        CustomerAuthorizeEntity customerAuthorizeEntity = new CustomerAuthorizeEntity();
                                        customerAuthorizeEntity.Create();
                                        customerAuthorizeEntity.GroupId = item.GroupId;
                                        customerAuthorizeEntity.NavName = itemdefault.NavigationId;
                                        customerAuthorizeEntity.ActionType = itemdefault.ActionType;
                                        CustomerAuthorizeEntitys.Add(customerAuthorizeEntity);
                                    }
                                }

                            }
                            dbgroup.Insert(CustomerAuthorizeEntitys);

                            // Picks the new group that has the customer's layer (1) and a
                            // GroupName containing "管理组", and the admin contact joins it. If no
                            // group matches, the GroupId access throws and the catch undoes the
                            // creation.
                            string GroupId = customerGroupEntitys.Where(p => { return entity.ClassList.Contains(p.CustomerId) && p.Layer == entity.Layer && p.GroupName.Contains("管理组"); }).FirstOrDefault().GroupId;
                            CustomerContactEntity customerContactEntity = CreateUser(entity, GroupId, UserName, UserPassword);
                            dbgroup.Insert(customerContactEntity);
                            dbgroup.Commit();
                        }
                        catch (Exception)
                        {
                            dbgroup.Rollback();
                            // Compensating deletes remove the brands, groups, rate and customer
                            // that db committed, in that order, before the exception is rethrown.
                            IRepository _db = new RepositoryFactory().BaseRepository().BeginTrans();
                            _db.Delete(customerBrandsEntities);
                            _db.Delete(customerGroupEntitys);
                            _db.Delete(customerRateEntity);
                            _db.Delete(entity);
                            _db.Commit();
                            db.Rollback();
                            throw;
                        }
                        #endregion
                    }
                    else
                    {
                        // For layers 2 and 3, the rate and admin contact go into the same db
                        // transaction as the customer. The management group is looked up among the
                        // existing groups of the customers in ClassList; for example, a layer-3
                        // store joins the layer-3 "管理组" group that GetListGroup created for its
                        // top customer.
                        CustomerRateEntity customerRateEntity = CreateRate(entity.CustomerId);
                        db.Insert(customerRateEntity);
                        string GroupId = db.FindEntity<CustomerGroupEntity>(p => entity.ClassList.Contains(p.CustomerId) && p.Layer == entity.Layer && p.GroupName.Contains("管理组")).GroupId;
                        CustomerContactEntity customerContactEntity = CreateUser(entity, GroupId, UserName, UserPassword);
                        db.Insert(customerContactEntity);
                        db.Commit();
                    }
                }
                catch (Exception)
                {
                    // Rolls back the db transaction before passing on any failure from the create
                    // path.
                    db.Rollback();
                    throw;
                }
                
            }
        }
        /// <summary>
        /// Builds the customer's system admin contact without saving it; SaveForm inserts it.
        /// </summary>
        public CustomerContactEntity CreateUser(CustomerEntity entity,string groupId,string UserName=null,string UserPassword=null)
        {
            CustomerContactEntity customerContactEntity = new CustomerContactEntity();
            customerContactEntity.Create();
            customerContactEntity.GroupId = groupId;
            customerContactEntity.SortCode = 99;
            // A fresh Secretkey is generated for each contact and is then used as the DES key for
            // its password.
            customerContactEntity.Secretkey = CommonHelper.CreateNo();
            // With no UserName given, the default is "sys" plus the customer's EnCode; for
            // example, EnCode "C001" gives "sysC001".
            customerContactEntity.UserName = UserName == null? "sys" + entity.EnCode: UserName;
            customerContactEntity.CustomerId = entity.CustomerId;
            customerContactEntity.IsSys = 1;
            customerContactEntity.Contact = "管理员";
            customerContactEntity.Mobile = entity.Mobile;
            customerContactEntity.SmsMobile = entity.Mobile;
            customerContactEntity.CreateUserId = entity.CreateUserId;
            customerContactEntity.CreateUserName = entity.CreateUserName;
            // With no UserPassword given, the "DefaultPassword" setting is used. The next line
            // stores only the encrypted form, keyed by this contact's own Secretkey.
            customerContactEntity.UserPassword = UserPassword == null ? Config.GetValue("DefaultPassword") : UserPassword;
            customerContactEntity.UserPassword = DESEncrypt.Encrypt(customerContactEntity.UserPassword, customerContactEntity.Secretkey);
            return customerContactEntity;
        }
        /// <summary>
        /// Copies BrandId, SortCode and BrandName into new entities that get fresh ids from Create
        /// and point at customerId. The input items are not changed.
        /// </summary>
        public List<CustomerBrandsEntity> CreateBrands(List<CustomerBrandsEntity> entitys, string customerId)
        {
            List<CustomerBrandsEntity> customerBrandsEntities = new List<CustomerBrandsEntity>();
            foreach (CustomerBrandsEntity item in entitys)
            {
                CustomerBrandsEntity customerBrandsEntity = new CustomerBrandsEntity();
                customerBrandsEntity.Create();
                customerBrandsEntity.BrandId = item.BrandId;
                customerBrandsEntity.CustomerId = customerId;
                customerBrandsEntity.SortCode = item.SortCode;
                customerBrandsEntity.BrandName = item.BrandName;
                customerBrandsEntities.Add(customerBrandsEntity);
            }
            return customerBrandsEntities;
        }
        /// <summary>
        /// Builds one group per detail entry of three data-item dictionaries,
        /// "Client_EnterpriseGroup", "Client_AgentGroup" and "Client_StoreGroup", for layers 1, 2
        /// and 3 in that order. All the groups belong to the new top customer, so lower layers can
        /// find their groups through ClassList.
        /// </summary>
        public List<CustomerGroupEntity> GetListGroup(CustomerEntity entity)
        {
            DataItemDetailService dataItemDetailService = new DataItemDetailService();
            DataItemService dataItemService = new DataItemService();
            List<CustomerGroupEntity> customerGroupEntities = new List<CustomerGroupEntity>();

            string itemId = dataItemService.GetEntityByCode("Client_EnterpriseGroup").ItemId;
            foreach (DataItemDetailEntity item in dataItemDetailService.GetList(itemId).ToList())
            {
                CustomerGroupEntity customerGroupEntity = new CustomerGroupEntity();
                customerGroupEntity.Create();
                customerGroupEntity.GroupName = item.ItemName;
                // ItemValue becomes SysGroupId, which SaveForm matches against
                // GroupDefaultNavigationEntity to grant default permissions.
                customerGroupEntity.SysGroupId = item.ItemValue;
                customerGroupEntity.IsSys = 1;
                customerGroupEntity.Layer = 1;
                customerGroupEntity.CreateUserId = entity.CreateUserId;
                customerGroupEntity.CreateUserName = entity.CreateUserName;
                customerGroupEntity.CustomerId = entity.CustomerId;
                customerGroupEntity.DeleteMark = 0;
                customerGroupEntities.Add(customerGroupEntity);
            }
            itemId = dataItemService.GetEntityByCode("Client_AgentGroup").ItemId;
            foreach (DataItemDetailEntity item in dataItemDetailService.GetList(itemId).ToList())
            {
                CustomerGroupEntity customerGroupEntity = new CustomerGroupEntity();
                customerGroupEntity.Create();
                customerGroupEntity.GroupName = item.ItemName;
                customerGroupEntity.SysGroupId = item.ItemValue;
                customerGroupEntity.IsSys = 1;
                customerGroupEntity.Layer = 2;
                customerGroupEntity.CreateUserId = entity.CreateUserId;
                customerGroupEntity.CreateUserName = entity.CreateUserName;
                customerGroupEntity.CustomerId = entity.CustomerId;
                customerGroupEntity.DeleteMark = 0;
                customerGroupEntities.Add(customerGroupEntity);
            }
            itemId = dataItemService.GetEntityByCode("Client_StoreGroup").ItemId;
            foreach (DataItemDetailEntity item in dataItemDetailService.GetList(itemId).ToList())
            {
                CustomerGroupEntity customerGroupEntity = new CustomerGroupEntity();
                customerGroupEntity.Create();
                customerGroupEntity.GroupName = item.ItemName;
                customerGroupEntity.SysGroupId = item.ItemValue;
                customerGroupEntity.IsSys = 1;
                customerGroupEntity.Layer = 3;
                customerGroupEntity.CreateUserId = entity.CreateUserId;
                customerGroupEntity.CreateUserName = entity.CreateUserName;
                customerGroupEntity.CustomerId = entity.CustomerId;
                customerGroupEntity.DeleteMark = 0;
                customerGroupEntities.Add(customerGroupEntity);
            }
            return customerGroupEntities;
        }
        /// <summary>
        /// Builds a rate record for the customer with each of its rate fields set to 1.
        /// </summary>
        public CustomerRateEntity CreateRate(string customerId)
        {
            int value = 1;
            CustomerRateEntity customerRateEntity = new CustomerRateEntity();
            customerRateEntity.Create();
            customerRateEntity.CustomerId = customerId;
            customerRateEntity.Dia1000Fen = value;
            customerRateEntity.Dia100Fen = value;
            customerRateEntity.Dia10Fen = value;
            customerRateEntity.Dia110Fen = value;
            customerRateEntity.Dia120Fen = value;
            customerRateEntity.Dia130Fen = value;
            customerRateEntity.Dia140Fen = value;
            customerRateEntity.Dia150Fen = value;
            customerRateEntity.Dia200Fen = value;
            customerRateEntity.Dia20Fen = value;
            customerRateEntity.Dia250Fen = value;
            customerRateEntity.Dia300Fen = value;
            customerRateEntity.Dia30Fen = value;
            customerRateEntity.Dia400Fen = value;
            customerRateEntity.Dia40Fen = value;
            customerRateEntity.Dia500Fen = value;
            customerRateEntity.Dia50Fen = value;
            customerRateEntity.Dia60Fen = value;
            customerRateEntity.Dia70Fen = value;
            customerRateEntity.Dia80Fen = value;
            customerRateEntity.Dia90Fen = value;
            customerRateEntity.Ring = value;
            customerRateEntity.Stock = value;
            return customerRateEntity;
        }
        public void UpdateState(string keyValue, int State)
        {
            CustomerEntity customerEntity = GetEntity(keyValue);
            customerEntity.ModifyDate = System.DateTime.Now;
            // Only EnabledMark and ModifyDate change; DeleteMark is left as it was.
            customerEntity.EnabledMark = State;
            this.BaseRepository().Update(customerEntity);
        }
        public void UpdateRegUrl(string keyValue)
        {
            IRepository _db = new RepositoryFactory().BaseRepository().BeginTrans();
            CustomerEntity customerEntity = GetEntity(keyValue);
            // Rebuilds RegUrl the same way that creating a layer-1 customer does, from ShortName,
            // the "registerurl" setting and the id.
            string regUrl = ImageTools.GetExtensionImg(customerEntity.ShortName, Config.GetValue("registerurl"), customerEntity.CustomerId);
            customerEntity.RegUrl = regUrl;
            _db.Update(customerEntity);
            _db.Commit();
        }
        #endregion

        #region 报表统计企业个数
        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="data">查询条件</param>
        /// <returns></returns>
        public IEnumerable<CustomerEntity> GetSonOfCustomer(ReqClientReportEntity data)
        {
            // Returns the ids of live, enabled customers under manageId for counting.
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append("SELECT CustomerId FROM Client_Customer WHERE 1=1 and (DeleteMark=0 and EnabledMark=1) ");
            // LIKE 'manageId,%' matches only ClassLists that start with that id and a comma. For
            // example, manageId "A" matches "A,B" but not "A" or "X,A,B".
            strSql.Append(" and ClassList like @ClassList ");
            parameter.Add(DbParameters.CreateDbParameter("@ClassList", data.manageId + ",%"));
            // A non-zero DateType always applies the range, sending empty strings when the dates
            // are null. With DateType 0, the range is applied only when DateStart is given. Both
            // ends of the range are inclusive.
            if (data.DateType != 0)
            {
                strSql.Append(" and (CreateDate>=@DateStart and CreateDate<=@DateEnd) ");
                parameter.Add(DbParameters.CreateDbParameter("@DateStart", data.DateStart ?? ""));
                parameter.Add(DbParameters.CreateDbParameter("@DateEnd", data.DateEnd ?? ""));
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(data.DateStart))
                {
                    strSql.Append(" and (CreateDate>=@DateStart and CreateDate<=@DateEnd) ");
                    parameter.Add(DbParameters.CreateDbParameter("@DateStart", data.DateStart ?? ""));
                    parameter.Add(DbParameters.CreateDbParameter("@DateEnd", data.DateEnd ?? ""));
                }
            }
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        #endregion
    }
}
