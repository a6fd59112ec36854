/*
 * Reads and writes the links between a brand and its factories, along with each link's channels,
 * gold type items, diamond settings and product numbers. The simple list, entity, delete and save
 * calls pass straight to the base repository for BrandFactoryContactEntity.
 * GetPageListBrandAndFactory joins enabled factories with contact rows in SQL, then sorts and
 * pages in memory and writes the total to pagination.records. SaveBrandFactoryBase takes the
 * complete factory set for one brand and, inside one transaction, inserts new links, updates or
 * revives existing ones, soft-deletes links left out of the set and replaces their child rows.
 */
using ObmeVex.Util.WebControl;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.IService.CustomerManage;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using ObmeVex.Util;
using Newtonsoft.Json.Linq;
using ObmeVex.Util.Extension;
using System;

namespace ObmeVex.Application.Service.CustomerManage
{
    /// <summary>
    /// 品牌工厂联系人
    /// </summary>
    public class BrandFactoryContactService : RepositoryFactory<BrandFactoryContactEntity>, IBrandFactoryContactService
    {
        #region 获取数据
        /// <summary>
        /// 获取页面显示列表
        /// </summary>
        /// <param name="pagination">分页参数</param>
        /// <param name="queryJson">查询条件</param>
        /// <returns></returns>
        public IEnumerable<BrandFactoryContactEntity> GetPageList(Pagination pagination, string queryJson)
        {
            // Paging and counting are left to the repository's FindList with the given pagination.
            return this.BaseRepository().FindList(pagination);
        }

        /// <summary>
        /// 获取页面显示列表
        /// </summary>
        /// <param name="pagination">分页参数</param>
        /// <param name="queryJson">查询条件</param>
        /// <returns></returns>
        public IEnumerable<BrandAndFactory> GetPageListBrandAndFactory(Pagination pagination, string queryJson)
        {
            // The statement is built as a CTE: B is the undeleted, enabled factory set, A is the
            // undeleted contact rows, and the left join keeps every factory in B whether or not it
            // has a contact row.
            StringBuilder cmdText = new StringBuilder();
            var parameter = new List<DbParameter>();
            // A factory with no matching contact row gets SortCode 99 from the CASE, so it sorts
            // after linked factories whose sort codes are below 99.
            cmdText.Append(@"WITH BrandAndFactory AS (SELECT B.FactoryId,B.FullName, A.CreateDate,A.BrandFactoryContactId,EnCode,CustIndustryId,CustLevelId,CustTypeId 
                            ,CustDegreeId,Contact,Mobile,TraceUserName,A.BrandId,(CASE WHEN A.SortCode IS NULL THEN 99 ELSE A.SortCode END) AS SortCode FROM 
                            (SELECT * FROM Factory_Manufacturers WHERE DeleteMark != 1 AND EnabledMark != 0");
            JObject json= queryJson.ToJObject();
            if (!json["keyword"].IsEmpty())
            {
                string keyword = json["keyword"].ToString();
                // This filter sits inside the factory subquery, so it narrows the factories, not
                // the contact rows, and it matches anywhere in the text: keyword "gold" is sent as
                // "%gold%".
                cmdText.Append(" AND (FullName like @keyword or Contact like @keyword or Mobile like @keyword or TraceUserName like @keyword)");
                // The keyword reaches the database as a parameter value, never as part of the SQL
                // text.
                parameter.Add(DbParameters.CreateDbParameter("@keyword", "%" + keyword + "%"));
            }

            cmdText.Append(@") AS B left JOIN (SELECT * FROM Client_BrandFactoryContact WHERE DeleteMark != 1 ");
            // Without a BrandId, the join takes contact rows of every brand, so a factory linked
            // to several brands comes back once per link.
            if (!json["BrandId"].IsEmpty())
            {
                string BrandId = json["BrandId"].ToString();
                cmdText.Append(" AND BrandId = @BrandId");
                parameter.Add(DbParameters.CreateDbParameter("@BrandId", BrandId));
            }
            // This closes the join and the CTE; the select appended below reads every row of it.
            cmdText.Append(@") AS A ON B.FactoryId = A.FactoryId )");
            StringBuilder strSql = new StringBuilder();
            strSql.Append(cmdText.ToString()+"select * from BrandAndFactory");
            // All matching rows are loaded and ordered by SortCode in memory; LINQ's OrderBy is
            // stable, so rows with equal sort codes keep the order the database returned them in.
            var List= new RepositoryFactory<BrandAndFactory>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray()).OrderBy(p=>p.SortCode).ToList();
            // The total is taken before paging so the caller's pager sees the full count.
            pagination.records = List.Count();
            // page is 1-based: with rows = 20 and page = 3, the first 40 sorted rows are skipped
            // and the next 20 returned; a page past the end yields an empty list.
            List = List.Skip(pagination.rows * (pagination.page - 1)).Take(pagination.rows).ToList();
            return List;
        }
        /// <summary>
        /// 获取页面显示工厂列表
        /// </summary>
        /// <param name="queryJson">查询条件</param>
        /// <returns></returns>
        public IEnumerable<BrandFactoryContactEntity> GetList(string queryJson)
        {
            // Reads the repository's unfiltered IQueryable into a list.
            return this.BaseRepository().IQueryable().ToList();
            
        }
        /// <summary>
        /// 获取信息
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <returns></returns>
        public BrandFactoryContactEntity GetEntity(string keyValue)
        {
            return BaseRepository().FindEntity(keyValue);
        }
        #endregion

        #region 提交数据
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <returns></returns>
        public void RemoveForm(string keyValue)
        {
            // Removes by primary key through the repository's Delete; no DeleteMark is set here,
            // unlike the removal pass in SaveBrandFactoryBase.
            this.BaseRepository().Delete(keyValue);
        }

        /// <summary>
        /// 保存表单（新增、修改）
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <param name="entity">实体数据</param>
        /// <returns></returns>
        public void SaveForm(string keyValue, BrandFactoryContactEntity entity)
        {
            // A non-empty keyValue means the row already exists, so Modify(keyValue) is applied
            // before Update; otherwise Create() is applied before Insert.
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
        /// 保存品牌工厂联系表
        /// </summary>
        /// <param name="entitys"></param>
        /// <param name="keyValue"></param>
        public void SaveBrandFactoryBase(ListBrandFactoryBase entitys, string keyValue)
        {
            // When the brand key is empty, nothing is written and no transaction is opened.
            if (!keyValue.IsEmpty())
            {
                // Writes go through this transaction, while every lookup below uses a fresh
                // repository outside it; the catch rolls everything back and rethrows on any
                // failure.
                var db = new RepositoryFactory().BaseRepository().BeginTrans();
                try
                {
                // Contact and child rows are gathered here so the bulk writes run together at the
                // end, in a fixed order.
                List<BrandFactoryContactEntity> ListNew = new List<BrandFactoryContactEntity>();//新增
                List<BrandFactoryContactEntity> ListOld = new List<BrandFactoryContactEntity>();//修改
                List<BrandFactoryContactEntity> ListDel = new List<BrandFactoryContactEntity>();//删除 
                
                List<BrandFactoryProductChannelEntity> DelListChannel = new List<BrandFactoryProductChannelEntity>();//删除
                List<BrandFactoryProductChannelEntity> listProducte = new List<BrandFactoryProductChannelEntity>();//新增
                List<BrandFactoryProductIdEntity> listPro = new List<BrandFactoryProductIdEntity>();//删除
                List<BrandFactoryProductGoldTypeItemEntity> listGold = new List<BrandFactoryProductGoldTypeItemEntity>();//新增
                List<BrandFactoryProductGoldTypeItemEntity> delListGold = new List<BrandFactoryProductGoldTypeItemEntity>();//删除
                List<BrandFactoryProductDiamondEntity> DelListDiamond = new List<BrandFactoryProductDiamondEntity>();//删除

                // Loads every stored link of the brand, soft-deleted ones included, so a factory
                // submitted again is revived rather than inserted a second time.
                var ListFactoryContactEntity= new RepositoryFactory().BaseRepository().IQueryable<BrandFactoryContactEntity>(p => p.BrandId == keyValue).ToList();
                if (entitys.BrandFactoryBases != null && entitys.BrandFactoryBases.Count > 0)
                {
                    foreach (var item in entitys.BrandFactoryBases)
                    {
                        var contact = new BrandFactoryContactEntity();
                        // Links are matched by FactoryId alone; if several stored rows share it,
                        // only the first is reused.
                        var entity = ListFactoryContactEntity.FirstOrDefault(p =>p.FactoryId==item.FactoryId);
                        if (entity == null)//新增
                        {
                            contact.Create();
                            contact.FactoryId = item.FactoryId;
                            contact.BrandId = keyValue;
                            contact.DeleteMark = 0;
                            contact.EditMark = 0;
                            contact.FullName = item.FullName;
                            contact.HideMark = 0;
                            contact.SortCode = item.SortCode;
                            ListNew.Add(contact);
                        }
                        else//修改
                        {
                            // Reusing the stored row and setting DeleteMark to 0 revives a link
                            // removed earlier; a null SortCode or FullName keeps the stored value
                            // instead of clearing it.
                            contact = entity;
                            contact.DeleteMark = 0;
                            contact.ModifyDate = DateTime.Now;
                            if (item.SortCode != null)
                            {
                                contact.SortCode = item.SortCode;
                            }
                            if (item.FullName != null)
                            {
                                contact.FullName = item.FullName;
                            }
                            ListOld.Add(contact);
                           
                        }

                        // A non-null channel list, even an empty one, replaces the factory's
                        // channels: all stored channels for this brand and factory are queued for
                        // deletion and the submitted ones rebuilt as new rows.
                        if (item.FactoryProductChannel != null)
                        {
                            var DelChannel = new RepositoryFactory().BaseRepository().IQueryable<BrandFactoryProductChannelEntity>(p => p.BrandId == keyValue && p.FactoryId == item.FactoryId).ToList();
                            DelListChannel.AddRange(DelChannel);

                            foreach (var citem in item.FactoryProductChannel)
                            {
                                BrandFactoryProductChannelEntity channelEntity = new BrandFactoryProductChannelEntity();
                                channelEntity.Create();
                                channelEntity.BrandId = keyValue;
                                channelEntity.ChannelId = citem.ChannelId;
                                channelEntity.ChannelName = citem.ChannelName;
                                channelEntity.SortCode = citem.SortCode;
                                channelEntity.FactoryId = item.FactoryId;
                                listProducte.Add(channelEntity);
                            }
                        }
                        else
                        {
                            // With no channel list, a non-empty FullName still clears the stored
                            // channels without adding any; an item with neither leaves them as
                            // they are.
                            if (!string.IsNullOrEmpty(item.FullName))
                            {
                                var DelChannel = new RepositoryFactory().BaseRepository().IQueryable<BrandFactoryProductChannelEntity>(p => p.BrandId == keyValue && p.FactoryId == item.FactoryId).ToList();
                                DelListChannel.AddRange(DelChannel);
                            }
                        }
                        // Gold type items follow the same rule as channels: a non-null list
                        // replaces them, and with no list a non-empty FullName clears them.
                        if (item.FactoryProductGoldTypeItem != null)
                        {
                            var DelGold = new RepositoryFactory().BaseRepository().IQueryable<BrandFactoryProductGoldTypeItemEntity>(p => p.BrandId == keyValue && p.FactoryId == item.FactoryId).ToList();
                            delListGold.AddRange(DelGold);

                            foreach (var gitem in item.FactoryProductGoldTypeItem)
                            {
                                BrandFactoryProductGoldTypeItemEntity goldTypeItemEntity = new BrandFactoryProductGoldTypeItemEntity();
                                goldTypeItemEntity.Create();
                                goldTypeItemEntity.BrandId = keyValue;
                                goldTypeItemEntity.FactoryId = item.FactoryId;
                                goldTypeItemEntity.GoldTypeId = gitem.GoldTypeId;
                                goldTypeItemEntity.GoldTypeItemId = gitem.GoldTypeItemId;
                                goldTypeItemEntity.GoldTypeItemName = gitem.GoldTypeItemName;
                                goldTypeItemEntity.GoldTypeName = gitem.GoldTypeName;
                                goldTypeItemEntity.SortCode = gitem.SortCode;
                                listGold.Add(goldTypeItemEntity);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(item.FullName))
                            {
                                var DelGold = new RepositoryFactory().BaseRepository().IQueryable<BrandFactoryProductGoldTypeItemEntity>(p => p.BrandId == keyValue && p.FactoryId == item.FactoryId).ToList();
                                delListGold.AddRange(DelGold);
                            }
                        }
                        var diamondEntity = item.FactoryProductDiamondEntity;
                        if (diamondEntity != null)
                        {
                            // Diamond settings are written at once through the transaction rather
                            // than queued; only the first stored row for this brand and factory is
                            // updated, field by field.
                            var productDiamond = new RepositoryFactory().BaseRepository().IQueryable<BrandFactoryProductDiamondEntity>(p => p.FactoryId == item.FactoryId && p.BrandId==keyValue).FirstOrDefault();
                            if (productDiamond != null)
                            {
                                productDiamond.CaratStart = diamondEntity.CaratStart;
                                productDiamond.CaratEnd = diamondEntity.CaratEnd;
                                productDiamond.Label = diamondEntity.Label;
                                productDiamond.Color = diamondEntity.Color;
                                productDiamond.Cut = diamondEntity.Cut;
                                productDiamond.Clarity = diamondEntity.Clarity;
                                productDiamond.Spot = diamondEntity.Spot;
                                productDiamond.Polish = diamondEntity.Polish;
                                productDiamond.Shape = diamondEntity.Shape;
                                productDiamond.Symmetry = diamondEntity.Symmetry;
                                productDiamond.Fluorescence = diamondEntity.Fluorescence;
                                productDiamond.ModifyDate = DateTime.Now;
                                db.Update(productDiamond);
                            }
                            else
                            {
                                 // With no stored row, the submitted object itself is stamped with
                                 // the factory and brand, passed through Create() and inserted.
                                 productDiamond = diamondEntity;
                                 productDiamond.FactoryId = item.FactoryId;
                                 productDiamond.BrandId = keyValue;
                                 productDiamond.Create();
                                db.Insert(productDiamond);
                            }
                        }

                        var FactoryProductIdList = item.FactoryProductIdList;
                        List< BrandFactoryProductIdEntity > DelProIdList = new List<BrandFactoryProductIdEntity>();
                         // Product numbers are replaced only when the submitted list has entries;
                         // a null or empty list leaves the stored ones untouched.
                         if (FactoryProductIdList != null && FactoryProductIdList.Count>0)
                         {
                             var productIds = new RepositoryFactory().BaseRepository().IQueryable<BrandFactoryProductIdEntity>(p => p.BrandId == keyValue && p.FactoryId == item.FactoryId).ToList();
                             DelProIdList.AddRange(productIds);
                             // The stored product numbers for this brand and factory are deleted
                             // straight away, before the new set is inserted.
                             db.Delete(DelProIdList);


                             var ListFin = new List<BrandFactoryProductIdEntity>();//过滤重复

                             foreach (var ditem in FactoryProductIdList)
                             {
                                 // Entries with an empty GoodsNo are skipped and the first
                                 // occurrence of each GoodsNo wins: GoodsNo A, B, A and an empty
                                 // one insert only A and B.
                                 if (!ditem.GoodsNo.IsEmpty())
                                 {
                                     if (ListFin.Count(p => p.GoodsNo == ditem.GoodsNo) == 0)
                                     {
                                         // The submitted objects are inserted as they are after
                                         // Create(), so their BrandId and FactoryId come from the
                                         // input.
                                         var FactoryProduct = ditem;
                                         FactoryProduct.Create();
                                         ListFin.Add(FactoryProduct);
                                     }
                                 }
                             }
                             db.Insert(ListFin);
                         }
                    }
                }
                // Removal pass: each stored link whose FactoryId is absent from the submitted set
                // is soft-deleted and its child rows queued for deletion.
                foreach (var item in ListFactoryContactEntity)
                {
                    var issave=false;
                    // When the submitted set is null or empty, issave stays false for every stored
                    // link, so the brand loses all of its links and child rows.
                    if (entitys.BrandFactoryBases != null && entitys.BrandFactoryBases.Count>0)
                    {
                        issave= entitys.BrandFactoryBases.Where(p=>p.FactoryId==item.FactoryId).Count() > 0;
                    }
                       
                    if (issave==false)
                    {

                        var contact = item;
                         // The link is kept with DeleteMark = 1, so the lookup at the top of a
                         // later call still finds it and can revive it.
                         contact.DeleteMark = 1;
                         contact.ModifyDate = DateTime.Now;
                         ListDel.Add(contact);
                         // Channels, gold type items, diamond settings and product numbers of the
                         // removed link are gathered for deletion in the final batch.
                         var productChannels = new RepositoryFactory().BaseRepository().IQueryable<BrandFactoryProductChannelEntity>(p => p.BrandId == keyValue && p.FactoryId == item.FactoryId).ToList();//删除渠道
                         var gold = new RepositoryFactory().BaseRepository().IQueryable<BrandFactoryProductGoldTypeItemEntity>(p => p.BrandId == keyValue && p.FactoryId == item.FactoryId).ToList();//删除类型
                         var diamond = new RepositoryFactory().BaseRepository().IQueryable<BrandFactoryProductDiamondEntity>(p => p.BrandId == keyValue && p.FactoryId == item.FactoryId).ToList();//删除钻石信息
                         var productId = new RepositoryFactory().BaseRepository().IQueryable<BrandFactoryProductIdEntity>(p => p.BrandId == keyValue && p.FactoryId == item.FactoryId).ToList();//删除货号
                         DelListChannel.AddRange(productChannels);
                         delListGold.AddRange(gold);
                         DelListDiamond.AddRange(diamond);
                         listPro.AddRange(productId);
                    }
                }
                    // Write order matters: links are updated and inserted first, then old channels
                    // and gold items are deleted before the new ones are inserted, so a factory's
                    // replaced set never sits beside its old set.
                    db.Update(ListOld);
                    db.Update(ListDel);
                    db.Insert(ListNew);
                    // Distinct drops repeated entries under the entity's equality before the
                    // deletes run.
                    db.Delete(DelListChannel.Distinct().ToList());
                    db.Delete(delListGold.Distinct().ToList());
                    db.Insert(listProducte);
                    db.Insert(listGold);
                    db.Delete(DelListDiamond.Distinct().ToList());
                    db.Delete(listPro);
                    // Nothing queued or written through db is kept until this commit succeeds.
                    db.Commit();
                }
               catch(Exception)
                {
                    // Rolls back every write made through db in this call, then rethrows so the
                    // caller still sees the failure.
                    db.Rollback();
                    throw;
                }
            }
        }
        #endregion

    }
}
