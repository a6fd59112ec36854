/*
 * Reads and writes the links between customers and factories kept in Client_FactoryContact, along
 * with the channel, gold-type item and diamond rows tied to each customer and factory pair. Query
 * methods build SQL text in a StringBuilder with a matching DbParameter list, or compose LINQ
 * predicates starting from LinqExtensions.True, and pass them to the repository, with a Pagination
 * where one page is wanted. Simple writes go straight through BaseRepository(), while Save, Remove
 * and BatchSaveQuote open a transaction from a separate RepositoryFactory and commit once at the
 * end. Save runs the Proc_Product_DifferenceUpdate procedure through DifferenceUpdate only after
 * its commit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.IService.CustomerManage;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.Extension;
using ObmeVex.Util.WebControl;
using Newtonsoft.Json.Linq;

namespace ObmeVex.Application.Service.CustomerManage
{
    /// <summary>
    /// BaseRepository() inherited here is typed to FactoryContactEntity; other tables are reached
    /// either through a new RepositoryFactory&lt;T&gt; or through the transaction object returned
    /// by BeginTrans.
    /// </summary>
    public class FactoryContactService : RepositoryFactory<FactoryContactEntity>, IFactoryContactService
    {
        /// <summary>
        /// 分页列表（非实体）
        /// </summary>
        /// <param name="pagination"></param>
        /// <returns></returns>
        public IEnumerable<FactoryContactEntity> GetPageList(Pagination pagination, ReqClientGetListFactoryProductEntity data)
        {
            var strSql = new StringBuilder();
            var parameter = new List<DbParameter>();
            // The 1=1 lets every later condition be appended with a leading AND, whichever of them
            // are actually added.
            strSql.Append(@"SELECT * FROM Client_FactoryContact WHERE 1=1 and DeleteMark!=1 ");//客户合作工厂
            strSql.Append(" AND CustomerId=@CustomerId ");
            // The request's manageId is bound as the customer, so this overload lists the contacts
            // owned by that customer.
            parameter.Add(DbParameters.CreateDbParameter("@CustomerId", data.manageId));
            if (data != null)
            {
                //搜索收货名称
                if (!string.IsNullOrEmpty(data.SearchString))
                {
                    strSql.Append(" AND FullName like @SearchString ");
                    // The search text is wrapped in percent signs so LIKE matches it anywhere in
                    // the name, e.g. "Gold" becomes "%Gold%".
                    parameter.Add(DbParameters.CreateDbParameter("@SearchString", '%' + data.SearchString + '%'));
                }
            }
            // The SQL, its parameters and the pagination are passed together to the repository's
            // paged FindList.
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
        }

        /// <summary>
        /// 分页列表
        /// </summary>
        /// <param name="pagination"></param>
        /// <returns></returns>
        public IEnumerable<FactoryContactEntity> GetPageListFactory(Pagination pagination, ReqClientGetListFactoryProductEntity data,string OpenCustomers)
        {
            var strSql = new StringBuilder();
            var parameter = new List<DbParameter>();
            // Rows come from Factory_Manufacturers but are shaped like FactoryContactEntity
            // columns: empty FactoryContactId and CustomerId, with HideMark and EditMark fixed at
            // 0, so factories that have no contact yet map onto the same entity.
            strSql.Append(@"SELECT '' as FactoryContactId,'' as CustomerId,FactoryId,FullName,SortCode,0 as HideMark,CreateDate,ModifyDate,DeleteMark,0 as EditMark FROM Factory_Manufacturers WHERE 1=1 and DeleteMark!=1 ");//客户合作工厂
            //过滤已经合作的
            strSql.Append(" AND FactoryId not in ( ");
            // This subquery does not look at DeleteMark, so a factory whose contact row for this
            // customer is soft-deleted is still left out of the result.
            strSql.Append(" select FactoryId from Client_FactoryContact ");
            strSql.Append(" where CustomerId=@CustomerId ) ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerId", data.manageId));
            //过滤没有选择互相开放的工厂
            strSql.Append(" AND FactoryId in ( select FactoryId from Factory_Manufacturers where OpenMark=1 ");
            // A factory passes if its OpenCustomers column is null, or if the non-empty argument
            // is found inside it by LOCATE, which returns the 1-based position or 0 when absent;
            // e.g. argument "C01" against column "C01,C02" gives 1 and passes. With an empty
            // argument, only factories whose column is null pass.
            strSql.Append(" and ((@OpenCustomers<>'' and LOCATE(@OpenCustomers,OpenCustomers)>0) or OpenCustomers is null) ) ");
            parameter.Add(DbParameters.CreateDbParameter("@OpenCustomers", OpenCustomers));
            if (data != null)
            {
                //搜索收货名称
                if (!string.IsNullOrEmpty(data.SearchString))
                {
                    strSql.Append(" AND FullName like @SearchString ");
                    parameter.Add(DbParameters.CreateDbParameter("@SearchString", '%' + data.SearchString + '%'));
                }
                //搜索指定的供应商
                if (!string.IsNullOrEmpty(data.FactoryId))
                {
                    // When a FactoryId is given, the result narrows to that one factory, provided
                    // it also passed the filters above.
                    strSql.Append(" AND FactoryId=@FactoryId ");
                    parameter.Add(DbParameters.CreateDbParameter("@FactoryId", data.FactoryId));
                }
            }
            
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
        }

        /// <summary>
        /// 分页列表（工厂）
        /// </summary>
        /// <param name="pagination"></param>
        /// <returns></returns>
        public IEnumerable<FactoryContactEntity> GetPageList(Pagination pagination, ReqFactoryCustomerQuoteEntity data)
        {
            var strSql = new StringBuilder();
            var parameter = new List<DbParameter>();
            // This overload lists contacts from the factory's side; the same Client_FactoryContact
            // rows are filtered by factory instead of by customer.
            strSql.Append(@"SELECT * FROM Client_FactoryContact WHERE 1=1 and DeleteMark!=1 ");
            strSql.Append(" AND FactoryId=@FactoryId ");
            // Here manageId is bound as the factory, not the customer.
            parameter.Add(DbParameters.CreateDbParameter("@FactoryId", data.manageId));
            if (data != null)
            {
                //搜索收货名称
                if (!string.IsNullOrEmpty(data.SearchString))
                {
                    strSql.Append(" AND FullName like @SearchString ");
                    parameter.Add(DbParameters.CreateDbParameter("@SearchString", '%' + data.SearchString + '%'));
                }
            }
            
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="CustomerId"></param>
        public IEnumerable<FactoryContactEntity> GetList(string CustomerId)
        {
            var strSql = new StringBuilder();
            var parameter = new List<DbParameter>();
            // The correlated subquery puts the factory's ShortName in a column named FullName, and
            // the table's own FullName also appears through Client_FactoryContact.*. No DeleteMark
            // condition is applied, so soft-deleted contacts are included.
            strSql.Append(@" 
                select (select ShortName from Factory_Manufacturers mf where Client_FactoryContact.FactoryId=mf.FactoryId) as FullName,Client_FactoryContact.* from Client_FactoryContact
                where 1=1 
            ");
            // A null, empty or whitespace CustomerId adds no condition, so every customer's
            // contacts are returned.
            if (!String.IsNullOrWhiteSpace(CustomerId))
            {
                strSql.Append(" AND CustomerId=@CustomerId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerId", CustomerId));
            }
            // Rows are ordered by SortCode because no pagination supplies an order here.
            strSql.Append(@" order by SortCode ");
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="CustomerId"></param>
        /// <param name="FactoryId"></param>
        /// <returns></returns>
        public IEnumerable<FactoryContactEntity> GetList(string CustomerId, string FactoryId)
        {
            // Same query as the single-argument GetList with an optional factory filter added;
            // when both arguments are blank, every contact row is returned.
            var strSql = new StringBuilder();
            var parameter = new List<DbParameter>();
            strSql.Append(@" 
                select (select ShortName from Factory_Manufacturers mf where Client_FactoryContact.FactoryId=mf.FactoryId) as FullName,Client_FactoryContact.* from Client_FactoryContact
                where 1=1 
            ");
            if (!String.IsNullOrWhiteSpace(CustomerId))
            {
                strSql.Append(" AND CustomerId=@CustomerId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerId", CustomerId));
            }
            if (!String.IsNullOrWhiteSpace(FactoryId))
            {
                strSql.Append(" AND FactoryId=@FactoryId ");
                parameter.Add(DbParameters.CreateDbParameter("@FactoryId", FactoryId));
            }
            strSql.Append(@" order by SortCode ");
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 获取一条数据
        /// </summary>
        /// <param name="keyValue"></param>
        public FactoryContactEntity GetEntity(string keyValue)
        {
            // Looks the row up by its primary key value through the repository.
            return this.BaseRepository().FindEntity(keyValue);
        }

        /// <summary>
        /// Returns true when another contact already links the same customer and factory.
        /// Soft-deleted rows are counted too, since DeleteMark is not checked.
        /// </summary>
        public bool CheckExsit(FactoryContactEntity entity)
        {
            var expression = LinqExtensions.True<FactoryContactEntity>();
            expression = expression.And(t => t.CustomerId == entity.CustomerId);
            expression = expression.And(t => t.FactoryId == entity.FactoryId);
            if (!string.IsNullOrEmpty(entity.FactoryContactId))
            {
                // When the entity already has an id, its own row is excluded. Editing contact X
                // for customer C and factory F therefore is not reported as a duplicate of itself,
                // but a second row with C and F is.
                expression = expression.And(t => t.FactoryContactId != entity.FactoryContactId);
            }
            // A count of zero means no clash and gives false; one or more gives true.
            if (BaseRepository().IQueryable(expression).Count() <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 分页列表（非实体）
        /// </summary>
        /// <param name="pagination"></param>
        /// <param name="queryJson"></param>
        /// <returns></returns>
        public IEnumerable<FactoryContactEntity> GetPageList(Pagination pagination, string queryJson)
        {
            // This overload filters with DeleteMark == 0 through a LINQ expression rather than the
            // DeleteMark!=1 SQL used in the other list methods.
            var expression = LinqExtensions.True<FactoryContactEntity>();
            expression = expression.And(t => t.DeleteMark == 0);
            // queryJson is parsed into a JObject, and each filter is read from it by key.
            var queryParam = queryJson.ToJObject();
            // CustomerId is required here: without it the method returns null instead of an empty
            // sequence, so callers must handle null.
            if (!queryParam["CustomerId"].IsEmpty()){
                var customerId = queryParam["CustomerId"].ToString();
                expression = expression.And(t => t.CustomerId == customerId);
            
                if (!queryParam["keyword"].IsEmpty())
                {
                    var keyword = queryParam["keyword"].ToString();
                    // The keyword filter is only applied inside the CustomerId branch, so it never
                    // runs on its own.
                    expression = expression.And(t => t.FullName.Contains(keyword));
                }
                return this.BaseRepository().FindList(expression, pagination);
            }
            return null;
        }

        /// <summary>
        /// 分页列表
        /// </summary>
        /// <param name="pagination"></param>
        /// <param name="queryJson"></param>
        /// <returns></returns>
        public IEnumerable<FactoryContactChannel> GetFactoryContactPageList(Pagination pagination, string queryJson)
        {
            var strSql = new StringBuilder();
            var parameter = new List<DbParameter>();
            // ChannelNames is selected as NULL only so the column exists for mapping; it is filled
            // in after the query. Because B.DeleteMark!=1 sits in WHERE, rows whose customer is
            // missing (B columns NULL) fail the test and drop out, so the LEFT JOIN keeps only
            // contacts with a matching non-deleted customer.
            strSql.Append(@"SELECT A.*,B.FullName as CustomerName,NULL AS ChannelNames FROM Client_FactoryContact AS A LEFT JOIN Client_Customer AS B ON B.CustomerId = A.CustomerId  WHERE 1=1 and B.DeleteMark!=1 ");
            //单一查询
            var queryParam = queryJson.ToJObject();
            if (!queryParam["CustomerId"].IsEmpty())
            {
                var customerId = queryParam["CustomerId"].ToString();
                strSql.Append(" AND A.CustomerId=@CustomerId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerId", customerId));
            }
            if (!queryParam["FactoryId"].IsEmpty())
            {
                var FactoryId = queryParam["FactoryId"].ToString();
                strSql.Append(" AND A.FactoryId=@FactoryId ");
                parameter.Add(DbParameters.CreateDbParameter("@FactoryId", FactoryId));
            }
            //关键字查询
            if (!queryParam["keyword"].IsEmpty())
            {
                var keyword = queryParam["keyword"].ToString();
                // One keyword parameter is matched against both the contact's name and the
                // customer's name, so either can produce a hit.
                strSql.Append(" AND (A.FullName like @keyword OR B.FullName like @keyword)");
                parameter.Add(DbParameters.CreateDbParameter("@keyword", '%' + keyword + '%'));
            }
            // A repository typed to FactoryContactChannel is used so the extra CustomerName and
            // ChannelNames columns map onto the result.
            var factoryContacts = new RepositoryFactory<FactoryContactChannel>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
            var List = new List<FactoryContactChannel>();
            // The whole channel table is loaded once, and the current page's rows are matched
            // against it in memory instead of running one query per row.
            var ChannelList = new RepositoryFactory<FactoryProductChannelEntity>().BaseRepository().IQueryable().ToList();
            foreach (var item in factoryContacts)
            {
                // entity refers to the same object as item, so setting ChannelNames changes the
                // row taken from the query result.
                var entity = item;
                // Channel names for the same factory and customer are joined with commas, e.g.
                // "Online,Retail"; a contact with no channels gets an empty string.
                var ChannelNames = string.Join(",", ChannelList.Where(p => p.FactoryId == item.FactoryId && p.CustomerId == item.CustomerId).Select(t => t.ChannelName).ToArray());
                entity.ChannelNames = ChannelNames;
                List.Add(entity);
            }
            return List;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="keyValue"></param>
        public void RemoveForm(string keyValue)
        {
            // Deletes only the contact row by key; unlike Remove, it leaves the related product,
            // channel, category, gold-type, tag and diamond rows in place.
            this.BaseRepository().Delete(keyValue);
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="keyValue"></param>
        /// <param name="entity"></param>
        public void SaveForm(string keyValue, FactoryContactEntity entity)
        {
            // A non-empty key selects update after entity.Modify(keyValue); an empty or null key
            // selects insert after entity.Create().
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
        /// 批量保存报价
        /// </summary>
        /// <param name="entity"></param>
        public void BatchSaveQuote(FactoryContactEntity entity)
        {
            // The transaction comes from a separate RepositoryFactory, while the rows to change
            // are read through this class's own repository.
            var db = new RepositoryFactory().BaseRepository().BeginTrans();
            // Every contact of the factory is selected, whatever its customer or DeleteMark, so
            // one call overwrites the discounts of all that factory's customers.
            var FactoryContactList = BaseRepository().IQueryable(p => p.FactoryId == entity.FactoryId).ToList();
            var List = new List<FactoryContactEntity>();
            foreach (FactoryContactEntity t in FactoryContactList)
            {
                t.DiamondDiscountType = entity.DiamondDiscountType;
                t.DiamondDiscount = entity.DiamondDiscount;
                t.RingDiscount = entity.RingDiscount;
                t.StockDiscount = entity.StockDiscount;
                // ModifyDate is set by hand here because this path calls neither Modify nor Create
                // on the entities.
                t.ModifyDate = DateTime.Now;
                List.Add(t);
            }
            // All changed rows go into one Update on the transaction, then a single Commit writes
            // them together.
            db.Update(List);
            db.Commit();
        }

        /// <summary>
        /// 单个保存报价
        /// </summary>
        /// <param name="data"></param>
        public void SaveQuote(ReqFactoryCustomerQuoteDiscountEntity data) 
        {
            var strSql = new StringBuilder();
            var parameter = new List<DbParameter>();
            //构建保存语句
            strSql.AppendFormat(@" update Client_FactoryContact set ");
            // Only values above zero are written, so a zero or negative value leaves that column
            // unchanged rather than clearing it. The numbers are formatted into the SQL text; only
            // the ids below are parameters.
            if (data.DiamondDiscountType > 0)
            {
                strSql.AppendFormat(" DiamondDiscountType={0}, ", data.DiamondDiscountType);
            }
            if (data.DiamondDiscount > 0)
            {
                strSql.AppendFormat(" DiamondDiscount={0}, ", data.DiamondDiscount);
            }
            if (data.RingDiscount > 0)
            {
                strSql.AppendFormat(" RingDiscount={0}, ", data.RingDiscount);
            }
            if (data.StockDiscount > 0)
            {
                strSql.AppendFormat(" StockDiscount={0}, ", data.StockDiscount);
            }
            // Each SET fragment ends with ", ", so trailing spaces and commas are trimmed: "
            // update Client_FactoryContact set  DiamondDiscount=8.5, " becomes "... set
            // DiamondDiscount=8.5".
            var setSql = strSql.ToString().TrimEnd(' ', ',');
            // If no field was above zero, the trimmed text ends with " set" and the method returns
            // without touching the database.
            if (setSql.EndsWith(" set"))
                return;
            strSql.Clear().Append(setSql);
            strSql.Append(" where 1=1 ");
            //传好的工厂id[所有工厂]
            if (data.FactoryContactIds != null && data.FactoryContactIds.Count > 0)
            {
                var idNames = new List<string>();
                foreach (var id in data.FactoryContactIds)
                {
                    // Parameter names are numbered from the list's current count, giving
                    // @FactoryContactId0, @FactoryContactId1 and so on, one per id.
                    var name = "@FactoryContactId" + idNames.Count;
                    idNames.Add(name);
                    parameter.Add(DbParameters.CreateDbParameter(name, id));
                }
                // For three ids the clause reads "in
                // (@FactoryContactId0,@FactoryContactId1,@FactoryContactId2)", and each name is
                // bound to its id in the parameter array.
                strSql.Append(" and FactoryContactId in (" + string.Join(",", idNames) + ") ");
                BaseRepository().ExecuteBySql(strSql.ToString(), parameter.ToArray());
            }
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="keyValue"></param>
        /// <param name="entity"></param>
        public void Save(string keyValue, FactoryContactEntity entity, Dictionary<OperationType, List<FactoryProductChannelEntity>> dicChannelList, Dictionary<OperationType, List<FactoryProductGoldTypeItemEntity>> dicGoldTypeItemList, Dictionary<OperationType, List<FactoryProductDiamondEntity>> dicDiamondList)
        {
            // Every write below goes through this one transaction, so the contact and its channel,
            // gold-type and diamond changes are committed together or rolled back together.
            var db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                // The same key rule as SaveForm applies: a non-empty key means Modify and update,
                // an empty key means Create and insert.
                if (!string.IsNullOrEmpty(keyValue))
                {
                    entity.Modify(keyValue);
                    db.Update<FactoryContactEntity>(entity);
                }
                else
                {
                    entity.Create();
                    db.Insert<FactoryContactEntity>(entity);
                }

                // Each dictionary maps an OperationType to a list: the Add list is inserted, the
                // UpDate list is updated and the Delete list is deleted. Any other key is ignored,
                // and a key whose list is null or empty causes no write.
                if (dicChannelList != null && dicChannelList.Count > 0)
                {
                    var InsertList = new List<FactoryProductChannelEntity>();
                    var UpdateList = new List<FactoryProductChannelEntity>();
                    var DeleteList = new List<FactoryProductChannelEntity>();
                    foreach (var item in dicChannelList)
                    {
                        // If the same key came up more than once, the later list would replace the
                        // earlier one instead of being merged.
                        if (item.Key == OperationType.Add)
                        {
                            InsertList = item.Value;
                        }
                        if (item.Key == OperationType.UpDate)
                        {
                            UpdateList = item.Value;
                        }
                        if (item.Key == OperationType.Delete)
                        {
                            DeleteList = item.Value;
                        }
                    }
                    //新增渠道
                    if (InsertList != null && InsertList.Count > 0)
                    {
                        db.Insert<FactoryProductChannelEntity>(InsertList);
                    }
                    //更新渠道
                    if (UpdateList != null && UpdateList.Count > 0)
                    {
                        db.Update<FactoryProductChannelEntity>(UpdateList);
                    }
                    //删除渠道
                    if (DeleteList != null && DeleteList.Count > 0)
                    {
                        db.Delete<FactoryProductChannelEntity>(DeleteList);
                    }

                }

                // Gold-type items follow the same key-to-operation rule as channels and run after
                // them inside the same transaction.
                if (dicGoldTypeItemList != null && dicGoldTypeItemList.Count > 0)
                {
                    var InsertGoldTypeList = new List<FactoryProductGoldTypeItemEntity>();
                    var UpdateGoldTypeList = new List<FactoryProductGoldTypeItemEntity>();
                    var DeleteGoldTypeList = new List<FactoryProductGoldTypeItemEntity>();
                    foreach (var item in dicGoldTypeItemList)
                    {
                        if (item.Key == OperationType.Add)
                        {
                            InsertGoldTypeList = item.Value;
                        }
                        if (item.Key == OperationType.UpDate)
                        {
                            UpdateGoldTypeList = item.Value;
                        }
                        if (item.Key == OperationType.Delete)
                        {
                            DeleteGoldTypeList = item.Value;
                        }
                    }
                    //新增直营租借
                    if (InsertGoldTypeList != null && InsertGoldTypeList.Count > 0)
                    {
                        db.Insert<FactoryProductGoldTypeItemEntity>(InsertGoldTypeList);
                    }
                    //更新直营租借
                    if (UpdateGoldTypeList != null && UpdateGoldTypeList.Count > 0)
                    {
                        db.Update<FactoryProductGoldTypeItemEntity>(UpdateGoldTypeList);
                    }
                    //删除直营租借
                    if (DeleteGoldTypeList != null && DeleteGoldTypeList.Count > 0)
                    {
                        db.Delete<FactoryProductGoldTypeItemEntity>(DeleteGoldTypeList);
                    }

                }
                //钻石比例
                if (dicDiamondList != null && dicDiamondList.Count > 0)
                {
                    var InsertDiamondList = new List<FactoryProductDiamondEntity>();
                    var UpdateDiamondList = new List<FactoryProductDiamondEntity>();
                    var DeleteDiamondList = new List<FactoryProductDiamondEntity>();
                    foreach (var item in dicDiamondList)
                    {
                        if (item.Key == OperationType.Add)
                        {
                            InsertDiamondList = item.Value;
                        }
                        if (item.Key == OperationType.UpDate)
                        {
                            UpdateDiamondList = item.Value;
                        }
                        if (item.Key == OperationType.Delete)
                        {
                            DeleteDiamondList = item.Value;
                        }
                    }
                    //新增钻石比例
                    if (InsertDiamondList != null && InsertDiamondList.Count > 0)
                    {
                        db.Insert<FactoryProductDiamondEntity>(InsertDiamondList);
                    }
                    //更新钻石比例
                    if (UpdateDiamondList != null && UpdateDiamondList.Count > 0)
                    {
                        db.Update<FactoryProductDiamondEntity>(UpdateDiamondList);
                    }
                    //删除钻石比例
                    if (DeleteDiamondList != null && DeleteDiamondList.Count > 0)
                    {
                        db.Delete<FactoryProductDiamondEntity>(DeleteDiamondList);
                    }

                }


                // The commit comes before DifferenceUpdate, so the procedure runs over rows that
                // are already saved and outside this transaction.
                db.Commit();
                //修改供应商后需要更新关联内容
                DifferenceUpdate(entity.CustomerId, entity.FactoryId);
            }
            catch (Exception)
            {
                // Rollback undoes every queued write, and the bare throw passes the original
                // exception on to the caller.
                db.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 删除工厂产品信息
        /// </summary>
        /// <param name="keyValue"></param>
        public void Remove(string keyValue)
        {
            var db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                // An empty key skips all deletes and commits an empty transaction.
                if (!string.IsNullOrEmpty(keyValue))
                {
                    // The contact is read through this class's repository, outside the
                    // transaction; if no row has that key, reading CustomerId throws and the catch
                    // rolls back.
                    var fentity = GetEntity(keyValue);
                    var CustomerId = fentity.CustomerId;
                    var FactoryId = fentity.FactoryId;
                    //删除合作
                    db.Delete<FactoryContactEntity>(fentity);
                    // The related rows are loaded through the transaction object by the same
                    // customer and factory pair, so every quote-related row for that pair is
                    // found.
                    var fmainentity = db.FindList<FactoryProductMainEntity>(p => (p.CustomerId == CustomerId && p.FactoryId == FactoryId)).ToList();
                    var channelentity = db.FindList<FactoryProductChannelEntity>(p => (p.CustomerId == CustomerId && p.FactoryId == FactoryId)).ToList();
                    var categoryentity = db.FindList<FactoryProductCategoryEntity>(p => (p.CustomerId == CustomerId && p.FactoryId == FactoryId)).ToList();
                    var itementity = db.FindList<FactoryProductGoldTypeItemEntity>(p => (p.CustomerId == CustomerId && p.FactoryId == FactoryId)).ToList();
                    var tagentity = db.FindList<FactoryProductTagEntity>(p => (p.CustomerId == CustomerId && p.FactoryId == FactoryId)).ToList();
                    var diamondentity = db.FindList<FactoryProductDiamondEntity>(p => (p.CustomerId == CustomerId && p.FactoryId == FactoryId)).ToList();
                    //删除报价
                    db.Delete<FactoryProductMainEntity>(fmainentity);
                    db.Delete<FactoryProductChannelEntity>(channelentity);
                    db.Delete<FactoryProductCategoryEntity>(categoryentity);
                    db.Delete<FactoryProductGoldTypeItemEntity>(itementity);
                    db.Delete<FactoryProductTagEntity>(tagentity);
                    db.Delete<FactoryProductDiamondEntity>(diamondentity);
                }
                db.Commit();
            }
            catch (Exception ex)
            {
                db.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Passes both ids unchanged to the Proc_Product_DifferenceUpdate stored procedure; when
        /// called with no arguments, each defaults to an empty string.
        /// </summary>
        public void DifferenceUpdate(string CustomerId = "", string FactoryId = "")
        {
            var parameter = new DbParameter[] {
                DbParameters.CreateDbParameter("@CustomerId", CustomerId),
                DbParameters.CreateDbParameter("@FactoryId", FactoryId),
            };
            this.BaseRepository().ExecuteByProc("Proc_Product_DifferenceUpdate", parameter);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="CustomerId"></param>
        /// <returns></returns>
        public IEnumerable<FactoryContactEntity> GetListByCustomerId(string CustomerId)
        {
            var expression = LinqExtensions.True<FactoryContactEntity>();
            // A blank CustomerId leaves the predicate as always-true, so every contact is returned
            // sorted by SortCode, including soft-deleted ones.
            if(!String.IsNullOrWhiteSpace(CustomerId))
            expression = expression.And(t => t.CustomerId == CustomerId);
            // ToList runs the query at once, so the caller receives a loaded list rather than a
            // deferred query.
            return this.BaseRepository().IQueryable(expression).OrderBy(p => p.SortCode).ToList();
        }
    }
}
