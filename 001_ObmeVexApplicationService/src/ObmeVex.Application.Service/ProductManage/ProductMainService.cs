/*
 * Runs the product queries and writes for two sides: factory-side listings, warning-stock reports,
 * saves and clean-up of deleted products, and client-side catalog pages, counts and filter lists
 * for each channel. Most methods build SQL in a StringBuilder while adding DbParameter objects to
 * one list, then pass both to a repository. Client queries share helpers: GetCommonSqlString opens
 * two CTEs that GetCommonData and GetTagSqlString complete, and GetCommonCondition limits most
 * client queries to factories, or factory and gold type pairs, that both the brand and the
 * customer reference on the channel. Writes that span several rows or tables run in one
 * transaction that is rolled back and rethrown on error.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.IService.ProductManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.Extension;
using ObmeVex.Util.FlowWork;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using ZBS.Aliyun;

namespace ObmeVex.Application.Service.ProductManage
{
    /// <summary>
    /// 商品管理
    /// 描 述：商品管理数据服务类    
    /// </summary>
    public class ProductMainService : RepositoryFactory<ProductMainEntity>, IProductMainService
    {
        /// <summary>
        /// 工厂端获取产品列表（分页）
        /// </summary>
        /// <param name="pagination">分页</param>
        /// <param name="data">参数实体</param>
        /// <returns>产品实体列表</returns>
        public IEnumerable<ProductMainEntity> GetPageList(Pagination pagination, ReqFactoryGetProductListEntity data, int intSysMark)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Filters build on a base that already keeps only undeleted rows of one factory; WHERE
            // 1=1 lets every optional clause below begin with AND.
            strSql.Append("SELECT * FROM Product_ProductMain WHERE 1=1 ");
            strSql.Append(" AND DeleteMark=0 ");
            strSql.Append(" AND FactoryId = @FactoryId ");
            // manageId is the factory whose products are listed, and this parameter is bound on
            // every call, so the list never spans factories.
            parameter.Add(DbParameters.CreateDbParameter("@FactoryId", data.manageId));
            if (!string.IsNullOrWhiteSpace(data.channelId))
            {
                strSql.Append(" AND ChannelId = @ChannelId");
                parameter.Add(DbParameters.CreateDbParameter("@ChannelId", data.channelId));
            }
            // A flag narrows the list only when it equals 1; any other value leaves the column
            // unfiltered rather than matching 0.
            if (data.newMark == 1)
            {
                strSql.Append(" AND NewMark=1 ");
            }
            if (data.fineMark == 1)
            {
                strSql.Append(" AND FineMark=1 ");
            }
            if (!string.IsNullOrWhiteSpace(data.mainStoneId))
            {
                strSql.Append(" AND MainStoneId = @MainStoneId");
                parameter.Add(DbParameters.CreateDbParameter("@MainStoneId", data.mainStoneId));
            }
            // The term is wrapped in % so it matches anywhere in the goods number, title or
            // content; searching ring binds %ring%. The one named parameter serves all three LIKE
            // tests.
            if (!string.IsNullOrWhiteSpace(data.searchString))
            {
                strSql.Append(" AND ( GoodsNo like @searchString or Title like @searchString or Content like @searchString )");
                parameter.Add(DbParameters.CreateDbParameter("@searchString", "%" + data.searchString + "%"));
            }
            // AddIn adds one parameter per id and returns their placeholders joined by commas for
            // the IN list. The null-or-empty check is needed because an empty IN list is not valid
            // SQL.
            if (data.categoryId != null && data.categoryId.Count > 0)
            {
                strSql.Append(" AND CategoryId in (" + DbParameters.AddIn(parameter, data.categoryId) + ")");
            }
            if (data.goldTypeItemId != null && data.goldTypeItemId.Count > 0)
            {
                strSql.Append(" AND GoldTypeItemId in (" + DbParameters.AddIn(parameter, data.goldTypeItemId) + ")");
            }
            if (data.tagAlbums != null && data.tagAlbums.Count > 0)
            {
                string strTagItemIds = null;
                foreach (var tagItemId in data.tagAlbums)
                {
                    // Each tag item gets its own parameter, and its placeholder is appended with a
                    // trailing comma.
                    strTagItemIds = strTagItemIds + DbParameters.Add(parameter, tagItemId.tagItemId) + ",";
                }
                // The loop ran at least once, so the string is not null and ends in exactly one
                // comma, which is dropped here: A,B, becomes A,B.
                strTagItemIds = strTagItemIds.Substring(0, strTagItemIds.Length - 1);

                // A product qualifies when it carries any one of the chosen tag items, not all of
                // them. The inner join keeps only album rows whose tag item still exists in
                // Product_TagItem, and distinct collapses a product that carries several of the
                // chosen items.
                strSql.Append(" AND ProductId in ( ");
                strSql.Append(" select distinct pta.ProductId from Product_TagAlbums pta ");
                strSql.Append(" inner join Product_TagItem pti on pta.TagItemId=pti.TagItemId ");
                strSql.Append(" AND pti.TagItemId in (" + strTagItemIds + ") ");
                strSql.Append(" ) ");
            }

            // The repository applies the page, page size and sort settings in pagination to this
            // statement.
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
        }

        /// <summary>
        /// 获取选择指定的商品列表
        /// </summary>
        /// <param name="queryJson">查询条件</param>
        /// <returns>数据列表</returns>
        public IEnumerable<ProductMainEntity> GetList(string queryJson)
        {
            // The condition is tested per product, so a product is returned when its id text
            // occurs anywhere inside queryJson, for example inside a JSON array of ids.
            return this.BaseRepository().IQueryable(p => queryJson.Contains(p.ProductId)).ToList();
        }

        /// <summary>
        /// 根据厂家、频道和金料，获取对应的商品列表
        /// </summary>
        /// <param name="FactoryId">厂家ID</param>
        /// <param name="ChannelId">频道ID</param>
        /// <param name="GoldTypeItemId">金料名称(区分主料)</param>
        /// <returns></returns>
        public IEnumerable<ProductMainEntity> GetListByCondition(string FactoryId, string ChannelId, string GoldTypeItemId)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append("SELECT * FROM Product_ProductMain WHERE 1=1 ");
            // The factory id is bound through a generated placeholder. Unlike GetPageList, this
            // query has no DeleteMark condition, so rows marked deleted are included.
            strSql.Append(" AND FactoryId=" + DbParameters.Add(parameter, FactoryId) + " ");
            if (!string.IsNullOrEmpty(ChannelId))
            {
                strSql.Append(" AND ChannelId in (" + ChannelId + ") ");
            }
            if (!string.IsNullOrEmpty(GoldTypeItemId))
            {
                strSql.Append(" AND GoldTypeItemId in (" + GoldTypeItemId + ") ");
            }
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 获取厂家_单一款号总量
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<ResFactoryCountEntity> GetCountProduct(ReqFactoryCountEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Counts products created per calendar day. CAST to DATE drops the time, so rows
            // created at 09:00 and 17:30 on the same day fall into one group with AddNum 2.
            // DownNum is always 0 in this query.
            strSql.Append(" select CAST(CreateDate as DATE) as Date,count(*) as AddNum,0 as DownNum from Product_ProductMain ");
            // Both ends of the date range are inclusive.
            strSql.Append(" where " + DbParameters.Add(parameter, data.DateStart) + "<=CreateDate and CreateDate<=" + DbParameters.Add(parameter, data.DateEnd) + " ");
            strSql.Append(" and FactoryId=" + DbParameters.Add(parameter, data.manageId) + " ");
            strSql.Append(" group by CAST(CreateDate as DATE) ");

            // The rows are per-day aggregates rather than products, so a repository for the result
            // type reads them.
            return new RepositoryFactory<ResFactoryCountEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 获取厂家_预警库存
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<ResFactoryGetListWarningStock> GetListWarningStock(Pagination pagination, ReqFactoryGetWarningStock data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // The left join to active stock (Status=1), matched on FactoryId and GoodsNo
            // concatenated, keeps products with no stock, and COUNT(StockId) ignores the nulls of
            // unmatched rows, giving 0. DifferQuantity is the shortfall: WarningQuantity 5 with 2
            // stock rows gives 3. ImgUrl is prefixed with a configured base URL and a slash, and
            // GoldWeight becomes both weights joined by a hyphen, e.g. 3.5-4.2. The inner joins
            // drop products whose category or gold type has no matching row.
            strSql.Append(@" select A.ProductId,A.Title,A.ZhaiYao,CONCAT('" + Config.GetValue("aliossUrl") + @"/',A.ImgUrl) as ImgUrl,
                         A.InternalNo,COUNT(StockId) as StockQuantity,A.WarningQuantity,
                         (A.WarningQuantity-COUNT(StockId)) AS DifferQuantity,A.GoodsNo,C.CategoryName,D.GoldTypeItemName,A.CreateDate
                         ,CONCAT(A.GoldWeight,'-',A.GoldWeightB) as GoldWeight
                         ,InternalGoodsNo
                         from Product_ProductMain as A left join Product_Stock as B  on CONCAT(A.FactoryId,A.GoodsNo) = CONCAT(B.FactoryId,B.GoodsNo) and B.Status=1 
                         INNER JOIN Product_Category AS C ON A.CategoryId = C.CategoryId INNER JOIN Product_GoldTypeItem AS D ON A.GoldTypeItemId = D.GoldTypeItemId ");
            // Limited to one factory and channel. Products that appear in an active purchase entry
            // (DeleteMark 0 and EnabledMark 1) are excluded.
            strSql.Append(" where A.FactoryId = " + DbParameters.Add(parameter, data.manageId) + " and A.ChannelId= " + DbParameters.Add(parameter, data.ChannelId) + " " +
                " and A.ProductId not in (select ProductId from Factory_OrderPurchaseEntry where DeleteMark = 0 and EnabledMark = 1) ");
            // The category filter is optional, and ToList gives AddIn the list form it takes.
            if (data.CategoryId != null && data.CategoryId.Count() > 0)
            {
                strSql.Append(" and A.CategoryId in (" + DbParameters.AddIn(parameter, data.CategoryId.ToList()) + ") ");
            }
            // GROUP BY names every non-aggregated column the SELECT uses. HAVING keeps only
            // products whose active stock count is below the warning level, so a product with 5 of
            // 5 drops out while 4 of 5 stays.
            strSql.Append(@"  GROUP BY ProductId,A.Title,A.ZhaiYao,WarningQuantity,A.GoodsNo,A.InternalGoodsNo,A.ImgUrl,C.CategoryName,D.GoldTypeItemName,A.InternalNo,A.CreateDate,A.GoldWeight,A.GoldWeightB 
                            having(COUNT(B.StockId)) < A.WarningQuantity ");


            // Without pagination the whole result comes back ordered by internal number. With
            // pagination the order comes from the pagination settings instead.
            if (pagination == null)
            {
                strSql.Append(@"  order by A.InternalNo");
                return new RepositoryFactory<ResFactoryGetListWarningStock>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
            }
            else
            {
                return new RepositoryFactory<ResFactoryGetListWarningStock>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
            }
        }

        /// <summary>
        /// 获取厂家_预警库存
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<ResFactoryGetSumWarningStock> GetSumWarningStock(ReqFactoryGetWarningStock data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Two stages. The tempCount CTE finds each product's shortfall as GetListWarningStock
            // does and scales both gold weights by it: GoldWeight 2 with shortfall 3 gives 6. The
            // outer query then groups by InternalNo to count goods numbers, sum shortfalls and
            // join the two summed weights with a hyphen. Two products under one InternalNo with
            // shortfalls 3 and 1 give GoodsNoNum 2 and DifferQuantity 4.
            strSql.Append(@" with tempCount as
						(
							select A.InternalNo as InternalNo, A.GoodsNo as GoodsNo,(A.WarningQuantity-COUNT(StockId)) 
                            AS DifferQuantity,A.GoldWeight*(A.WarningQuantity-COUNT(StockId)) as GoldWeight,
                            A.GoldWeightB*(A.WarningQuantity-COUNT(StockId)) as GoldWeightB,A.CycleDay 
                            from Product_ProductMain as A left join Product_Stock as B on CONCAT(A.FactoryId,A.GoodsNo)= CONCAT(B.FactoryId,B.GoodsNo)
                            and B.Status=1  
							where A.FactoryId = " + DbParameters.Add(parameter, data.manageId) + @" and A.ChannelId= " + DbParameters.Add(parameter, data.ChannelId) + @" and 
                            A.ProductId not in (select ProductId from Factory_OrderPurchaseEntry where DeleteMark = 0 and EnabledMark = 1)
							GROUP BY WarningQuantity,A.InternalNo,A.GoldWeight,A.GoldWeightB,A.GoodsNo  
							having(COUNT(B.StockId)) < A.WarningQuantity
						)
						select InternalNo,COUNT(GoodsNo) as GoodsNoNum,SUM(DifferQuantity) as DifferQuantity,
                        CONCAT(sum(GoldWeight),'-',sum(GoldWeightB)) as GoldWeight
                        from  tempCount group by InternalNo");
            return new RepositoryFactory<ResFactoryGetSumWarningStock>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 获取商品管理实体 依据 keyValue
        /// </summary>
        /// <param name="keyValue">主键</param>
        /// <returns></returns>
        public ProductMainEntity GetEntity(string keyValue)
        {
            // Finds the product by its primary key.
            return this.BaseRepository().FindEntity(keyValue);
        }

        /// <summary>
        /// 获取商品管理实体 依据 GoodsNo（款号）
        /// </summary>
        /// <param name="GoodsNo">款号</param>
        /// <param name="factoryId">厂家ID</param>
        /// <returns></returns>
        public ProductMainEntity GetEntityByGoodsNo(string GoodsNo, string factoryId)
        {
            // The predicate is built with And; the goods number and factory conditions are added
            // together as a single clause.
            var expression = LinqExtensions.True<ProductMainEntity>();
            if (!string.IsNullOrEmpty(GoodsNo))
            {
                expression = expression.And<ProductMainEntity>(t => t.GoodsNo == GoodsNo && t.FactoryId == factoryId);
            }
            return this.BaseRepository().FindEntity(expression);
        }

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="keyValue"></param>
        public void RemoveForm(string keyValue)
        {
            // Removes the row by key, unlike OffShelfProduct, which only marks it.
            this.BaseRepository().Delete(keyValue);
        }

        /// <summary>
        /// 商品下架
        /// </summary>
        /// <param name="keyValue"></param>
        public void OffShelfProduct(string keyValue)
        {
            // An empty key leaves everything unchanged.
            if (!string.IsNullOrEmpty(keyValue))
            {
                ProductMainEntity entity = this.BaseRepository().FindEntity(keyValue);
                // Taking a product off the shelf is a soft delete. DeleteMark 1 hides it from the
                // listings here that require DeleteMark=0, and EnabledMark 0 disables it. The row
                // stays and is later counted by GetDeleteProductCount.
                entity.DeleteMark = 1;
                entity.EnabledMark = 0;
                // The modifying user comes from the operator of the current request.
                entity.ModifyUserId = OperatorProvider.Provider.Current().UserId;
                entity.ModifyUserName = OperatorProvider.Provider.Current().UserName;
                entity.ModifyDate = DateTime.Now;
                entity.DeleteDate = DateTime.Now;

                this.BaseRepository().Update(entity);
            }
        }

        /// <summary>
        /// 商品批量操作
        /// </summary>
        /// <param name="entityList"></param>
        public void BatchProduct(List<ProductMainEntity> entityList)
        {
            // One transaction covers the whole batch. Either every entity is updated and
            // committed, or the rollback undoes them all and the exception reaches the caller.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                db.Update(entityList);
                db.Commit();
            }
            catch (Exception)
            {
                db.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 保存商品 / 修改商品
        /// 操作的有表：
        /// Product_ProductMain
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <param name="entity">实体</param>
        public void SaveForm(string keyValue, ReqFactoryProductEntity data, List<ProductMainEntity> entity, Dictionary<OperationType, List<ImageAlbumsEntity>> dicImageAlbumsEntityList = null,
            List<Dictionary<OperationType, List<TagAlbumsEntity>>> tagAlbumsEntityList = null)
        {
            // Every write below shares this transaction and is committed only at the end. Any
            // exception rolls back the product rows, image rows and tag rows together, and the
            // exception is rethrown.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                // A non-empty keyValue means an edit: only entity[0] is updated and any further
                // items are ignored. An empty key means a create, and every entity in the list is
                // inserted.
                if (!string.IsNullOrEmpty(keyValue))
                {
                    db.Update(entity[0]);
                }
                else
                {
                    db.Insert(entity);
                }

                //图片相册列表
                if (dicImageAlbumsEntityList != null && dicImageAlbumsEntityList.Count > 0)
                {
                    // The dictionary maps each operation type to the image rows it applies to. The
                    // loop picks out one list per key. A missing key leaves an empty list, so that
                    // step is skipped. Writes run in the order insert, update, delete, whatever
                    // order the dictionary holds the keys in.
                    List<ImageAlbumsEntity> listInsert = new List<ImageAlbumsEntity>();
                    List<ImageAlbumsEntity> listUpdate = new List<ImageAlbumsEntity>();
                    List<ImageAlbumsEntity> listDelete = new List<ImageAlbumsEntity>();
                    foreach (var item in dicImageAlbumsEntityList)
                    {
                        if (item.Key == OperationType.Insert)
                        {
                            listInsert = item.Value;
                        }
                        if (item.Key == OperationType.Update)
                        {
                            listUpdate = item.Value;
                        }
                        if (item.Key == OperationType.Delete)
                        {
                            listDelete = item.Value;
                        }
                    }
                    // A key that is present but holds a null list is also tolerated by these
                    // checks.
                    if (listInsert != null && listInsert.Count > 0)
                    {
                        db.Insert(listInsert);
                    }
                    if (listUpdate != null && listUpdate.Count > 0)
                    {
                        db.Update(listUpdate);
                    }
                    if (listDelete != null && listDelete.Count > 0)
                    {
                        db.Delete(listDelete);
                    }
                }

                // Each element is its own operation dictionary for tag rows, handled like the
                // images, one after another in list order. New lists are made for each element, so
                // no element's rows carry over into the next.
                if (tagAlbumsEntityList != null && tagAlbumsEntityList.Count > 0)
                {
                    for (int i = 0; i < tagAlbumsEntityList.Count; i++)
                    {
                        List<TagAlbumsEntity> listInsert = new List<TagAlbumsEntity>();
                        List<TagAlbumsEntity> listUpdate = new List<TagAlbumsEntity>();
                        List<TagAlbumsEntity> listDelete = new List<TagAlbumsEntity>();
                        foreach (var item in tagAlbumsEntityList[i])
                        {
                            if (item.Key == OperationType.Insert)
                            {
                                listInsert = item.Value;
                            }
                            if (item.Key == OperationType.Update)
                            {
                                listUpdate = item.Value;
                            }
                            if (item.Key == OperationType.Delete)
                            {
                                listDelete = item.Value;
                            }
                        }
                        if (listInsert != null && listInsert.Count > 0)
                        {
                            db.Insert(listInsert);
                        }
                        if (listUpdate != null && listUpdate.Count > 0)
                        {
                            db.Update(listUpdate);
                        }
                        if (listDelete != null && listDelete.Count > 0)
                        {
                            db.Delete(listDelete);
                        }
                    }
                }
                // Commit runs only after every product, image and tag write has succeeded.
                db.Commit();
            }
            catch (Exception)
            {
                db.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 客端获取条件共享
        /// </summary>
        /// <returns>返回SQL</returns>
        private string GetBrandFactoryProductIdSql(ReqClientGetProductListEntity data, List<DbParameter> parameter, string tableAsName = "")
        {
            // Builds an optional AND clause that limits products to the goods numbers the brand
            // has listed. It finds the factories the brand references on any channel. Then, for
            // each factory with at least one listing row for the brand, it adds an EXISTS test on
            // the product's goods number. Factories with no listing rows add no clause. Example:
            // factory F1 with 3 listing rows and F2 with none give one EXISTS clause, for F1 only.
            StringBuilder strSql = new StringBuilder();
            // The group by returns each factory once. Its BrandId placeholder is added to the
            // caller's shared list, so the whole list is sent with this lookup and the entry
            // remains there for the main query.
            string findSql = "select FactoryId from Client_BrandFactoryProductChannel where BrandId=" + DbParameters.Add(parameter, data.BrandId) + " group by FactoryId";
            System.Data.DataTable bpiTable = new RepositoryFactory<BrandFactoryProductIdEntity>().BaseRepository().FindTable(findSql, parameter.ToArray());
            // All listing rows of the brand; below they only serve to test, per factory, whether
            // any exist.
            var brandProductIds = new RepositoryFactory<BrandFactoryProductIdEntity>().BaseRepository().IQueryable(p => p.BrandId == data.BrandId);
            StringBuilder sbWhere = new StringBuilder();
            if (bpiTable.Rows.Count > 0)
            {
                int i = 0;
                for (int j = 0; j < bpiTable.Rows.Count; j++)
                {
                    string factoryId = bpiTable.Rows[j][0].ToString();
                    int count = brandProductIds.Where(p => p.FactoryId == factoryId).Count();
                    if (count > 0)
                    {
                        // Only the first clause goes without a leading or.
                        if (i == 0)
                        {
                            // tableAsName, such as pmain1., ties the left GoodsNo to the outer
                            // product table. The bare GoodsNo on the right binds to
                            // Client_BrandFactoryProductId. With an empty prefix both names would
                            // resolve to the subquery's own column. Each EXISTS gets a fresh
                            // BrandId placeholder.
                            sbWhere.Append(" (exists (select * from Client_BrandFactoryProductId where BrandId=" + DbParameters.Add(parameter, data.BrandId) + " and FactoryId='" + factoryId + "' and " + tableAsName + "GoodsNo=GoodsNo ))");
                        }
                        else
                        {
                            sbWhere.Append(" or (exists (select * from Client_BrandFactoryProductId where BrandId=" + DbParameters.Add(parameter, data.BrandId) + " and FactoryId='" + factoryId + "'  and " + tableAsName + "GoodsNo=GoodsNo ))");
                        }

                        i++;
                    }
                }
            }
            // When no factory qualified, an empty string is returned and the caller's query is not
            // limited by brand listings.
            if (!sbWhere.IsEmpty())
            {
                strSql.Append(" and ( " + sbWhere.ToString() + " )");
            }
            return strSql.ToString();
        }

        /// <summary>
        /// 客端获取产品列表（分页）-公共条件
        /// </summary>
        /// <param name="sbSql">语句</param>
        /// <param name="data">参数实体</param>
        /// <param name="isStock">库存的查询条件</param>
        /// <returns>返回SQL</returns>
        private StringBuilder GetCommonCondition(StringBuilder sbSql, ReqClientGetProductListEntity data, bool isStock, string tableAsName = "")
        {
            // Stock mode restricts by factory alone, while the other mode restricts by factory and
            // gold type pair. Both first look up the allowed values, then write them as quoted
            // literals into an IN list.
            if (isStock)
            {
                DataTable common = GetCommonSonSelectStock(data);
                string ids = "";
                if ((common != null) && (common.Rows.Count > 0))
                {
                    for (int j = 0; j < common.Rows.Count; j++)
                    {
                        // Each value is quoted and followed by a comma, and the last comma is
                        // removed below: F1 and F2 give 'F1','F2'.
                        ids = ids + "'" + common.Rows[j][0]?.ToString() + "',";
                    }
                    ids = ids.Substring(0, ids.Length - 1);
                }
                else
                {
                    // With no allowed values the list becomes one empty literal, so the IN clause
                    // stays valid SQL.
                    ids = "''";
                }
                // tableAsName qualifies FactoryId where the statement joins tables that share that
                // column name.
                sbSql.AppendFormat(" and "+ tableAsName + "FactoryId in({0}) ", ids);
            }
            else
            {
                DataTable common = GetCommonSonSelect(data); 
                string ids = "";
                if ((common != null) && (common.Rows.Count > 0))
                {
                    for (int j = 0; j < common.Rows.Count; j++)
                    {
                        ids = ids + "'" + common.Rows[j][0]?.ToString() + "',";
                    }
                    ids = ids.Substring(0, ids.Length - 1);
                }
                else
                {
                    ids = "''";
                }

                // Pairs are compared in the form FactoryId|GoldTypeItemId, the same form
                // GetCommonSonSelect returns, e.g. F1|G2. This branch writes FactoryId without
                // tableAsName.
                sbSql.AppendFormat(" and CONCAT(FactoryId,'|',GoldTypeItemId) in ({0}) ", ids);
            }
            

            return sbSql;
        }


        /// <summary>
        /// 客端获取产品列表（分页）-公共条件子SQL(金形后建立为厂家+金形)
        /// </summary>
        /// <param name="data">参数实体</param>
        /// <returns>返回SQL</returns>
        private DataTable GetCommonSonSelectStock(ReqClientGetProductListEntity data)
        {
            // Returns the factories the brand has on the channel that the customer (ManageIdA)
            // also has on the same channel, one FactoryId per row in the first column. ChannelId
            // is bound twice, as two separate placeholders.
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.AppendFormat(@"
		        -- 品牌引用频道
			    select FactoryId from Client_BrandFactoryProductChannel 
			    where BrandId={0} and ChannelId={1} 
                and FactoryId in(
				    -- 企业引用频道
				    select FactoryId from Client_FactoryProductChannel 
				    where CustomerId={2} and ChannelId={3}
			    )
            ", DbParameters.Add(parameter, data.BrandId), DbParameters.Add(parameter, data.ChannelId), DbParameters.Add(parameter, data.ManageIdA), DbParameters.Add(parameter, data.ChannelId));
            return this.BaseRepository().FindTable(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 客端获取产品列表（分页）-公共条件子SQL
        /// </summary>
        /// <param name="data">参数实体</param>
        /// <returns>返回SQL</returns>
        private DataTable GetCommonSonSelect(ReqClientGetProductListEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Returns FactoryId|GoldTypeItemId pairs that the brand has and the customer also has,
            // matched by plain concatenation without the separator. They are limited to factories
            // that both the brand and the customer have on the channel, as in
            // GetCommonSonSelectStock. Each use gets its own placeholder, so BrandId, ManageIdA
            // and ChannelId each appear twice in the list.
            strSql.AppendFormat(@"
		        select CONCAT(FactoryId,'|',GoldTypeItemId) from Client_BrandFactoryProductGoldTypeItem
		        where BrandId={0} 
		        and CONCAT(FactoryId,GoldTypeItemId) in(
			        select CONCAT(FactoryId,GoldTypeItemId) from Client_FactoryProductGoldTypeItem where CustomerId={1}
		        )
		        and FactoryId in(
			        select FactoryId from Client_BrandFactoryProductChannel 
			        where BrandId={2} and ChannelId={3} and FactoryId in(
				        select FactoryId from Client_FactoryProductChannel 
				        where CustomerId={4} and ChannelId={5}
			        )
		        )
            ", DbParameters.Add(parameter, data.BrandId), DbParameters.Add(parameter, data.ManageIdA), DbParameters.Add(parameter, data.BrandId), DbParameters.Add(parameter, data.ChannelId), DbParameters.Add(parameter, data.ManageIdA), DbParameters.Add(parameter, data.ChannelId));
            return this.BaseRepository().FindTable(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 客端获取产品通用SQL
        /// </summary>
        /// <param name="data">参数实体</param>
        private StringBuilder GetCommonSqlString(ReqClientGetProductListEntity data, List<DbParameter> parameter)
        {
            // Leaves the statement open for the caller. It defines the CTE tempProduct1, which
            // holds undeleted products on the channel with every client filter applied, and the
            // CTE tempProduct, which holds five key columns of those products. No final SELECT is
            // written. Callers append a SELECT on tempProduct or the further CTEs and SELECT from
            // GetTagSqlString. Every placeholder used here is added to the list passed in.
            StringBuilder strSql = new StringBuilder();
            #region 第一步其他条件
            strSql.Append(@"
                    with tempProduct1 as(
	                    select ProductId,FactoryId,ChannelId,CategoryId,GoldTypeItemId,ClassificationId,CategoryItemId,GoodsNo,StockQuantity,BookQuantity from Product_ProductMain 
	                    where 1=1 and DeleteMark=0
                ");
            //发布频道
            strSql.AppendFormat(" and ChannelId={0} ", DbParameters.Add(parameter, data.ChannelId));
            // On the Inlay2 channel, products are also limited to the brand's listings. The table
            // name serves as the qualifier because tempProduct1 reads Product_ProductMain without
            // an alias.
            if (data.ChannelId == EnumChannel.Inlay2Id)
            {
                strSql.Append(GetBrandFactoryProductIdSql(data, parameter, "Product_ProductMain."));
            }


            //新品标记
            if (data.NewMark == 1)
            {
                strSql.Append(" AND NewMark=1 ");
            }

            //精品标记
            if (data.FineMark == 1)
            {
                strSql.Append(" AND FineMark=1 ");
            }

            //特价标记
            if (data.SpecialMark == 1)
            {
                strSql.Append(" AND SpecialMark=1 ");
            }

            //产品尺寸
            if (!string.IsNullOrEmpty(data.Size))
            {
                strSql.AppendFormat(" AND  Size={0} ", DbParameters.Add(parameter, data.Size));
            }

            //搜索
            if (!string.IsNullOrEmpty(data.SearchString))
            {
                // One placeholder fills the {0} slot of all five LIKE tests, so the term is bound
                // once.
                strSql.AppendFormat(" and (GoodsNo like {0} or Title like {0} or Content like {0} or ZhaiYao like {0} or Tags like {0}) ", DbParameters.Add(parameter, "%" + data.SearchString + "%"));
            }
            // 工厂ID
            if (data.FactoryId != null && data.FactoryId.Count > 0)
            {
                // In this CTE path the list filters use every id given, whereas
                // GetPageListByClient uses only the first id of each list.
                strSql.AppendFormat(" and FactoryId in ({0})", DbParameters.AddIn(parameter, data.FactoryId));
            }
            // 分类
            if (data.CategoryId != null && data.CategoryId.Count > 0)
            {
                strSql.AppendFormat(" and CategoryId in ({0})", DbParameters.AddIn(parameter, data.CategoryId));
            }
            // 金形
            if (data.GoldTypeItemId != null && data.GoldTypeItemId.Count > 0)
            {
                strSql.AppendFormat(" AND GoldTypeItemId in ({0}) ", DbParameters.AddIn(parameter, data.GoldTypeItemId));
            }
            // 款式
            if (data.CategoryItemId != null && data.CategoryItemId.Count > 0)
            {
                strSql.AppendFormat(" and CategoryItemId in ({0}) ", DbParameters.AddIn(parameter, data.CategoryItemId));
            }
            // 款式分类
            if (data.ClassificationId != null && data.ClassificationId.Count > 0)
            {
                strSql.AppendFormat(" AND ClassificationId in ({0}) ", DbParameters.AddIn(parameter, data.ClassificationId));
            }
            // 标签
            if (data.Tag != null && data.Tag.Count > 0)
            {
                string strTagItemIds = null;
                foreach (ClientTag tagItemId in data.Tag)
                {
                    strTagItemIds = strTagItemIds + DbParameters.Add(parameter, tagItemId.TagItemId) + ",";
                }
                // At least one tag was added, so exactly one trailing comma is removed from the
                // placeholder list.
                strTagItemIds = strTagItemIds.Substring(0, strTagItemIds.Length - 1);

                strSql.Append(" 	and ProductId in ( ");
                strSql.Append(" 			select ProductId from Product_TagAlbums where 1=1 ");
                strSql.Append(" 	        and TagItemId in (" + strTagItemIds + ")");
                strSql.Append(" 	) ");
            }
            // The Inlay2 and Ring channels restrict by factory only; other channels restrict by
            // factory and gold type pair.
            if (data.ChannelId == EnumChannel.Inlay2Id || data.ChannelId == EnumChannel.RingId)
            {
                strSql = GetCommonCondition(strSql, data, true);
            }
            else
            {
                strSql = GetCommonCondition(strSql, data, false);
            }

            // Closes tempProduct1 and opens tempProduct, which selects from it.
            strSql.Append(" ) ");
            strSql.Append(@" ,tempProduct as( ");
            strSql.Append(" Select ProductId,FactoryId,ChannelId,CategoryId,GoldTypeItemId From tempProduct1 where 1=1 ");
            #endregion
            #region 第二步库存条件
            // Only the Inlay channel requires available stock. StockQuantity 5 with BookQuantity 5
            // leaves 0 and excludes the product, while 5 with 3 keeps it.
            if (data.ChannelId == EnumChannel.InlayId)
            {
                strSql.Append(" and StockQuantity-BookQuantity>0 ");
            }
            #endregion
            strSql.Append(" ) ");
            return strSql;
        }


        /// <summary>
        /// 客端获取产品标签通用SQL
        /// </summary>
        /// <param name="sbSql">语句</param>
        private StringBuilder GetTagSqlString(StringBuilder sbSql)
        {
            // Appends two more CTEs and the final SELECT, so it must follow GetCommonSqlString,
            // whose tempProduct it reads. tempProductTagItem lists each tag item used by the
            // filtered products once, with its name, item sort code, tag id, tag name and tag sort
            // code, each fetched by its own correlated subquery. tempTag keeps at most 10 tags,
            // those with the lowest tag sort codes. The result returns the items of those tags,
            // ordered by tag sort code, then item sort code.
            sbSql.Append(@"
                ,tempProductTagItem as(
	                select TagItemId,(select TagItemName from Product_TagItem pti inner join Product_Tag pt on pti.TagId=pt.TagId  where TagItemId=pta.TagItemId ) as TagItemName 
	                ,(select pti.SortCode from Product_TagItem pti inner join Product_Tag pt on pti.TagId=pt.TagId  where TagItemId=pta.TagItemId ) as SortCodeS 
	                ,(select pt.TagId from Product_TagItem pti inner join Product_Tag pt on pti.TagId=pt.TagId  where TagItemId=pta.TagItemId ) as TagId 
	                ,(select pt.TagName from Product_TagItem pti inner join Product_Tag pt on pti.TagId=pt.TagId  where TagItemId=pta.TagItemId ) as TagName 
	                ,(select pt.SortCode from Product_TagItem pti inner join Product_Tag pt on pti.TagId=pt.TagId  where TagItemId=pta.TagItemId ) as SortCodeF 
	                from Product_TagAlbums pta
	                where ProductId in(select ProductId from tempProduct group by ProductId)
	                group by TagItemId
                )
                ,tempTag as(
	                select TagId,SortCodeF from tempProductTagItem group by TagId,SortCodeF order by SortCodeF limit 10
                )
                select tpti.* from tempProductTagItem tpti inner join tempTag tpt on tpti.TagId=tpt.TagId
                order by SortCodeF,SortCodeS
            ");
            return sbSql;
        }
        #region 公共数据
        /// <summary>
        /// 客端获取公共数据
        /// </summary>
        /// <param name="data"></param>
        public IEnumerable<TempProduct> GetCommonData(ReqClientGetProductListEntity data)
        {
            // Finishes the shared CTEs with a plain select: one row per matching product with its
            // key ids. The filter-list methods below take this list as commonList.
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            //公共的查询条件
            strSql = GetCommonSqlString(data, parameter);

            strSql.AppendFormat(@"select * from tempProduct ");

            return new RepositoryFactory<TempProduct>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        #endregion
        #region 加载条件
        /// <summary>
        /// 客端获取筛选厂家列表
        /// </summary>
        /// <param name="data">参数实体</param>
        /// <param name="commonList">通用产品数据</param>
        /// <returns>筛选厂家列表</returns>
        public IEnumerable<FactoryContactEntity> GetConditionFactoryByClient(ReqClientGetProductListEntity data, IEnumerable<TempProduct> commonList)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();

            // ShortName is returned under the FullName column. SortCode comes from the customer's
            // contact row for the factory and is null when there is none.
            strSql.AppendFormat(@"select FactoryId,ShortName as FullName,
                (select SortCode from Client_FactoryContact where FactoryId=Factory_Manufacturers.FactoryId and CustomerId={0}) as SortCode
                from Factory_Manufacturers where 1=1 ", DbParameters.Add(parameter, data.ManageIdA));

            // When the client already filters by factory, only the first selected factory is
            // returned and commonList is not consulted.
            if (data.FactoryId != null && data.FactoryId.Count > 0)
            {
                strSql.AppendFormat(" and FactoryId={0} ", DbParameters.Add(parameter, data.FactoryId[0]));
                strSql.Append(" Order by SortCode ");
                return new RepositoryFactory<FactoryContactEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
            }
            // Otherwise the distinct factory ids in commonList become a quoted IN list. An empty
            // commonList adds 1=2, so no factory is returned rather than all of them.
            var listFactoryId = commonList.GroupBy(x => new { x.FactoryId }).Select(p => new TempProduct()
            {
                FactoryId = p.Key.FactoryId
            }).ToList();
            if (listFactoryId != null && listFactoryId.Count > 0)
            {
                string factoryIds = null;
                foreach (var factoryId in listFactoryId)
                {
                    factoryIds = factoryIds + "'" + factoryId.FactoryId + "',";
                }
                factoryIds = factoryIds.Substring(0, factoryIds.Length - 1);
                strSql.Append(" and FactoryId in (" + factoryIds + ") ");
            }
            else
            {
                strSql.Append(" and 1=2 ");
            }
            strSql.Append(" Order by SortCode ");
            return new RepositoryFactory<FactoryContactEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 客端获取筛选金形列表
        /// </summary>
        /// <param name="data">参数实体</param>
        /// <returns>筛选金形列表</returns>
        public IEnumerable<FactoryProductGoldTypeItemEntity> GetConditionGoldTypeItemByClient(ReqClientGetProductListEntity data, IEnumerable<TempProduct> commonList)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();

            strSql.Append(@"select GoldTypeItemId,GoldTypeItemName,SortCode from Product_GoldTypeItem where 1=1 ");
            // A gold type filter returns just the selected types; unlike the factory and category
            // lists, it uses every selected id through AddIn.
            if (data.GoldTypeItemId != null && data.GoldTypeItemId.Count > 0)
            {
                strSql.AppendFormat(" and GoldTypeItemId in ({0}) ", DbParameters.AddIn(parameter, data.GoldTypeItemId));
                strSql.Append(" Order by SortCode ");
                return new RepositoryFactory<FactoryProductGoldTypeItemEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
            }

            // Distinct gold type ids of the products in commonList. An empty list falls through to
            // 1=2 below and returns nothing.
            var listGoldTypeItemId = commonList.GroupBy(x => new { x.GoldTypeItemId }).Select(p => new TempProduct()
            {
                GoldTypeItemId = p.Key.GoldTypeItemId
            }).ToList();
            if (listGoldTypeItemId != null && listGoldTypeItemId.Count > 0)
            {
                string goldTypeItemIds = null;
                foreach (var goldTypeItemId in listGoldTypeItemId)
                {
                    goldTypeItemIds = goldTypeItemIds + "'" + goldTypeItemId.GoldTypeItemId + "',";
                }
                goldTypeItemIds = goldTypeItemIds.Substring(0, goldTypeItemIds.Length - 1);
                strSql.Append(" and GoldTypeItemId in (" + goldTypeItemIds + ") ");
            }
            else
            {
                strSql.Append(" and 1=2 ");
            }
            strSql.Append(" Order by SortCode ");
            return new RepositoryFactory<FactoryProductGoldTypeItemEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 客端获取筛选分类列表
        /// </summary>
        /// <param name="data">参数实体</param>
        /// <returns>筛选分类列表</returns>
        public IEnumerable<FactoryProductCategoryEntity> GetConditionCategoryByClient(ReqClientGetProductListEntity data, IEnumerable<TempProduct> commonList)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(@"select CategoryId,CategoryName,ParentId,SortCode from Product_Category where 1=1 ");

            // With a category filter set, only the first selected category is returned.
            if (data.CategoryId != null && data.CategoryId.Count > 0)
            {
                strSql.AppendFormat(" and CategoryId={0} ", DbParameters.Add(parameter, data.CategoryId[0]));
                strSql.Append(" Order by SortCode ");
                return new RepositoryFactory<FactoryProductCategoryEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
            }

            // Distinct category ids from commonList. They are quoted into the IN list the same way
            // as the factory ids above.
            var listCategoryId = commonList.GroupBy(x => new { x.CategoryId }).Select(p => new TempProduct()
            {
                CategoryId = p.Key.CategoryId
            }).ToList();
            if (listCategoryId != null && listCategoryId.Count > 0)
            {
                string categoryIds = null;
                foreach (var categoryId in listCategoryId)
                {
                    categoryIds = categoryIds + "'" + categoryId.CategoryId + "',";
                }
                categoryIds = categoryIds.Substring(0, categoryIds.Length - 1);
                strSql.Append(" and CategoryId in (" + categoryIds + ") ");
            }
            else
            {
                strSql.Append(" and 1=2 ");
            }
            strSql.Append(" Order by SortCode ");
            return new RepositoryFactory<FactoryProductCategoryEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 客端获取筛选标签列表
        /// </summary>
        /// <param name="data">参数实体</param>
        /// <returns>筛选标签列表</returns>
        public IEnumerable<FlyFactoryProductTagEntity> GetConditionTagItemByClient(ReqClientGetProductListEntity data, IEnumerable<TempProduct> commonList)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            //公共的查询条件
            strSql = GetCommonSqlString(data, parameter);
            //标签条件SQL
            strSql = GetTagSqlString(strSql);
            // commonList is not used here. The CTEs are rebuilt from data so the tag query can
            // read tempProduct within the same statement.
            return new RepositoryFactory<FlyFactoryProductTagEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        #endregion
        #region 常规频道
        /// <summary>
        /// 客端获取产品列表（分页）
        /// </summary>
        /// <param name="pagination">分页</param>
        /// <param name="data">参数实体</param>
        /// <returns>产品实体列表</returns>
        public IEnumerable<ProductMainEntity> GetPageListByClient(Pagination pagination, ReqClientGetProductListEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Filters run directly on Product_ProductMain. The factory, category, gold type and
            // style filters use only the first id of their lists, while classification uses all.
            // GetCountByClient repeats the same conditions so its total matches these pages; a
            // change to one must be made in the other.
            strSql.Append(" select ProductId,FactoryId,GoodsNo,Title,ImgUrl,ZhaiYao,CreateDate,NewMark,FineMark,SpecialMark,WatermarkMark,Unit,StockQuantity,BookQuantity,Price,CycleDay from Product_ProductMain where 1=1  ");
            strSql.Append(" AND DeleteMark=0 ");
            //发布频道
            strSql.AppendFormat(" and ChannelId={0} ", DbParameters.Add(parameter, data.ChannelId));
            //常规有库存才能显示
            bool isTag = true;//区分是否用金形来排序翻页
            // The Inlay channel shows only products with stock left after bookings, the same rule
            // as step two of GetCommonSqlString.
            if (data.ChannelId == EnumChannel.InlayId)
            {
                strSql.Append(" and StockQuantity-BookQuantity>0 ");
            }

            //新品标记
            if (data.NewMark == 1)
            {
                strSql.Append(" AND NewMark=1 ");
            }

            //精品标记
            if (data.FineMark == 1)
            {
                strSql.Append(" AND FineMark=1 ");
            }

            //特价标记
            if (data.SpecialMark == 1)
            {
                strSql.Append(" AND SpecialMark=1 ");
            }

            //产品尺寸
            if (!string.IsNullOrEmpty(data.Size))
            {
                strSql.AppendFormat(" AND  Size={0} ", DbParameters.Add(parameter, data.Size));
            }
            // 工厂ID
            if (data.FactoryId != null && data.FactoryId.Count > 0)
            {
                strSql.AppendFormat(" AND FactoryId={0} ", DbParameters.Add(parameter, data.FactoryId[0]));
            }
            // 分类
            if (data.CategoryId != null && data.CategoryId.Count > 0)
            {
                strSql.AppendFormat(" AND CategoryId={0} ", DbParameters.Add(parameter, data.CategoryId[0]));
            }
            // 金形
            if (data.GoldTypeItemId != null && data.GoldTypeItemId.Count > 0)
            {
                // Choosing a gold type clears isTag, which turns off the Book channel spec
                // condition below.
                isTag = false;
                strSql.AppendFormat(" AND GoldTypeItemId={0} ", DbParameters.Add(parameter, data.GoldTypeItemId[0]));
            }
            // 款式
            if (data.CategoryItemId != null && data.CategoryItemId.Count > 0)
            {
                strSql.AppendFormat(" and CategoryItemId={0}", DbParameters.Add(parameter, data.CategoryItemId[0]));
            }
            // 款式分类
            if (data.ClassificationId != null && data.ClassificationId.Count > 0)
            {
                strSql.AppendFormat(" AND ClassificationId in ({0}) ", DbParameters.AddIn(parameter, data.ClassificationId));
            }
            //搜索
            if (!string.IsNullOrEmpty(data.SearchString))
            {
                //款号，标签 标题 详情 摘要
                strSql.Append(" AND (Tags like @SearchString or GoodsNo like @SearchString or Title like @SearchString or Content like @SearchString or ZhaiYao like @SearchString) ");
                // The named parameter @SearchString is bound once and serves all five LIKE tests.
                parameter.Add(DbParameters.CreateDbParameter("@SearchString", "%" + data.SearchString + "%"));
            }
            // In the Book channel with no gold type chosen, a product shows only if MainMark=1 or
            // it has no Product_GoodsSpec rows. With a gold type chosen this condition is skipped.
            if (data.ChannelId == EnumChannel.BookId && isTag)
            {
                strSql.Append(" and (MainMark=1 or ProductId not in (select ProductId from Product_GoodsSpec)) ");
            }
            // 标签
            if (data.Tag != null && data.Tag.Count > 0)
            {
                string strTagItemIds = null;
                foreach (ClientTag tagItemId in data.Tag)
                {
                    strTagItemIds = strTagItemIds + DbParameters.Add(parameter, tagItemId.TagItemId) + ",";
                }
                strTagItemIds = strTagItemIds.Substring(0, strTagItemIds.Length - 1);

                strSql.Append(" 	AND ProductId in ( ");
                strSql.Append(" 			select ProductId from Product_TagAlbums where 1=1 ");
                strSql.Append(" 	        AND TagItemId in (" + strTagItemIds + ")");
                strSql.Append(" 	) ");
            }
            // The factory and gold type pair restriction applies here for every channel.
            strSql = GetCommonCondition(strSql, data, false);
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
        }

        /// <summary>
        /// 客端获取产品总数
        /// </summary>
        /// <param name="data">参数实体</param>
        /// <returns>产品总数</returns>
        public int GetCountByClient(ReqClientGetProductListEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Same conditions as GetPageListByClient. FindObject returns the single count, which
            // ToInt converts.
            strSql.Append(" select count(1) as total from Product_ProductMain where 1=1  ");
            strSql.Append(" AND DeleteMark=0 ");
            //发布频道
            strSql.AppendFormat(" and ChannelId={0} ", DbParameters.Add(parameter, data.ChannelId));
            //常规有库存才能显示
            bool isTag = true;//区分是否用金形来排序翻页
            if (data.ChannelId == EnumChannel.InlayId)
            {
                strSql.Append(" and StockQuantity-BookQuantity>0 ");
            }

            //新品标记
            if (data.NewMark == 1)
            {
                strSql.Append(" AND NewMark=1 ");
            }

            //精品标记
            if (data.FineMark == 1)
            {
                strSql.Append(" AND FineMark=1 ");
            }

            //特价标记
            if (data.SpecialMark == 1)
            {
                strSql.Append(" AND SpecialMark=1 ");
            }

            //产品尺寸
            if (!string.IsNullOrEmpty(data.Size))
            {
                strSql.AppendFormat(" AND  Size={0} ", DbParameters.Add(parameter, data.Size));
            }
            // 工厂ID
            if (data.FactoryId != null && data.FactoryId.Count > 0)
            {
                strSql.AppendFormat(" AND FactoryId={0} ", DbParameters.Add(parameter, data.FactoryId[0]));
            }
            // 分类
            if (data.CategoryId != null && data.CategoryId.Count > 0)
            {
                strSql.AppendFormat(" AND CategoryId={0} ", DbParameters.Add(parameter, data.CategoryId[0]));
            }
            // 金形
            if (data.GoldTypeItemId != null && data.GoldTypeItemId.Count > 0)
            {
                isTag = false;
                strSql.AppendFormat(" AND GoldTypeItemId={0} ", DbParameters.Add(parameter, data.GoldTypeItemId[0]));
            }
            // 款式
            if (data.CategoryItemId != null && data.CategoryItemId.Count > 0)
            {
                strSql.AppendFormat(" and CategoryItemId={0}", DbParameters.Add(parameter, data.CategoryItemId[0]));
            }
            // 款式分类
            if (data.ClassificationId != null && data.ClassificationId.Count > 0)
            {
                strSql.AppendFormat(" AND ClassificationId in ({0}) ", DbParameters.AddIn(parameter, data.ClassificationId));
            }
            //搜索
            if (!string.IsNullOrEmpty(data.SearchString))
            {
                //款号，标签 标题 详情 摘要
                string searchString = DbParameters.Add(parameter, "%" + data.SearchString + "%");
                // A generated placeholder holding %term% is reused for all five LIKE tests.
                strSql.Append(" AND (Tags like  " + searchString + " or GoodsNo like  " + searchString + " or Title like  " + searchString + " or Content like  " + searchString + " or ZhaiYao like  " + searchString + ") ");
            }
            if (data.ChannelId == EnumChannel.BookId && isTag)
            {
                strSql.Append(" and (MainMark=1 or ProductId not in (select ProductId from Product_GoodsSpec)) ");
            }
            // 标签
            if (data.Tag != null && data.Tag.Count > 0)
            {
                string strTagItemIds = null;
                foreach (ClientTag tagItemId in data.Tag)
                {
                    strTagItemIds = strTagItemIds + DbParameters.Add(parameter, tagItemId.TagItemId) + ",";
                }
                strTagItemIds = strTagItemIds.Substring(0, strTagItemIds.Length - 1);

                strSql.Append(" 	AND ProductId in ( ");
                strSql.Append(" 			select ProductId from Product_TagAlbums where 1=1 ");
                strSql.Append(" 	        AND TagItemId in (" + strTagItemIds + ")");
                strSql.Append(" 	) ");
            }
            strSql = GetCommonCondition(strSql, data, false);
            return this.BaseRepository().FindObject(strSql.ToString(), parameter.ToArray()).ToInt();
        }
        #endregion

        #region 镶嵌2频道
        /// <summary>
        /// 客端获取公共数据
        /// </summary>
        /// <param name="data"></param>
        public IEnumerable<TempStockInlay2> GetCommonDataInlay2(ReqClientGetProductListEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Returns one row per active type-1 stock item of an undeleted product on the channel,
            // with the stock attributes used to build filter options. Duplicate rows are kept.
            // Products and stock rows are matched on FactoryId and GoodsNo concatenated.
            strSql.Append(@" 
                select pstock1.GoldTypeName,pstock1.MainStoneShape,pstock1.MainStoneColor,pstock1.MainStoneClea,pstock1.MainStoneCut from Product_ProductMain pmain1 
                inner join  Product_Stock pstock1 on CONCAT(pmain1.FactoryId,pmain1.GoodsNo)=CONCAT(pstock1.FactoryId,pstock1.GoodsNo) 
                where 1=1 and pmain1.DeleteMark=0 
            ");
            //发布频道
            strSql.AppendFormat(" and pmain1.ChannelId={0} ", DbParameters.Add(parameter, data.ChannelId));

            //物料条件
            strSql.Append(" and pstock1.StockType=1 and pstock1.Status=1 ");
            // Stock mode: only factories that both the brand and the customer have on the channel,
            // with FactoryId qualified as pmain1.
            strSql = GetCommonCondition(strSql, data, true, "pmain1.");
            return new RepositoryFactory<TempStockInlay2>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        #endregion
        #region 戒指频道
        /// <summary>
        /// 客端获取公共数据
        /// </summary>
        /// <param name="data"></param>
        public IEnumerable<TempStockRing> GetCommonDataRing(ReqClientGetProductListEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Same shape as GetCommonDataInlay2, but it reads active type-2 stock and returns the
            // gold type name, category name, size and main stone size of each stock row.
            strSql.Append(@" 
                select pstock1.GoldTypeName,pstock1.CategoryName,pstock1.Size,pstock1.MainStoneSize from Product_ProductMain pmain1 
                inner join  Product_Stock pstock1 on CONCAT(pmain1.FactoryId,pmain1.GoodsNo)=CONCAT(pstock1.FactoryId,pstock1.GoodsNo) 
                where 1=1 and pmain1.DeleteMark=0 
            ");
            //发布频道
            strSql.AppendFormat(" and pmain1.ChannelId={0} ", DbParameters.Add(parameter, data.ChannelId));

            //物料条件
            strSql.Append(" and pstock1.StockType=2 and pstock1.Status=1 ");
            strSql = GetCommonCondition(strSql, data, true, "pmain1.");
            return new RepositoryFactory<TempStockRing>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        #endregion

        #region 存货频道
        /// <summary>
        /// 客端获取产品列表（分页）
        /// </summary>
        /// <param name="pagination">分页</param>
        /// <param name="data">参数实体</param>
        /// <returns>产品实体列表</returns>
        public IEnumerable<ProductMainEntity> GetPageListByClientStock(Pagination pagination, ReqClientGetProductListEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Each page row is one product, and StockQuantity is the number of stock rows joined
            // to it: count(1) after the group by. The category SortCode is selected for the
            // ordering set below.
            strSql.Append(@" 
                select  ProductId,pmain1.FactoryId,pmain1.GoodsNo,pmain1.GoldWeightB,pmain1.GoldWeight,pmain1.Fee,pmain1.AddFee,Title,ImgUrl,ZhaiYao,pmain1.CreateDate,NewMark,FineMark,SpecialMark,Unit,count(1) as StockQuantity,pmain1.Price,C.SortCode from Product_ProductMain pmain1 inner join Product_Stock pstock1 on CONCAT(pmain1.FactoryId,pmain1.GoodsNo)=CONCAT(pstock1.FactoryId,pstock1.GoodsNo) inner join Product_Category as C on C.CategoryId = pmain1.CategoryId 
                where 1=1 and pmain1.DeleteMark=0
            ");
            //发布频道
            strSql.AppendFormat(" and pmain1.ChannelId={0} ", DbParameters.Add(parameter, data.ChannelId));

            // 客端获取条件共享
            if (data.ChannelId == EnumChannel.Inlay2Id)
            {
                // The Inlay2 branch limits results to the brand's listings and to active type-1
                // stock, and its list filters use every selected id.
                strSql.Append(GetBrandFactoryProductIdSql(data, parameter, "pmain1."));

                strSql.Append(" and pstock1.StockType=1 and pstock1.Status=1 ");

                // 分类
                if (data.CategoryId != null && data.CategoryId.Count > 0)
                {
                    strSql.AppendFormat(" AND pmain1.CategoryId in ({0}) ", DbParameters.AddIn(parameter, data.CategoryId));
                }
                // 金形
                if (data.GoldTypeItemId != null && data.GoldTypeItemId.Count > 0)
                {
                    strSql.AppendFormat(" AND pmain1.GoldTypeItemId in ({0}) ", DbParameters.AddIn(parameter, data.GoldTypeItemId));
                }
                // 款式
                if (data.CategoryItemId != null && data.CategoryItemId.Count > 0)
                {
                    strSql.AppendFormat(" and pmain1.CategoryItemId in ({0})", DbParameters.AddIn(parameter, data.CategoryItemId));
                }
                // 款式分类
                if (data.ClassificationId != null && data.ClassificationId.Count > 0)
                {
                    strSql.AppendFormat(" AND pmain1.ClassificationId in ({0}) ", DbParameters.AddIn(parameter, data.ClassificationId));
                }
                // 标签
                if (data.Tag != null && data.Tag.Count > 0)
                {
                    string strTagItemIds = null;
                    foreach (ClientTag tagItemId in data.Tag)
                    {
                        strTagItemIds = strTagItemIds + DbParameters.Add(parameter, tagItemId.TagItemId) + ",";
                    }
                    strTagItemIds = strTagItemIds.Substring(0, strTagItemIds.Length - 1);

                    strSql.Append(" 	AND pmain1.ProductId in ( ");
                    strSql.Append(" 			select ProductId from Product_TagAlbums where 1=1 ");
                    strSql.Append(" 	        AND TagItemId in (" + strTagItemIds + ")");
                    strSql.Append(" 	) ");
                }
                // A bound of 0 or less is ignored. Both bounds are strict, so GoldWeightEnd 10
                // excludes stock weighing exactly 10.
                if (data.GoldWeightStart > 0)
                {
                    strSql.AppendFormat(" and pstock1.TotalGoldWeight>{0}", data.GoldWeightStart);
                }
                if (data.GoldWeightEnd > 0)
                {
                    strSql.AppendFormat(" and pstock1.TotalGoldWeight<{0}", data.GoldWeightEnd);
                }
            }
            #region 戒指频道
            else if (data.ChannelId == EnumChannel.RingId)
            {
                // The Ring branch uses active type-2 stock, and each StockRing attribute that is
                // set must equal the stock row's value. Other channels get no stock type or status
                // condition.
                strSql.Append(" and pstock1.StockType=2 and pstock1.Status=1 ");
                if (data.StockRing != null)
                {
                    if (!string.IsNullOrWhiteSpace(data.StockRing.StockGoldTypeItem))
                    {
                        strSql.AppendFormat(" and pstock1.GoldTypeName={0} ", DbParameters.Add(parameter, data.StockRing.StockGoldTypeItem));
                    }
                    if (!string.IsNullOrWhiteSpace(data.StockRing.StockCategory))
                    {
                        strSql.AppendFormat(" and pstock1.CategoryName={0} ", DbParameters.Add(parameter, data.StockRing.StockCategory));
                    }
                    if (!string.IsNullOrWhiteSpace(data.StockRing.StockSize))
                    {
                        strSql.AppendFormat(" and pstock1.Size={0} ", DbParameters.Add(parameter, data.StockRing.StockSize));
                    }
                    if (!string.IsNullOrWhiteSpace(data.StockRing.StockMainStoneSize))
                    {
                        strSql.AppendFormat(" and pstock1.MainStoneSize={0} ", DbParameters.Add(parameter, data.StockRing.StockMainStoneSize));
                    }
                }
            }
            #endregion

            //新品标记
            if (data.NewMark == 1)
            {
                strSql.Append(" AND NewMark=1 ");
            }

            //精品标记
            if (data.FineMark == 1)
            {
                strSql.Append(" AND FineMark=1 ");
            }

            //特价标记
            if (data.SpecialMark == 1)
            {
                strSql.Append(" AND SpecialMark=1 ");
            }

            //搜索
            if (!string.IsNullOrEmpty(data.SearchString))
            {
                // Tags and GoodsNo are qualified with pmain1. because both joined tables may have
                // those names; the named parameter serves all five tests.
                strSql.Append(" AND ( pmain1.Tags like @SearchString or pmain1.GoodsNo like @SearchString or Title like @SearchString or Content like @SearchString or ZhaiYao like @SearchString ) ");
                parameter.Add(DbParameters.CreateDbParameter("@SearchString", "%" + data.SearchString + "%"));
            }

            // 工厂ID
            if (data.FactoryId != null && data.FactoryId.Count > 0)
            {
                strSql.AppendFormat(" AND pmain1.FactoryId={0} ", DbParameters.Add(parameter, data.FactoryId[0]));
            }

            // Stock mode restricts by factory only, qualified with pmain1.
            strSql = GetCommonCondition(strSql, data, true, "pmain1.");

            // The group by lists every non-aggregated selected column, so count(1) counts stock
            // rows per product.
            strSql.Append(" group by ProductId,pmain1.FactoryId,pmain1.GoodsNo,Title,ImgUrl,ZhaiYao,pmain1.CreateDate,NewMark,FineMark,SpecialMark,Unit,pmain1.Price,pmain1.GoldWeightB,pmain1.GoldWeight,pmain1.Fee,pmain1.AddFee,C.SortCode");

            //分类
            if (pagination.sidx == "CreateDate")
            {
                // A request sorted by CreateDate is switched to category sort code, then goods
                // number descending. sidx and sord are changed on the caller's own Pagination
                // object, so the caller sees the new values afterwards.
                pagination.sidx = "SortCode,GoodsNo desc ";
                pagination.sord = "asc";
            }
            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
        }

        /// <summary>
        /// 客端获取产品列表（分页）总数
        /// </summary>
        /// <param name="data">参数实体</param>
        /// <returns>产品总数</returns>
        public int GetCountByClientStock(ReqClientGetProductListEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Uses the same conditions as GetPageListByClientStock. Grouping by ProductId inside
            // the CTE makes the outer count the number of distinct products, not stock rows: a
            // product with 4 stock rows counts once.
            strSql.Append(@"with tem as( 
                select  ProductId from Product_ProductMain pmain1 inner join Product_Stock pstock1 on CONCAT(pmain1.FactoryId,pmain1.GoodsNo)=CONCAT(pstock1.FactoryId,pstock1.GoodsNo) 
                where 1=1 and pmain1.DeleteMark=0
            ");
            //发布频道
            strSql.AppendFormat(" and pmain1.ChannelId={0} ", DbParameters.Add(parameter, data.ChannelId));

            // 客端获取条件共享
            if (data.ChannelId == EnumChannel.Inlay2Id)
            {
                strSql.Append(GetBrandFactoryProductIdSql(data, parameter, "pmain1."));

                strSql.Append(" and pstock1.StockType=1 and pstock1.Status=1 ");

                // 分类
                if (data.CategoryId != null && data.CategoryId.Count > 0)
                {
                    strSql.AppendFormat(" AND pmain1.CategoryId in ({0}) ", DbParameters.AddIn(parameter, data.CategoryId));
                }
                // 金形
                if (data.GoldTypeItemId != null && data.GoldTypeItemId.Count > 0)
                {
                    strSql.AppendFormat(" AND pmain1.GoldTypeItemId in ({0}) ", DbParameters.AddIn(parameter, data.GoldTypeItemId));
                }
                // 款式
                if (data.CategoryItemId != null && data.CategoryItemId.Count > 0)
                {
                    strSql.AppendFormat(" and pmain1.CategoryItemId in ({0})", DbParameters.AddIn(parameter, data.CategoryItemId));
                }
                // 款式分类
                if (data.ClassificationId != null && data.ClassificationId.Count > 0)
                {
                    strSql.AppendFormat(" AND pmain1.ClassificationId in ({0}) ", DbParameters.AddIn(parameter, data.ClassificationId));
                }
                // 标签
                if (data.Tag != null && data.Tag.Count > 0)
                {
                    string strTagItemIds = null;
                    foreach (ClientTag tagItemId in data.Tag)
                    {
                        strTagItemIds = strTagItemIds + DbParameters.Add(parameter, tagItemId.TagItemId) + ",";
                    }
                    strTagItemIds = strTagItemIds.Substring(0, strTagItemIds.Length - 1);

                    strSql.Append(" 	AND pmain1.ProductId in ( ");
                    strSql.Append(" 			select ProductId from Product_TagAlbums where 1=1 ");
                    strSql.Append(" 	        AND TagItemId in (" + strTagItemIds + ")");
                    strSql.Append(" 	) ");
                }
                if (data.GoldWeightStart > 0)
                {
                    strSql.AppendFormat(" and pstock1.TotalGoldWeight>{0}", data.GoldWeightStart);
                }
                if (data.GoldWeightEnd > 0)
                {
                    strSql.AppendFormat(" and pstock1.TotalGoldWeight<{0}", data.GoldWeightEnd);
                }
            }
            #region 戒指频道
            else if (data.ChannelId == EnumChannel.RingId)
            {
                strSql.Append(" and pstock1.StockType=2 and pstock1.Status=1 ");
                if (data.StockRing != null)
                {
                    if (!string.IsNullOrWhiteSpace(data.StockRing.StockGoldTypeItem))
                    {
                        strSql.AppendFormat(" and pstock1.GoldTypeName={0} ", DbParameters.Add(parameter, data.StockRing.StockGoldTypeItem));
                    }
                    if (!string.IsNullOrWhiteSpace(data.StockRing.StockCategory))
                    {
                        strSql.AppendFormat(" and pstock1.CategoryName={0} ", DbParameters.Add(parameter, data.StockRing.StockCategory));
                    }
                    if (!string.IsNullOrWhiteSpace(data.StockRing.StockSize))
                    {
                        strSql.AppendFormat(" and pstock1.Size={0} ", DbParameters.Add(parameter, data.StockRing.StockSize));
                    }
                    if (!string.IsNullOrWhiteSpace(data.StockRing.StockMainStoneSize))
                    {
                        strSql.AppendFormat(" and pstock1.MainStoneSize={0} ", DbParameters.Add(parameter, data.StockRing.StockMainStoneSize));
                    }
                }
            }
            #endregion

            //新品标记
            if (data.NewMark == 1)
            {
                strSql.Append(" AND NewMark=1 ");
            }

            //精品标记
            if (data.FineMark == 1)
            {
                strSql.Append(" AND FineMark=1 ");
            }

            //特价标记
            if (data.SpecialMark == 1)
            {
                strSql.Append(" AND SpecialMark=1 ");
            }

            //搜索
            if (!string.IsNullOrEmpty(data.SearchString))
            {
                string searchString = DbParameters.Add(parameter, "%" + data.SearchString + "%");
                strSql.Append(" AND ( pmain1.Tags like " + searchString + " or pmain1.GoodsNo like " + searchString + " or Title like " + searchString + " or Content like " + searchString + " or ZhaiYao like " + searchString + " ) ");
            }

            // 工厂ID
            if (data.FactoryId != null && data.FactoryId.Count > 0)
            {
                strSql.AppendFormat(" AND pmain1.FactoryId={0} ", DbParameters.Add(parameter, data.FactoryId[0]));
            }

            strSql = GetCommonCondition(strSql, data, true, "pmain1.");

            strSql.Append(" group by ProductId) select count(1) from tem");
            return this.BaseRepository().FindObject(strSql.ToString(), parameter.ToArray()).ToInt();
        }
        #endregion

        /// <summary>
        /// 获取删除的商品数量
        /// </summary>
        /// <returns>商品数量</returns>
        public int GetDeleteProductCount()
        {
            //获取商品数量
            return this.BaseRepository().FindObject("SELECT COUNT(ProductId) as Total FROM Product_ProductMain WHERE 1=1  and DeleteMark = 1").ToInt();
        }

        /// <summary>
        /// 获取指定条数的已删除商品
        /// </summary>
        /// <param name="Page">页码(100条每页)</param>
        public List<ProductAllData> GetDeleteProductList(int Page)
        {
            // Returns page number Page of soft-deleted products, 100 rows per page ordered by
            // CreateDate ascending. Each product is bundled with its tag album rows and image
            // album rows, which costs two extra queries per product.
            List<ProductAllData> productAllDataList = new List<ProductAllData>();
            //获取所有的删除商品
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM Product_ProductMain WHERE 1=1 ");
            strSql.Append(" AND DeleteMark=1 ");

            //获取分页条件
            Pagination pagination = new Pagination();
            pagination.page = Page;
            pagination.rows = 100;
            pagination.sidx = "CreateDate";
            pagination.sord = "asc";
            //执行查找当前页100条符合的商品
            var list = this.BaseRepository().FindList(strSql.ToString(), pagination);

            foreach (var item in list)
            {
                //拿到其中一个 然后查找出相关联的一些属性
                ProductAllData tempData = new ProductAllData();

                //商品标签
                var taglist = new RepositoryFactory<TagAlbumsEntity>().BaseRepository().FindList("select * from Product_TagAlbums where ProductId = '" + item.ProductId + "'");

                //商品图片
                var imageList = new RepositoryFactory<ImageAlbumsEntity>().BaseRepository().FindList("select * from Product_ImageAlbums where ProductId = '" + item.ProductId + "'");

                tempData.Product = item;
                tempData.TagList = taglist;
                tempData.ImageList = imageList;
                // Id carries the ProductId, the key GetDeleteProduct later passes to the document
                // store.
                tempData.Id = item.ProductId;

                productAllDataList.Add(tempData);
            }

            return productAllDataList;
        }

        /// <summary>
        /// 批量删除已经删除的商品数据
        /// </summary>
        /// <param name="ProductIds">一个个的ID 用,分割</param>
        /// <returns></returns>
        public bool DeleteProductData(string ProductIds)
        {
            // Deletes the products and their tag and image rows in one transaction. Child tables
            // go first, so no tag or image row is left pointing at a removed product. The method
            // returns true after commit; on failure it rolls back and rethrows, so it never
            // returns false.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                //执行删除商品标签
                db.ExecuteBySql("delete from Product_TagAlbums where ProductId in (" + ProductIds + ")");

                //执行删除商品图片
                db.ExecuteBySql("delete from Product_ImageAlbums where ProductId in (" + ProductIds + ")");

                //执行删除商品
                db.ExecuteBySql("delete from Product_ProductMain where ProductId in (" + ProductIds + ")");

                db.Commit();

                return true;
            }
            catch (Exception)
            {
                db.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 从文档型数据库获取已经删除的产品
        /// </summary>
        /// <param name="Id"></param>
        public ProductAllData GetDeleteProduct(string Id)
        {
            // Reads the stored row for Id from the table store client.
            object result = ZBS.Aliyun.Aliyun.AliyunTableStore.GetRow(Id);

            //返回类型搞起
            ProductAllData resultProduct = new ProductAllData();

            // A non-empty result is deserialized from its string form; otherwise an empty
            // ProductAllData is returned rather than null.
            if (!result.IsEmpty())
            {
                resultProduct = result.ToString().ToObject<ProductAllData>();
            }
            return resultProduct;
        }

        /// <summary>
        /// 检查条码正确性
        /// </summary>
        /// <param name="BarCodes">条码数组</param>
        /// <returns></returns>
        public IEnumerable<ProductAndBarcode> GetCheckBarcodes(string[] BarCodes, string FactoryId)
        {
            List<DbParameter> parameter = new List<DbParameter>();

            // Each barcode gets its own placeholder and is compared with GoodsNo.
            string barCodes = DbParameters.AddIn(parameter, BarCodes.ToList());

            // Only Inlay2 products of the factory are checked. The left join counts active stock
            // per goods number, so a known code with no stock comes back with Total 0. Results are
            // sorted with the least stock first. A code that matches no product produces no row:
            // codes A, B and C, with C unknown, return two rows.
            string sqlStr = "select A.GoodsNo,ProductId,COUNT(B.StockId) as Total from Product_ProductMain A left join Product_Stock B on A.GoodsNo = B.GoodsNo and A.FactoryId = B.FactoryId and B.Status=1 where ChannelId='" + EnumChannel.Inlay2Id + "' and A.FactoryId = " + DbParameters.Add(parameter, FactoryId) + " and A.GoodsNo in (" + barCodes + ") group by A.GoodsNo,ProductId order by Total";

            return new RepositoryFactory<ProductAndBarcode>().BaseRepository().FindList(sqlStr, parameter.ToArray());
        }

        #region 条件查询统计数据
        /// <summary>
        /// 客端获取筛选款式列表-按频道
        /// </summary>
        /// <param name="data">参数实体</param>
        /// <returns>筛选款式列表</returns>
        public IEnumerable<CategoryItem> GetConditionCategoryItemByClient(ReqClientGetProductListEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Joins Product_Category on the product's CategoryItemId, so the returned categories
            // are styles, renamed to the CategoryItem columns. One row comes back per joined stock
            // row. Only the Inlay2 channel adds the brand listing and active type-1 stock
            // conditions.
            strSql.Append(@" 
                select  C.CategoryId as CategoryItemId,C.CategoryName as CategoryItemName,C.SortCode,C.ParentId from Product_ProductMain pmain1 inner join Product_Stock pstock1 on CONCAT(pmain1.FactoryId,pmain1.GoodsNo)=CONCAT(pstock1.FactoryId,pstock1.GoodsNo) inner join Product_Category as C on C.CategoryId = pmain1.CategoryItemId 
                where 1=1 and pmain1.DeleteMark=0
            ");
            //发布频道

            strSql.AppendFormat(" and pmain1.ChannelId={0} ", DbParameters.Add(parameter, data.ChannelId));
            // 客端获取条件共享
            if (data.ChannelId == EnumChannel.Inlay2Id)
            {
                strSql.Append(GetBrandFactoryProductIdSql(data, parameter, "pmain1."));

                strSql.Append(" and pstock1.StockType=1 and pstock1.Status=1 ");

            }

            // 分类
            if (data.CategoryId != null && data.CategoryId.Count > 0)
            {
                strSql.AppendFormat(" AND pmain1.CategoryId in ({0}) ", DbParameters.AddIn(parameter, data.CategoryId));
            }
            // 金形
            if (data.GoldTypeItemId != null && data.GoldTypeItemId.Count > 0)
            {
                strSql.AppendFormat(" AND pmain1.GoldTypeItemId in ({0}) ", DbParameters.AddIn(parameter, data.GoldTypeItemId));
            }

            //搜索
            if (!string.IsNullOrEmpty(data.SearchString))
            {
                strSql.Append(" AND ( pmain1.Tags like @SearchString or pmain1.GoodsNo like @SearchString or Title like @SearchString or Content like @SearchString or ZhaiYao like @SearchString ) ");
                parameter.Add(DbParameters.CreateDbParameter("@SearchString", "%" + data.SearchString + "%"));
            }


            // 工厂ID
            if (data.FactoryId != null && data.FactoryId.Count > 0)
            {
                strSql.AppendFormat(" AND pmain1.FactoryId={0} ", DbParameters.Add(parameter, data.FactoryId[0]));
            }

            // Stock mode factory restriction, qualified with pmain1.
            strSql = GetCommonCondition(strSql, data, true, "pmain1.");


            // Grouping on all four fields removes the duplicates from the stock join: three stock
            // rows of one style give one item. Items keep the order in which they first appear in
            // the query result, not SortCode order.
            var list = new RepositoryFactory<CategoryItem>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
            //去重处理
            return list.GroupBy(x => new
            {
                x.CategoryItemId,
                x.CategoryItemName,
                x.ParentId,
                x.SortCode
            }).Select(P => new CategoryItem
            {
                CategoryItemId = P.Key.CategoryItemId,
                CategoryItemName = P.Key.CategoryItemName,
                ParentId = P.Key.ParentId,
                SortCode = P.Key.SortCode
            }).ToList();



        }

        /// <summary>
        /// 客端镶嵌2频道根据条件得到款式分类列表
        /// </summary>
        /// <param name="data">前端条件列表</param>
        /// <returns>应用实体列表</returns>
        public IEnumerable<Classification> GetClassifications(ReqClientGetProductListEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Same filters as GetConditionCategoryItemByClient, but the join is to
            // Product_Classification on the product's ClassificationId. Each joined stock row
            // yields one classification row before the duplicates are removed.
            strSql.Append(@" 
                select  C.ClassificationId,C.ClassificationName,C.SortCode from Product_ProductMain pmain1 inner join Product_Stock pstock1 on CONCAT(pmain1.FactoryId,pmain1.GoodsNo)=CONCAT(pstock1.FactoryId,pstock1.GoodsNo) inner join Product_Classification as C on C.ClassificationId = pmain1.ClassificationId 
                where 1=1 and pmain1.DeleteMark=0
            ");
            //发布频道
            strSql.AppendFormat(" and pmain1.ChannelId={0} ", DbParameters.Add(parameter, data.ChannelId));
            // 客端获取条件共享
            if (data.ChannelId == EnumChannel.Inlay2Id)
            {
                strSql.Append(GetBrandFactoryProductIdSql(data, parameter, "pmain1."));

                strSql.Append(" and pstock1.StockType=1 and pstock1.Status=1 ");
            }
            // 分类
            if (data.CategoryId != null && data.CategoryId.Count > 0)
            {
                strSql.AppendFormat(" AND pmain1.CategoryId in ({0}) ", DbParameters.AddIn(parameter, data.CategoryId));
            }
            // 金形
            if (data.GoldTypeItemId != null && data.GoldTypeItemId.Count > 0)
            {
                strSql.AppendFormat(" AND pmain1.GoldTypeItemId in ({0}) ", DbParameters.AddIn(parameter, data.GoldTypeItemId));
            }

            //搜索条件
            if (!string.IsNullOrEmpty(data.SearchString))
            {
                strSql.Append(" AND ( pmain1.Tags like @SearchString or pmain1.GoodsNo like @SearchString or Title like @SearchString or Content like @SearchString or ZhaiYao like @SearchString ) ");
                parameter.Add(DbParameters.CreateDbParameter("@SearchString", "%" + data.SearchString + "%"));
            }

            // 工厂ID
            if (data.FactoryId != null && data.FactoryId.Count > 0)
            {
                strSql.AppendFormat(" AND pmain1.FactoryId={0} ", DbParameters.Add(parameter, data.FactoryId[0]));
            }

            strSql = GetCommonCondition(strSql, data, true, "pmain1.");

            var list = new RepositoryFactory<Classification>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
            // Duplicates are removed by grouping on id, name and sort code, so each classification
            // appears once, in the order it first appears.
            return list.GroupBy(x => new
            {
                x.ClassificationId,
                x.ClassificationName,
                x.Sortcode
            }).Select(P => new Classification
            {
                ClassificationId = P.Key.ClassificationId,
                ClassificationName = P.Key.ClassificationName,
                Sortcode = P.Key.Sortcode
            }).ToList();
        }
        #endregion
    }
}
