/*
 * Builds and runs the order queries and writes for the Client_Order table and the tables linked to
 * it (entries, bags, purchase records and product stock). Reads are either a composed LINQ
 * predicate or hand-built SQL: a StringBuilder is grown clause by clause next to a matching
 * DbParameter list, then both go to a repository's FindList. Most reads first scope rows to one
 * customer level through manageId (A, B or C). A user flag (SysMark, or the contact's IsSys) then
 * limits a non-system user to orders they trace, sell or handle. Writes that touch more than one
 * table open one transaction from RepositoryFactory, batch the stock updates into one SQL string,
 * and commit, or roll back and rethrow on any exception.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.IService.CustomerManage;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.Extension;
using System.Linq;
using System.Linq.Expressions;
using ObmeVex.Util.WebControl;
using System.Data;
using System;
using System.Text;
using System.Collections.Generic;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.Purchase;
using ObmeVex.Data;
using System.Data.Common;
using ObmeVex.Application.WCF.Entity;

namespace ObmeVex.Application.Service.CustomerManage
{
    
    /// <summary>
    /// Through the RepositoryFactory&lt;OrderEntity&gt; base, this.BaseRepository() returns
    /// OrderEntity rows; methods that return other row shapes create their own
    /// RepositoryFactory&lt;T&gt;. Transactional writes start from the untyped RepositoryFactory
    /// with BeginTrans.
    /// </summary>
    public class OrderService : RepositoryFactory<OrderEntity>, IOrderService
    {
        #region 构造函数和属性
        /// <summary>
        /// Created together with each OrderService instance and held as the ICodeRuleService
        /// interface.
        /// </summary>
        private ObmeVex.Application.IService.SystemManage.ICodeRuleService coderuleService = new ObmeVex.Application.Service.SystemManage.CodeRuleService();
       
        #endregion

        #region 获取数据

        public IEnumerable<OrderEntity> GetPageList(Pagination pagination, string queryJson )
        {
            // Starts from an always-true predicate so that each optional filter below can be
            // And-ed on, and an empty query returns every order, paged.
            var expression = LinqExtensions.True<OrderEntity>();
            // Keys missing from the JSON are checked with IsEmpty before use, so each filter is
            // applied only when its value is supplied.
            var queryParam = queryJson.ToJObject();
            //时间
            if (!queryParam["StartTime"].IsEmpty() && !queryParam["EndTime"].IsEmpty())
            {
                // The date filter is applied only when both bounds are present; one bound alone is
                // ignored.
                DateTime startTime = queryParam["StartTime"].ToDate();
                // Moving the end forward one day lets orders from the whole end day match, because
                // a bare date converts to midnight: EndTime D becomes D+1 at 00:00, and OrderDate
                // values on D up to and including that instant pass.
                DateTime endTime = queryParam["EndTime"].ToDate().AddDays(1);

                // The locals are captured by the lambda, so the repository receives the converted
                // DateTime values and not the JSON tokens.
                expression = expression.And(t => t.OrderDate >= startTime && t.OrderDate <= endTime );
            }
            //订单编号
            if (!queryParam["OrderCode"].IsEmpty())
            {
                // Matches a substring of OrderCode, so "12" finds every order whose code contains
                // 12.
                string OrderCode = queryParam["OrderCode"].ToString();
                expression = expression.And(t => t.OrderCode.Contains(OrderCode));
            }
            //销售员
            if (!queryParam["SellerName"].IsEmpty())
            {
                // Substring match on the seller's display name, not on the seller id.
                string SellerName = queryParam["SellerName"].ToString();
                expression = expression.And(t => t.SellerName.Contains(SellerName));
            }

            //订单付款状态
            if (!queryParam["PaymentState"].IsEmpty())
            {
                // Exact match on the integer payment state after ToInt conversion.
                int PaymentState = queryParam["PaymentState"].ToInt();
                expression = expression.And(t => t.PaymentState == PaymentState);
            }
            
            // Paging and sorting come from the Pagination object; the repository applies them to
            // the composed predicate.
            return this.BaseRepository().FindList(expression,pagination);
        }

        
        /// <summary>
        /// Paged order list for the client API, built as parameterized SQL; GetList below repeats
        /// the same scoping and state rules without paging.
        /// </summary>
        public IEnumerable<OrderEntity> GetPageList(Pagination pagination, ReqClientGetListOrderEntity data)
        {
            // Every optional condition appends its SQL fragment and adds its parameter together,
            // so the placeholders and the parameter list always match.
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // "where 1=1" lets every later condition start with AND, whichever of them are added.
            strSql.Append(" select * from Client_Order where 1=1 ");
            // Layer picks the customer column that manageId is compared with: 1 uses CustomerAId,
            // 2 uses CustomerBId, and every other value, including 0, falls to CustomerCId.
            if (data.Layer == 1)
            {
                strSql.Append(" AND CustomerAId=@CustomerAId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));
                // SysMark 0 marks a non-system user, who sees only orders they trace (levels A and
                // B) or sell (level C); any other SysMark sees all orders of the customer.
                if (data.SysMark == 0)
                {
                    strSql.Append(" AND TraceUserAId=@TraceUserAId ");
                    parameter.Add(DbParameters.CreateDbParameter("@TraceUserAId", data.userId));
                }
            }
            else if (data.Layer == 2)
            {
                strSql.Append(" AND CustomerBId=@CustomerBId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerBId", data.manageId));
                if (data.SysMark == 0)
                {
                    strSql.Append(" AND TraceUserBId=@TraceUserBId ");
                    parameter.Add(DbParameters.CreateDbParameter("@TraceUserBId", data.userId));
                }
            }
            else
            {
                strSql.Append(" AND CustomerCId=@CustomerCId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerCId", data.manageId));
                if (data.SysMark == 0)
                {
                    strSql.Append(" AND SellerId=@SellerId ");
                    parameter.Add(DbParameters.CreateDbParameter("@SellerId", data.userId));
                }
            }

            // Uses the separate name @QueryCustomerBId because @CustomerBId may already be in the
            // list from the Layer 2 branch; reusing that name would add a duplicate parameter with
            // a different value.
            if (!string.IsNullOrWhiteSpace(data.CustomerBId))
            {
                strSql.Append(" AND CustomerBId = @QueryCustomerBId ");
                parameter.Add(DbParameters.CreateDbParameter("@QueryCustomerBId", data.CustomerBId));
            }

            if (!string.IsNullOrWhiteSpace(data.CustomerCId))
            {
                strSql.Append(" AND CustomerCId = @QueryCustomerCId ");
                parameter.Add(DbParameters.CreateDbParameter("@QueryCustomerCId", data.CustomerCId));
            }

            // A blank or whitespace search string adds no condition.
            if (!string.IsNullOrWhiteSpace(data.SearchString))
            {
                // The same @SearchString parameter is referenced three times here and again in the
                // entry subquery, so it is added only once.
                strSql.Append(" AND ( OrderCode like @SearchString or AcceptName like @SearchString or AcceptMobile like @SearchString or ");
                // Orders also match through any of their entries: by exact barcode, or by a
                // product code containing the text.
                strSql.Append(" OrderId in (select OrderId from Client_OrderEntry where barcode=@Barcode or ProductCode like @SearchString) )");
                // Wraps the text for LIKE, so "A12" becomes "%A12%" and matches it anywhere in the
                // column.
                parameter.Add(DbParameters.CreateDbParameter("@SearchString", "%" + data.SearchString + "%"));
                // The barcode comparison uses the raw text without wildcards, so only a full
                // barcode matches.
                parameter.Add(DbParameters.CreateDbParameter("@Barcode", data.SearchString));
            }

            // The date bounds are passed as the request's strings; the database converts them when
            // comparing them with CreateDate.
            if (!string.IsNullOrWhiteSpace(data.CreateDateStart))
            {
                strSql.Append(" AND CreateDate>=@CreateDateStart ");
                parameter.Add(DbParameters.CreateDbParameter("@CreateDateStart", data.CreateDateStart));
            }
            if (!string.IsNullOrWhiteSpace(data.CreateDateEnd))
            {
                strSql.Append(" AND CreateDate<=@CreateDateEnd ");
                parameter.Add(DbParameters.CreateDbParameter("@CreateDateEnd", data.CreateDateEnd));
            }

            // With no state given, the else branch returns only active, undeleted orders.
            if (!string.IsNullOrWhiteSpace(data.OrderState))
            {
                // Each pipeline state requires the earlier stages to be finished: C check, B
                // check, A check (value 2), purchase (0 or 3), bill, express, then complete. An
                // order at a given stage therefore matches exactly one Tobe state.
                switch (data.OrderState)
                {
                    // Only EnabledMark is tested, so cancelled orders are returned whether or not
                    // they are also deleted.
                    case "CancelledState":
                        strSql.Append(" AND EnabledMark=0 ");
                        break;
                    // Only DeleteMark is tested, so deleted orders are returned whether or not
                    // they are enabled.
                    case "DeletedState":
                        strSql.Append(" AND DeleteMark=1 ");
                        break;
                    // Active orders whose C check flag is 0 or 1.
                    case "Generated":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState=1 or CheckCState=0 ) ");
                        break;
                    // Active orders waiting at the first check level.
                    case "TobeCheckCState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND CheckCState=1 ");
                        break;
                    // Past the C check (anything but 1) and waiting on the B check.
                    case "TobeCheckBState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState=1 ) ");
                        break;
                    // Both lower checks are past and the A check is waiting.
                    case "TobeCheckAState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=1 ) ");
                        break;
                    // The A check must equal 2, not just differ from 1; purchase state 1 or 2 then
                    // means purchasing is still open.
                    case "TobePurchaseState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=2 and (PurchaseState=1 or PurchaseState=2) ) ");
                        break;
                    // Purchase state 0 or 3 means purchasing is out of the way, and the order now
                    // waits on billing.
                    case "TobeBillState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=2 and (PurchaseState=0 or PurchaseState=3) and BillState=1) ");
                        break;
                    // Billing is past (anything but 1) and the order waits on express.
                    case "TobeExpressState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=2 and (PurchaseState=0 or PurchaseState=3) and BillState!=1 and ExpressState=1 ) ");
                        break;
                    // Every earlier stage is past and the complete flag is 1.
                    case "TobeCompleteState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=2 and (PurchaseState=0 or PurchaseState=3) and BillState!=1 and ExpressState!=1 and CompleteState=1 ) ");
                        break;
                    // Same chain as TobeCompleteState, but CompleteState is 2.
                    case "CompleteState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=2 and (PurchaseState=0 or PurchaseState=3) and BillState!=1 and ExpressState!=1 and CompleteState=2 ) ");
                        break;
                    // Matches an order waiting at any of the three check levels, with no ordering
                    // between them, unlike the single-level states above.
                    case "TobeCheckState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState=1 or CheckBState=1 or CheckAState=1 ) ");
                        break;
                    // An unknown state string falls back to all active, undeleted orders instead
                    // of failing.
                    default:
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        break;
                }
            }
            else
            {
                // Same active filter as the default branch, so a missing state and an unknown
                // state give the same rows.
                strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
            }


            // The paged FindList overload applies Pagination to the raw SQL.
            return new RepositoryFactory<OrderEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray(), pagination);
        }

        /// <summary>
        /// Unpaged order list with the same customer scoping and state filters as the paged query,
        /// but with an explicit column list, a narrower search and no creation-date filter.
        /// </summary>
        public IEnumerable<OrderEntity> GetList(ReqClientGetListOrderEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // The columns are listed by name so that the four address fields below can be replaced
            // by readable area names under their original column names.
            strSql.Append(" SELECT OrderId,OrderCode,CustomerCId,CustomerCName,SellerId,SellerName,SellerTelphone,CustomerBId,CustomerBName,TraceUserBId,TraceUserBName,CustomerAId,CustomerAName,TraceUserAId,TraceUserAName ");
            strSql.Append(" ,Lettering,Certificate,GoldTag,AcceptName ");
            // Each scalar subquery swaps an area id for its AreaName but keeps the alias
            // AcceptProvince, so the OrderEntity property receives the name instead of the id; an
            // id with no match yields NULL.
            strSql.Append(" ,(select AreaName from Base_Area ba where AcceptProvince=ba.AreaId) as AcceptProvince ");
            strSql.Append(" ,(select AreaName from Base_Area ba where AcceptCity=ba.AreaId) as AcceptCity ");
            strSql.Append(" ,(select AreaName from Base_Area ba where AcceptCounty=ba.AreaId) as AcceptCounty ");
            strSql.Append(" ,(select AreaName from Base_Area ba where AcceptStreet=ba.AreaId) as AcceptStreet ");
            strSql.Append(" ,AcceptAddress,AcceptPostCode,AcceptMobile,AcceptTelphone,Description ");
            strSql.Append(" ,DiscountSum,Accounts,ReceivedAmount,OrderDate,PaymentDate,PaymentMode,PaymentState,SaleCost,AbstractInfo,ContractCode,ContractFile,SortCode ");
            strSql.Append(" ,CheckCState,CheckBState,CheckAState,PurchaseState,BillState,ExpressState,CompleteState,DeleteMark,EnabledMark ");
            strSql.Append(" ,TotalQuantity,TotalGoldWeight,TotalGoldWeightB ");
            strSql.Append(" ,CreateDate,CreateUserId,CreateUserName,ModifyDate,ModifyUserId,ModifyUserName,OrderState ");
            strSql.Append(" ,BrandSendMark,BrandName,BrandUserNo,AddOrderType,HotMark,ScmState,ScmId,TraceUserScmId,TraceUserScmName FROM Client_Order");
            // Again "where 1=1" so every optional condition can begin with AND.
            strSql.Append(" where 1=1 ");
            
            // Same layer mapping as the paged query: 1 is A, 2 is B, anything else is C.
            if (data.Layer == 1)
            {
                strSql.Append(" AND CustomerAId=@CustomerAId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));
                if (data.SysMark == 0)
                {
                    strSql.Append(" AND TraceUserAId=@TraceUserAId ");
                    parameter.Add(DbParameters.CreateDbParameter("@TraceUserAId", data.userId));
                }
            }
            else if(data.Layer == 2)
            {
                strSql.Append(" AND CustomerBId=@CustomerBId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerBId", data.manageId));
                if (data.SysMark == 0)
                {
                    strSql.Append(" AND TraceUserBId=@TraceUserBId ");
                    parameter.Add(DbParameters.CreateDbParameter("@TraceUserBId", data.userId));
                }
            }
            else
            {
                strSql.Append(" AND CustomerCId=@CustomerCId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerCId", data.manageId));
                if (data.SysMark == 0)
                {
                    strSql.Append(" AND SellerId=@SellerId ");
                    parameter.Add(DbParameters.CreateDbParameter("@SellerId", data.userId));
                }
            }
            
            // The "Query" prefix keeps these names apart from the layer parameters added above.
            if (!string.IsNullOrWhiteSpace(data.CustomerBId))
            {
                strSql.Append(" AND CustomerBId = @QueryCustomerBId ");
                parameter.Add(DbParameters.CreateDbParameter("@QueryCustomerBId", data.CustomerBId));
            }

            if (!string.IsNullOrWhiteSpace(data.CustomerCId))
            {
                strSql.Append(" AND CustomerCId = @QueryCustomerCId ");
                parameter.Add(DbParameters.CreateDbParameter("@QueryCustomerCId", data.CustomerCId));
            }

            // Unlike the paged query, the search does not look into order entries for barcodes or
            // product codes.
            if (!string.IsNullOrWhiteSpace(data.SearchString))
            {
                // One wildcard parameter serves all three LIKE comparisons.
                strSql.Append(" AND ( OrderCode like @SearchString or AcceptName like @SearchString or AcceptMobile like @SearchString )");
                parameter.Add(DbParameters.CreateDbParameter("@SearchString", "%" + data.SearchString + "%"));
            }

            // The state filters below are the same as in the paged query; a change to one should
            // usually go into both.
            if (!string.IsNullOrWhiteSpace(data.OrderState))
            {
                switch (data.OrderState)
                {
                    case "CancelledState":
                        strSql.Append(" AND EnabledMark=0 ");
                        break;
                    case "DeletedState":
                        strSql.Append(" AND DeleteMark=1 ");
                        break;
                    case "Generated":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState=1 or CheckCState=0 ) ");
                        break;
                    case "TobeCheckCState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND CheckCState=1 ");
                        break;
                    case "TobeCheckBState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState=1 ) ");
                        break;
                    case "TobeCheckAState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=1 ) ");
                        break;
                    case "TobePurchaseState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=2 and (PurchaseState=1 or PurchaseState=2) ) ");
                        break;
                    case "TobeBillState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=2 and (PurchaseState=0 or PurchaseState=3) and BillState=1) ");
                        break;
                    case "TobeExpressState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=2 and (PurchaseState=0 or PurchaseState=3) and BillState!=1 and ExpressState=1 ) ");
                        break;
                    case "TobeCompleteState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=2 and (PurchaseState=0 or PurchaseState=3) and BillState!=1 and ExpressState!=1 and CompleteState=1 ) ");
                        break;
                    case "CompleteState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState!=1 and CheckBState!=1 and CheckAState=2 and (PurchaseState=0 or PurchaseState=3) and BillState!=1 and ExpressState!=1 and CompleteState=2 ) ");
                        break;
                    case "TobeCheckState":
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        strSql.Append(" AND ( CheckCState=1 or CheckBState=1 or CheckAState=1 ) ");
                        break;
                    default:
                        strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
                        break;
                }
            }
            else
            {
                // With no state, only active, undeleted orders are listed.
                strSql.Append(" AND EnabledMark=1 AND DeleteMark=0 ");
            }


            // No Pagination is passed, so every matching order is returned at once.
            return new RepositoryFactory<OrderEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// Per-day counts of orders created and orders cancelled for one customer, where layer
        /// selects the A, B or C column.
        /// </summary>
        public IEnumerable<ResClientCountEntity> GetCountOrder(ReqClientCountEntity data,int layer)
        {

            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // The CTE collects two kinds of rows per day, which are summed by day after it.
            strSql.Append(" with tempCount as ( ");
            // Orders created on a day are counted in AddOrderNum, with CancelOrderNum fixed at 0;
            // CAST to DATE drops the time, so every order of one calendar day falls into one
            // group.
            strSql.Append(" 	select CAST(CreateDate as DATE) as Date,count(*) as AddOrderNum,0 as CancelOrderNum from Client_Order ");
            strSql.Append("	where EnabledMark=1 ");
            // The range is inclusive at both ends; the bounds come straight from the request.
            strSql.Append("  and @DateStart<=CreateDate and CreateDate<=@DateEnd ");
            parameter.Add(DbParameters.CreateDbParameter("@DateStart", data.DateStart));
            parameter.Add(DbParameters.CreateDbParameter("@DateEnd", data.DateEnd));
            // The same layer mapping as the list queries: 1 is A, 2 is B, anything else is C.
            if (layer == 1)
            {
                strSql.Append("  and CustomerAId=@ManageId ");
            }
            else if (layer == 2)
            {
                strSql.Append("  and CustomerBId=@ManageId ");
            }
            else
            {
                strSql.Append("  and CustomerCId=@ManageId ");
            }
            // Added once and used by both halves of the union, since a parameter is bound by name.
            parameter.Add(DbParameters.CreateDbParameter("@ManageId", data.manageId));
            strSql.Append("  group by CAST(CreateDate as DATE) ");
            // The two halves can never give the same row: each count is at least 1, so (D,n,0)
            // from the first half never equals (D,0,m) from the second, and UNION drops nothing.
            strSql.Append(" union ");
            // Cancellations are dated by ModifyDate, which is taken as the time of cancellation;
            // disabled orders are counted on the day they were last modified.
            strSql.Append(" 	select CAST(ModifyDate as DATE) as Date,0 as AddOrderNum,count(*) as CancelOrderNum from Client_Order ");
            strSql.Append("	where EnabledMark=0 ");
            strSql.Append("  and @DateStart<=ModifyDate and ModifyDate<=@DateEnd ");
            if (layer == 1)
            {
                strSql.Append("  and CustomerAId=@ManageId ");
            }
            else if (layer == 2)
            {
                strSql.Append("  and CustomerBId=@ManageId ");
            }
            else
            {
                strSql.Append("  and CustomerCId=@ManageId ");
            }
            // Grouping by the cast date gives one row per day in this half.
            strSql.Append("  group by CAST(ModifyDate as DATE) ");
            strSql.Append(" ) ");

            // Summing by date merges the halves: a day with 3 new orders and 1 cancellation has
            // rows (D,3,0) and (D,0,1), which become (D,3,1).
            strSql.Append(" select Date,sum(AddOrderNum) as AddOrderNum,sum(CancelOrderNum) as CancelOrderNum from tempCount ");
            // Drops rows whose CreateDate or ModifyDate was NULL, then orders the days from
            // earliest.
            strSql.Append(" where Date is not null group by Date order by Date ");
            
            // Days with no new and no cancelled orders are absent from the result, not returned as
            // zeros.
            return new RepositoryFactory<ResClientCountEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());

            
        }

        /// <summary>
        /// Totals quantity and an averaged gold weight per gold type for orders of one level C
        /// customer in a date range.
        /// </summary>
        public IEnumerable<ResClientCountOrderGoldTypeItemEntity> GetCountOrderGoldTypeItem(ReqClientCountEntity data)
        {

            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // The weight per entry is the mean of GoldWeight and GoldWeightB times Quantity,
            // rounded to a whole number after summing: weights 3 and 5 with quantity 2 give
            // (3+5)/2*2 = 8.
            strSql.Append(" select coe.GoldTypeItemId,gti.GoldTypeItemName,round(sum((coe.GoldWeight + coe.GoldWeightB)/2 * coe.Quantity),0) as GoldWeight,sum(coe.Quantity) as Num from Client_Order co ");
            // The inner join keeps only orders that have entries, one row per entry.
            strSql.Append(" inner join Client_OrderEntry coe on co.OrderId=coe.OrderId ");
            // A left join, so entries whose gold type is missing are still counted, grouped under
            // a NULL name.
            strSql.Append(" left join Product_GoldTypeItem gti on coe.GoldTypeItemId=gti.GoldTypeItemId ");
            strSql.Append(" where 1=1 ");
            strSql.Append(" and @DateStart<=co.CreateDate and co.CreateDate<=@DateEnd ");
            parameter.Add(DbParameters.CreateDbParameter("@DateStart", data.DateStart));
            parameter.Add(DbParameters.CreateDbParameter("@DateEnd", data.DateEnd));
            // This query filters only on the level C customer; there is no layer argument.
            strSql.Append(" and CustomerCId=@CustomerCId ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerCId", data.manageId));
            // The id and name are grouped together, so one row is returned per gold type.
            strSql.Append(" group by coe.GoldTypeItemId,gti.GoldTypeItemName ");
            // Ascending order, so the smallest counts come first; GoldWeight breaks ties.
            strSql.Append(" order by Num,GoldWeight ");

            return new RepositoryFactory<ResClientCountOrderGoldTypeItemEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());


        }

        /// <summary>
        /// Counts orders per OrderState value for a customer level, limited to the caller's own
        /// orders unless their contact record marks them as a system user.
        /// </summary>
        public IEnumerable<ResClientCountNumsEntity> GetCountOrderNums(WcfBaseEntity data, int layer)
        {
            // The contact is loaded by the user id; its IsSys flag replaces the SysMark field that
            // the list queries receive.
            CustomerContactService contactService = new CustomerContactService();
            ObmeVex.Application.Entity.CustomerManage.CustomerContactEntity contactEntity = contactService.GetEntity(data.userId);

            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(" select OrderState,count(*) as Nums from Client_Order where 1=1 ");
            if (layer == 1)
            {
                strSql.Append(" AND CustomerAId=@CustomerAId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));
                // A missing contact, a NULL IsSys or an IsSys of 0 all count as non-system, so
                // only the user's own traced orders are counted.
                if (contactEntity == null || contactEntity.IsSys == null || contactEntity.IsSys == 0 )
                {
                    strSql.Append(" AND TraceUserAId=@TraceUserAId ");
                    parameter.Add(DbParameters.CreateDbParameter("@TraceUserAId", data.userId));
                }
            }
            else if (layer == 2)
            {
                strSql.Append(" AND CustomerBId=@CustomerBId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerBId", data.manageId));
                if (contactEntity == null || contactEntity.IsSys == null || contactEntity.IsSys == 0)
                {
                    strSql.Append(" AND TraceUserBId=@TraceUserBId ");
                    parameter.Add(DbParameters.CreateDbParameter("@TraceUserBId", data.userId));
                }
            }
            else
            {
                strSql.Append(" AND CustomerCId=@CustomerCId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerCId", data.manageId));
                if (contactEntity == null || contactEntity.IsSys == null || contactEntity.IsSys == 0)
                {
                    strSql.Append(" AND SellerId=@SellerId ");
                    parameter.Add(DbParameters.CreateDbParameter("@SellerId", data.userId));
                }
            }
            // Grouping on the stored OrderState column gives one row per state that occurs; states
            // with no orders do not appear.
            strSql.Append(" group by OrderState ");
            return new RepositoryFactory<ResClientCountNumsEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());

        }

        /// <summary>
        /// Sums quantity and gold weight of approved, active orders in a date range, per product,
        /// channel, gold type and category, optionally split by the items of one tag.
        /// </summary>
        public IEnumerable<ResClientCountWeightOrderEntity> GetCountWeightOrder(ReqClientCountWeightOrderEntity data, int layer)
        {

            CustomerContactService contactService = new CustomerContactService();
            ObmeVex.Application.Entity.CustomerManage.CustomerContactEntity contactEntity = contactService.GetEntity(data.userId);

            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // The CTE aggregates per product first, so the tag join below can attach tag items to
            // each product.
            strSql.Append(" with GetCountWeightOrder as ( ");
            strSql.Append(" select coe.ProductId,coe.ChannelId,pc.ChannelName,coe.GoldTypeItemId,gti.GoldTypeItemName,coe.CategoryId,pcg.CategoryName ");
            // Like the gold-type report, this uses the mean of the two weights times quantity, but
            // rounds up with ceiling: weights 2.1 and 2.2 with quantity 3 give 6.45, which becomes
            // 7.
            strSql.Append(" ,sum(coe.Quantity) as SumQuantity,ceiling(sum((coe.GoldWeight+coe.GoldWeightB)/2*coe.Quantity)) as SumGoldWeight from Client_Order co ");
            strSql.Append(" inner Join Client_OrderEntry coe on co.OrderId=coe.OrderId ");
            // Inner joins on channel and category drop entries whose channel or category has no
            // row; gold type is left-joined, so its name may be NULL.
            strSql.Append(" inner join Product_Channel pc on coe.ChannelId=pc.ChannelId ");
            strSql.Append(" left join Product_GoldTypeItem gti on coe.GoldTypeItemId=gti.GoldTypeItemId ");
            strSql.Append(" inner join Product_Category pcg on coe.CategoryId=pcg.CategoryId ");
            // Only orders that passed the A check (2) and are active and undeleted are counted.
            strSql.Append(" where co.DeleteMark=0 and co.EnabledMark=1  and co.CheckAState=2 ");

            strSql.Append("  and @DateStart<=co.CreateDate and co.CreateDate<=@DateEnd ");
            parameter.Add(DbParameters.CreateDbParameter("@DateStart", data.DateStart));
            parameter.Add(DbParameters.CreateDbParameter("@DateEnd", data.DateEnd));

            strSql.Append(" group by coe.ProductId,coe.ChannelId,pc.ChannelName,coe.GoldTypeItemId,gti.GoldTypeItemName,coe.CategoryId,pcg.CategoryName ");
            strSql.Append(" ) ");


            // With a TagId, each product row repeats once for every item of that tag attached to
            // the product, and products with no such item drop out.
            if(!string.IsNullOrWhiteSpace(data.TagId))
            {
                // The product id is not selected here, so two products of the same channel, gold
                // type and category show up as separate rows with the same keys.
                strSql.Append(" select ta.TagItemId,ta.TagItemName,ChannelId,ChannelName,GoldTypeItemId,GoldTypeItemName,CategoryId,CategoryName,SumQuantity,SumGoldWeight from GetCountWeightOrder temp ");
                strSql.Append(" inner join Product_TagAlbums ta on temp.ProductId=ta.ProductId ");
                // The tag items are limited to those that belong to the requested tag.
                strSql.Append(" where ta.TagItemId in (select TagItemId from Product_TagItem where TagId=@TagId) ");
                parameter.Add(DbParameters.CreateDbParameter("@TagId", data.TagId));
                strSql.Append(" order by ChannelId,GoldTypeItemId,CategoryId ");
            }
            else
            {
                // Without a tag, empty strings fill the tag columns so both branches return the
                // same shape.
                strSql.Append(" select '' as TagItemId,'' as TagItemName,ChannelId,ChannelName,GoldTypeItemId,GoldTypeItemName,CategoryId,CategoryName,SumQuantity,SumGoldWeight from GetCountWeightOrder temp ");
                strSql.Append(" order by ChannelId,GoldTypeItemId,CategoryId ");
            }


            return new RepositoryFactory<ResClientCountWeightOrderEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());

        }

        /// <summary>
        /// 获取订单信息
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public OrderEntity GetEntity(string keyValue)
        {
            // Primary-key lookup on the order table through the base repository.
            return this.BaseRepository().FindEntity(keyValue);
        }

        /// <summary>
        /// 获取订单上一条或下一条
        /// </summary>
        /// <param name="keyValue">订单ID</param>
        /// <param name="type">上一条或下一条</param>
        /// <returns></returns>
        public OrderEntity GetPrevOrNextEntity(string keyValue, int type)
        {
            // The current order supplies the CreateDate used to find its neighbour.
            OrderEntity entity = GetEntity(keyValue);
            // Type 1 returns the earliest order created after this one, and type 2 the latest
            // created before it; any other type returns the order itself. At either end the query
            // finds nothing and null is returned.
            if (type == 1)
            {
                //上一条
                entity = BaseRepository().IQueryable().Where(t => t.CreateDate > entity.CreateDate).OrderBy(t => t.CreateDate).FirstOrDefault();
            }
            else if (type == 2)
            {
                //下一条
                entity = BaseRepository().IQueryable().Where(t => t.CreateDate < entity.CreateDate).OrderByDescending(t => t.CreateDate).FirstOrDefault();
            }
            // The neighbour is searched over all orders, with no customer, state or deletion
            // filter.
            return entity;
        }
        #endregion

        #region 提交数据

        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="keyValue">主键</param>
        public void RemoveForm(string keyValue)
        {
            // Entries and header are removed in one transaction, so a failure cannot leave entries
            // without their order.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                // Entries are deleted first, by their OrderId.
                db.Delete<OrderEntryEntity>(t => t.OrderId.Equals(keyValue));
                // The header row is deleted by its primary key.
                db.Delete<OrderEntity>(keyValue);

                db.Commit();
            }
            catch (Exception)
            {
                // The rollback undoes both deletes, and the exception is rethrown to the caller.
                db.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 保存订单表单（新增、修改）
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <param name="orderEntity">订单实体</param>
        /// <param name="orderEntryList">订单子实体集合</param>
        public void SaveForm(string keyValue, OrderEntity orderEntity, List<OrderEntryEntity> orderEntryList,string[] OrderCartIds)
        {
            // The whole save runs in one transaction: the header, the entries, the cart removal
            // and the stock changes commit together or not at all.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                //修改订单的话，删除原先订单详情
                if (!string.IsNullOrWhiteSpace(keyValue))
                {
                    // Modify sets the order's key from keyValue before the update.
                    orderEntity.Modify(keyValue);
                    db.Update(orderEntity);
                    // Editing replaces the entries: all old entries of the order are deleted and
                    // the new list is inserted, so an entry missing from orderEntryList is
                    // removed.
                    db.Delete<OrderEntryEntity>(t => t.OrderId.Equals(keyValue));
                    // Stock is changed only on the new-order path below, so editing an order
                    // leaves reservations as they are.
                    db.Insert(orderEntryList);
                }
                //新建订单的话
                else
                {
                    //新增订单
                    db.Insert(orderEntity);
                    // The entries are inserted with the header; their OrderId values come from the
                    // caller.
                    db.Insert(orderEntryList);
                    //删除购物车中的条目
                    db.Delete<CartEntity>(OrderCartIds);
                    //修改库存
                    StringBuilder strSql = new StringBuilder();
                    List<DbParameter> parameter = new List<DbParameter>();
                    // index grows for every entry, reserved or not, so parameter names stay
                    // unique: entries 0 (book), 1 (other channel) and 2 (stone) produce
                    // @ProductId0 and @ProductId2.
                    int index = 0;
                    // Each entry adds at most one update statement, so all of them run in a single
                    // batch.
                    foreach (OrderEntryEntity item in orderEntryList)
                    {
                        // Book and inlay channels reserve by quantity: BookQuantity on the product
                        // grows by the entry's Quantity, written into the SQL text.
                        if (item.ChannelId == EnumChannel.BookId || item.ChannelId == EnumChannel.InlayId)
                        {
                            // For example, an entry with Quantity 2 at index 0 adds
                            // "BookQuantity=(BookQuantity+2) where ProductId=@ProductId0".
                            strSql.AppendFormat(" update Product_ProductMain set BookQuantity=(BookQuantity+{0}) where ProductId=@ProductId{1}; ", item.Quantity, index);
                            parameter.Add(DbParameters.CreateDbParameter("@ProductId" + index, item.ProductId));
                        }
                        else if (item.ChannelId == EnumChannel.StoneId)
                        {
                            //修改裸钻锁定状态
                            strSql.AppendFormat(" update Product_Diamond set Status=2 where DiamondId=@ProductId{0}; ", index);
                            parameter.Add(DbParameters.CreateDbParameter("@ProductId" + index, item.ProductId));
                        }
                        else if(item.ChannelId == EnumChannel.Inlay2Id)
                        {
                            //修改二次镶嵌库存状态
                            strSql.AppendFormat(" update Product_Stock set Status=2 where StockType=1 and FactoryId=@FactoryId{0} and Barcode=@Barcode{0}; ", index);
                            parameter.Add(DbParameters.CreateDbParameter("@FactoryId" + index, item.FactoryId));
                            parameter.Add(DbParameters.CreateDbParameter("@Barcode" + index, item.Barcode));
                        }
                        else if (item.ChannelId == EnumChannel.RingId)
                        {
                            //修改戒指库存状态
                            strSql.AppendFormat(" update Product_Stock set Status=2 where StockType=2 and FactoryId=@FactoryId{0} and Barcode=@Barcode{0}; ", index);
                            parameter.Add(DbParameters.CreateDbParameter("@FactoryId" + index, item.FactoryId));
                            parameter.Add(DbParameters.CreateDbParameter("@Barcode" + index, item.Barcode));
                        }
                        // The increment stays outside the channel checks so that names remain tied
                        // to the entry's position.
                        index++;
                    }
                    // Every appended statement is far longer than 10 characters, so this is true
                    // exactly when at least one entry belonged to a stock-tracked channel; with
                    // none, no empty SQL is executed.
                    if(strSql.Length> 10)
                    {
                        // The semicolon-separated statements run as one command inside the
                        // transaction.
                        db.ExecuteBySql(strSql.ToString(), parameter.ToArray());
                    }
                }

                // Commit is reached only when every step succeeded.
                db.Commit();
            }
            catch (Exception)
            {
                // Any failure undoes the header, entries, cart deletion and stock changes alike,
                // then rethrows.
                db.Rollback();
                throw;
            }
           
        }

        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="keyValue">主键值</param>
        /// <param name="entity">实体数据</param>
        public void Save(string keyValue, OrderEntity entity)
        {
            // A non-empty key means an update of a single order row; no entries are touched and no
            // transaction is opened.
            if (!string.IsNullOrWhiteSpace(keyValue))
            {
                entity.Modify(keyValue);
                this.BaseRepository().Update(entity);
            }
            else
            {
                // Create prepares a new entity before the insert, in contrast with the Modify call
                // used for updates.
                entity.Create();
                this.BaseRepository().Insert(entity);
            }
        }
        
        /// <summary>
        /// Moves an order to a new state. It updates the header, undoes or finalizes stock
        /// reservations for the cancel and complete actions, and logs the action, all in one
        /// transaction.
        /// </summary>
        public void SaveState(ReqClientOrderEntity data, OrderEntity orderEntity, string orderState,string detailOrderState, string userName)
        {

            // The header update, the stock statements, the purchase-record update and the log row
            // commit together.
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                //更新库存
                if (!string.IsNullOrWhiteSpace(data.OrderId))
                {
                    // An empty OrderId skips all the work, and the transaction commits with no
                    // changes.
                    orderEntity.Modify(data.OrderId);
                    orderEntity.ModifyUserId = data.userId;
                    orderEntity.ModifyUserName = userName;
                    orderEntity.OrderState = orderState;
                    db.Update(orderEntity);
                    // Cancelling undoes what SaveForm reserved: BookQuantity is lowered by the
                    // same amounts, and diamond and stock statuses go from 2 back to 1.
                    if (OrderState.CancelledState.ToString() == detailOrderState)
                    {
                        OrderEntryService orderEntryService = new OrderEntryService();
                        IEnumerable<ObmeVex.Application.Entity.CustomerManage.OrderEntryEntity> list = orderEntryService.GetList(data.OrderId);
                        StringBuilder strSql = new StringBuilder();
                        // The entries are read through OrderEntryService; with no entries, only
                        // the purchase records are disabled.
                        if (list.Count() > 0)
                        {
                            List<DbParameter> parameter = new List<DbParameter>();
                            int index = 0;
                            foreach (ObmeVex.Application.Entity.CustomerManage.OrderEntryEntity item in list)
                            {
                                if (item.ChannelId == EnumChannel.BookId || item.ChannelId == EnumChannel.InlayId)
                                {
                                    // Quantity is written into the SQL as a number and subtracted
                                    // from the reserved count.
                                    strSql.AppendFormat(" update Product_ProductMain set BookQuantity=(BookQuantity-{0}) where ProductId=@ProductId{1}; ", item.Quantity, index);
                                    parameter.Add(DbParameters.CreateDbParameter("@ProductId" + index, item.ProductId));
                                }
                                else if (item.ChannelId == EnumChannel.StoneId)
                                {
                                    //修改裸钻锁定状态
                                    strSql.AppendFormat(" update Product_Diamond set Status=1 where DiamondId=@ProductId{0}; ", index);
                                    // The entry's ProductId is the diamond id for the stone
                                    // channel, the same as when SaveForm reserved it.
                                    parameter.Add(DbParameters.CreateDbParameter("@ProductId" + index, item.ProductId));
                                }
                                else if (item.ChannelId == EnumChannel.Inlay2Id)
                                {
                                    //修改二次镶嵌库存状态
                                    strSql.AppendFormat(" update Product_Stock set Status=1 where StockType=1 and FactoryId=@FactoryId{0} and Barcode=@Barcode{0}; ", index);
                                    parameter.Add(DbParameters.CreateDbParameter("@FactoryId" + index, item.FactoryId));
                                    parameter.Add(DbParameters.CreateDbParameter("@Barcode" + index, item.Barcode));
                                }
                                else if (item.ChannelId == EnumChannel.RingId)
                                {
                                    //修改戒指库存状态
                                    strSql.AppendFormat(" update Product_Stock set Status=1 where StockType=2 and FactoryId=@FactoryId{0} and Barcode=@Barcode{0}; ", index);
                                    parameter.Add(DbParameters.CreateDbParameter("@FactoryId" + index, item.FactoryId));
                                    parameter.Add(DbParameters.CreateDbParameter("@Barcode" + index, item.Barcode));
                                }
                                index++;
                            }
                            // As in SaveForm, the length test skips execution when no entry
                            // belonged to a stock-tracked channel.
                            if (strSql.Length > 10)
                            {
                                db.ExecuteBySql(strSql.ToString(), parameter.ToArray());
                            }
                        }

                        // A fresh builder keeps the batched stock SQL out of the purchase-record
                        // update.
                        strSql = new StringBuilder();
                        // Every purchase record of the cancelled order is disabled, whether or not
                        // stock statements ran.
                        strSql.Append(" update Client_OrderPurchase set EnabledMark=0 where OrderId=@OrderId ");
                        db.ExecuteBySql(strSql.ToString(), DbParameters.CreateDbParameter("@OrderId", data.OrderId));
                    }
                    else if (OrderState.CompleteState.ToString() == detailOrderState)
                    {
                        // Completion moves reserved stone and stock rows to status 3; book and
                        // inlay quantities are not changed.
                        OrderEntryService orderEntryService = new OrderEntryService();
                        IEnumerable<OrderEntryEntity> list = orderEntryService.GetList(data.OrderId);
                        StringBuilder strSql = new StringBuilder();
                        if (list.Count() > 0)
                        {
                            List<DbParameter> parameter = new List<DbParameter>();
                            int index = 0;
                            foreach (ObmeVex.Application.Entity.CustomerManage.OrderEntryEntity item in list)
                            {
                                // Only the stone, second-inlay and ring channels are updated on
                                // completion; other channels fall through without a statement.
                                if (item.ChannelId == EnumChannel.StoneId)
                                {
                                    //修改裸钻锁定状态
                                    strSql.AppendFormat(" update Product_Diamond set Status=3 where DiamondId=@ProductId{0}; ", index);
                                    parameter.Add(DbParameters.CreateDbParameter("@ProductId" + index, item.ProductId));
                                }
                                else if (item.ChannelId == EnumChannel.Inlay2Id)
                                {
                                    //修改二次镶嵌库存状态
                                    strSql.AppendFormat(" update Product_Stock set Status=3 where StockType=1 and FactoryId=@FactoryId{0} and Barcode=@Barcode{0}; ", index);
                                    parameter.Add(DbParameters.CreateDbParameter("@FactoryId" + index, item.FactoryId));
                                    parameter.Add(DbParameters.CreateDbParameter("@Barcode" + index, item.Barcode));
                                }
                                else if (item.ChannelId == EnumChannel.RingId)
                                {
                                    //修改戒指库存状态
                                    strSql.AppendFormat(" update Product_Stock set Status=3 where StockType=2 and FactoryId=@FactoryId{0} and Barcode=@Barcode{0}; ", index);
                                    parameter.Add(DbParameters.CreateDbParameter("@FactoryId" + index, item.FactoryId));
                                    parameter.Add(DbParameters.CreateDbParameter("@Barcode" + index, item.Barcode));
                                }
                                index++;
                            }
                            // As in the other batches, an empty builder means nothing to execute.
                            if (strSql.Length > 10)
                            {
                                db.ExecuteBySql(strSql.ToString(), parameter.ToArray());
                            }
                        }
                    }
                    // A state-history row is written for each state change of an existing order,
                    // whatever the action.
                    OrderStateEntity orderStateEntity = new OrderStateEntity();
                    orderStateEntity.Create();
                    orderStateEntity.OrderId = data.OrderId;
                    // The detailed action name is logged, not the coarser orderState stored on the
                    // header.
                    orderStateEntity.ActionType = detailOrderState;
                    orderStateEntity.CreateUserId = data.userId;
                    orderStateEntity.CreateUserName = userName;
                    db.Insert(orderStateEntity);
                }

                // With an empty OrderId this commits an empty transaction.
                db.Commit();
            }
            catch (Exception)
            {
                db.Rollback();
                throw;
            }

        }

        #endregion


        #region 分配订单

        /// <summary>
        /// 获取可以分配的订单数量
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<OrderEntity> GetCountAssign(WcfBaseEntity data)
        {
            // Orders ready for assignment: approved at level A, purchasing open, and at least one
            // live entry whose own purchase state is below 2.
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // distinct is needed because the entry join returns one row per matching entry;
            // without it, an order with three qualifying entries would appear three times.
            strSql.Append(" select distinct co.* from Client_Order co ");
            strSql.Append(" inner join Client_OrderEntry coe on co.OrderId=coe.OrderId ");
            // Entry purchase state 0 or 1 qualifies here; the factory and channel lists below
            // accept only 0.
            strSql.Append(" where 1=1 and co.CheckAState=2 and (co.PurchaseState=1 or co.PurchaseState=2) and coe.PurchaseState<2 ");
            strSql.Append(" and co.EnabledMark=1 and co.DeleteMark=0 and coe.DeleteMark=0 ");
            strSql.Append(" and co.CustomerAId=@CustomerAId ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));

            return this.BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 获取可以分配订单的筛选条件工厂
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<Factorys> GetConditionAssignChooseFactory(WcfBaseEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(" select distinct coe.FactoryId,mf.FullName as FactoryName from Client_Order co ");
            strSql.Append(" inner join Client_OrderEntry coe on co.OrderId=coe.OrderId ");
            strSql.Append(" inner join Factory_Manufacturers mf on coe.FactoryId=mf.FactoryId ");
            // Lists the factories behind entries not yet assigned (state 0), one row per factory,
            // to fill the factory filter.
            strSql.Append(" where 1=1 and co.CheckAState=2 and (co.PurchaseState=1 or co.PurchaseState=2) and coe.PurchaseState=0 ");
            strSql.Append(" and co.EnabledMark=1 and co.DeleteMark=0 and coe.DeleteMark=0 ");
            strSql.Append(" and co.CustomerAId=@CustomerAId ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));

            return new RepositoryFactory<Factorys>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 获取可以分配订单的筛选条件渠道
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<Channel> GetConditionAssignChooseChannel(WcfBaseEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Lists the channels of entries still at purchase state 0, one row per channel, to
            // fill the channel filter.
            strSql.Append(" select distinct coe.ChannelId,pc.ChannelName from Client_Order co ");
            strSql.Append(" inner join Client_OrderEntry coe on co.OrderId=coe.OrderId ");
            strSql.Append(" inner join Product_Channel pc on coe.ChannelId=pc.ChannelId ");
            strSql.Append(" where 1=1 and co.CheckAState=2 and (co.PurchaseState=1 or co.PurchaseState=2) and coe.PurchaseState=0 ");
            strSql.Append(" and co.EnabledMark=1 and co.DeleteMark=0 and coe.DeleteMark=0 ");
            strSql.Append(" and co.CustomerAId=@CustomerAId ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));
            
            return new RepositoryFactory<Channel>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }


        /// <summary>
        /// 获取可以分配的数据列表
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IEnumerable<OrderEntity> GetListAssignChoose(ReqGetListAssignChooseEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // Same candidate rule as GetCountAssign, narrowed by the optional channel and factory
            // filters and sorted by creation date.
            strSql.Append(" select distinct co.* from Client_Order co ");
            strSql.Append(" inner join Client_OrderEntry coe on co.OrderId=coe.OrderId ");
            strSql.Append(" where 1=1 and co.CheckAState=2 and (co.PurchaseState=1 or co.PurchaseState=2) and coe.PurchaseState<2 ");
            strSql.Append(" and co.EnabledMark=1 and co.DeleteMark=0 and coe.DeleteMark=0 ");
            strSql.Append(" and co.CustomerAId=@CustomerAId ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));

            if (!string.IsNullOrWhiteSpace(data.ChannelId))
            {
                strSql.Append(" and coe.ChannelId=@ChannelId ");
                parameter.Add(DbParameters.CreateDbParameter("@ChannelId", data.ChannelId));
            }
            // A null or empty factory list adds no filter; this check also keeps GetInParameters
            // from producing an empty IN ().
            if (data.FactoryIds != null && data.FactoryIds.Count > 0)
            {
                // The IN list is built from generated parameter names, so each factory id goes in
                // as its own parameter.
                strSql.Append(" and coe.FactoryId in (" + GetInParameters(parameter, "@FactoryIds", data.FactoryIds) + ") ");
            }
            strSql.Append(" order by CreateDate ");
            return new RepositoryFactory<OrderEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// Returns one row per order and factory among the candidate entries, under the same
        /// filters as GetListAssignChoose.
        /// </summary>
        public IEnumerable<Factorys> GetListAssignChooseFactory(ReqGetListAssignChooseEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // OrderId is part of the distinct list, so a factory used by two orders appears twice,
            // once for each order.
            strSql.Append(" select distinct co.OrderId,coe.FactoryId,mf.FullName as FactoryName from Client_Order co ");
            strSql.Append(" inner join Client_OrderEntry coe on co.OrderId=coe.OrderId ");
            strSql.Append(" inner join Factory_Manufacturers mf on coe.FactoryId=mf.FactoryId ");
            strSql.Append(" where 1=1 and co.CheckAState=2 and (co.PurchaseState=1 or co.PurchaseState=2) and coe.PurchaseState<2 ");
            strSql.Append(" and co.EnabledMark=1 and co.DeleteMark=0 and coe.DeleteMark=0 ");
            strSql.Append(" and co.CustomerAId=@CustomerAId ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));

            if (!string.IsNullOrWhiteSpace(data.ChannelId))
            {
                strSql.Append(" and coe.ChannelId=@ChannelId ");
                parameter.Add(DbParameters.CreateDbParameter("@ChannelId", data.ChannelId));
            }
            if (data.FactoryIds != null && data.FactoryIds.Count > 0)
            {
                strSql.Append(" and coe.FactoryId in (" + GetInParameters(parameter, "@FactoryIds", data.FactoryIds) + ") ");
            }

            return new RepositoryFactory<Factorys>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// Totals quantity and the two gold weights per order and channel for the candidate
        /// entries.
        /// </summary>
        public IEnumerable<Channels> GetListAssignChooseChannel(ReqGetListAssignChooseEntity data)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // The CTE selects the filtered entry rows first, and the outer query sums them by
            // order and channel.
            strSql.Append(" with tempGetListAssignChoose as ( ");
            strSql.Append(" select co.OrderId,coe.ChannelId,pc.ChannelName,coe.Quantity,coe.GoldWeight,coe.GoldWeightB from Client_Order co ");
            strSql.Append(" inner join Client_OrderEntry coe on co.OrderId=coe.OrderId ");
            strSql.Append(" inner join Product_Channel pc on coe.ChannelId=pc.ChannelId ");
            strSql.Append(" where 1=1 and co.CheckAState=2 and (co.PurchaseState=1 or co.PurchaseState=2) and coe.PurchaseState<2 ");
            strSql.Append(" and co.EnabledMark=1 and co.DeleteMark=0 and coe.DeleteMark=0 ");
            strSql.Append(" and co.CustomerAId=@CustomerAId ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));

            if (!string.IsNullOrWhiteSpace(data.ChannelId))
            {
                strSql.Append(" and coe.ChannelId=@ChannelId ");
                parameter.Add(DbParameters.CreateDbParameter("@ChannelId", data.ChannelId));
            }
            if (data.FactoryIds != null && data.FactoryIds.Count > 0)
            {
                strSql.Append(" and coe.FactoryId in (" + GetInParameters(parameter, "@FactoryIds", data.FactoryIds) + ") ");
            }
            
            strSql.Append(" ) ");
            // Each weight is multiplied by its entry's quantity before summing: entries of 2
            // pieces at 3 and 1 piece at 5 give SumGoldWeight 11. GoldWeight and GoldWeightB are
            // kept apart instead of averaged.
            strSql.Append(" select OrderId,ChannelId,ChannelName,Sum(Quantity) as SumQuantity,Sum(GoldWeight*Quantity) as SumGoldWeight,Sum(GoldWeightB*Quantity) as SumGoldWeightB ");
            strSql.Append(" from tempGetListAssignChoose group by OrderId,ChannelId,ChannelName ");

            return new RepositoryFactory<Channels>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// Adds one parameter per value, named name plus a running index, and returns the names
        /// joined by commas for use inside IN (...).
        /// </summary>
        private static string GetInParameters<T>(List<DbParameter> parameter, string name, IEnumerable<T> values)
        {
            List<string> names = new List<string>();
            int index = 0;
            foreach (T value in values)
            {
                // With name "@FactoryIds" and two values, the names are @FactoryIds0 and
                // @FactoryIds1, and the result is "@FactoryIds0,@FactoryIds1".
                string paramName = name + index;
                parameter.Add(DbParameters.CreateDbParameter(paramName, value));
                names.Add(paramName);
                index++;
            }
            // An empty sequence adds nothing and returns an empty string, so callers check Count >
            // 0 before calling.
            return string.Join(",", names);
        }
        #endregion


        #region 收货
        /// <summary>
        /// Lists the bags of approved orders with purchasing open, per order and bag with gold type
        /// and counter, for a chosen bag purchase state.
        /// </summary>
        public IEnumerable<OrderBagGoods> GetListGoldTypeItem(ReqGetListAssignChooseEntity data,int SysMark)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(" with tempGetListRetrieve as ( ");
            strSql.Append(" select distinct co.OrderId,cob.OrderBagId,cob.GoldTypeItemId,pgti.GoldTypeItemName,cob.CounterName,cob.BagQuantity,cob.BagGoldWeight from Client_Order co ");
            strSql.Append(" inner join Client_OrderBag cob on cob.OrderId=co.OrderId ");
            strSql.Append(" left join Product_GoldTypeItem pgti on cob.GoldTypeItemId=pgti.GoldTypeItemId ");
            strSql.Append(" where 1=1 and co.CheckAState=2 and (co.PurchaseState=1 or co.PurchaseState=2) ");
            strSql.Append(" and co.EnabledMark=1 and co.DeleteMark=0 and cob.DeleteMark=0 ");
            // A PurchaseState of 0 is treated as 1, so the default request lists bags in state 1.
            if (data.PurchaseState == 0)
            {
                strSql.Append(" and cob.PurchaseState=1 ");
            }
            else
            {
                // Any other state is written into the SQL as its number, not as a parameter.
                strSql.Append(" and cob.PurchaseState=" + data.PurchaseState.ToString());
            }
            strSql.Append(" and co.CustomerAId=@CustomerAId ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));
            if (data.FactoryIds != null && data.FactoryIds.Count > 0)
            {
                strSql.Append(" and cob.FactoryId in (" + GetInParameters(parameter, "@FactoryIds", data.FactoryIds) + ") ");
            }
            // SysMark 0 limits the list to bags where the user is the RetrieveUserId.
            if (SysMark == 0)
            {
                strSql.Append(" and cob.RetrieveUserId=@RetrieveUserId ");
                parameter.Add(DbParameters.CreateDbParameter("@RetrieveUserId", data.userId));
            }
            strSql.Append(" ) ");
            // OrderBagId is one of the grouping keys, so the sums are taken per bag and never
            // across bags.
            strSql.Append(" select OrderId,OrderBagId,GoldTypeItemId,GoldTypeItemName,CounterName,Sum(BagQuantity) as SumQuantity,Sum(BagGoldWeight) as SumGoldWeight ");
            strSql.Append(" from tempGetListRetrieve group by OrderId,OrderBagId,GoldTypeItemId,GoldTypeItemName,CounterName ");

            return new RepositoryFactory<OrderBagGoods>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// Orders with purchase records for the customer at level A, filtered by one optional
        /// factory and, for non-system users, by the user who chose them.
        /// </summary>
        public IEnumerable<OrderEntity> GetListPurchase(ReqGetPurchaseEntity data, int SysMark)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(" select distinct co.* from Client_Order co ");
            strSql.Append(" inner join Client_OrderEntry coe on co.OrderId=coe.OrderId ");
            // The customer test runs on the purchase record's CustomerAId, not the order's, and
            // distinct collapses the extra rows from both joins.
            strSql.Append(" inner join Client_OrderPurchase cop on co.OrderId=cop.OrderId ");
            strSql.Append(" where 1=1 and co.CheckAState=2 and (co.PurchaseState=1 or co.PurchaseState=2) ");
            strSql.Append(" and co.EnabledMark=1 and co.DeleteMark=0 and coe.DeleteMark=0 ");
            strSql.Append(" and cop.CustomerAId=@CustomerAId ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));
            if (!string.IsNullOrWhiteSpace(data.FactoryId))
            {
                strSql.Append(" and cop.FactoryId=@FactoryId ");
                parameter.Add(DbParameters.CreateDbParameter("@FactoryId", data.FactoryId));
            }
            // SysMark 0 keeps only purchase records whose ChooseUserId is the caller.
            if (SysMark == 0)
            {
                strSql.Append(" and cop.ChooseUserId=@ChooseUserId ");
                parameter.Add(DbParameters.CreateDbParameter("@ChooseUserId", data.userId));
            }

            return new RepositoryFactory<OrderEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        /// <summary>
        /// Orders that have live bags in purchase state 1, filtered by factory list and, for
        /// non-system users, by retriever.
        /// </summary>
        public IEnumerable<OrderEntity> GetListRetrieveChoose(ReqGetListAssignChooseEntity data, int SysMark)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(" select distinct co.* from Client_Order co ");
            strSql.Append(" inner join Client_OrderBag cob on cob.OrderId=co.OrderId ");
            strSql.Append(" where 1=1 and co.CheckAState=2 and (co.PurchaseState=1 or co.PurchaseState=2) ");
            strSql.Append(" and co.EnabledMark=1 and co.DeleteMark=0 and cob.DeleteMark=0 ");
            // Bag state 1 here, against state 2 in GetListRetrieve, splits the bags into two
            // separate lists.
            strSql.Append(" and cob.PurchaseState=1 ");
            strSql.Append(" and co.CustomerAId=@CustomerAId ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));
            if (data.FactoryIds != null && data.FactoryIds.Count > 0)
            {
                strSql.Append(" and cob.FactoryId in (" + GetInParameters(parameter, "@FactoryIds", data.FactoryIds) + ") ");
            }
            if (SysMark == 0)
            {
                strSql.Append(" and cob.RetrieveUserId=@RetrieveUserId ");
                parameter.Add(DbParameters.CreateDbParameter("@RetrieveUserId", data.userId));
            }
            strSql.Append(" order by CreateDate ");

            return new RepositoryFactory<OrderEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// Orders that have live bags in purchase state 2, filtered by a single optional factory
        /// and by retriever for non-system users.
        /// </summary>
        public IEnumerable<OrderEntity> GetListRetrieve(ReqGetPurchaseEntity data, int SysMark)
        {
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            strSql.Append(" select distinct co.* from Client_Order co ");
            strSql.Append(" inner join Client_OrderBag cob on cob.OrderId=co.OrderId ");
            strSql.Append(" where 1=1 and co.CheckAState=2 and (co.PurchaseState=1 or co.PurchaseState=2) ");
            strSql.Append(" and co.EnabledMark=1 and co.DeleteMark=0 and cob.DeleteMark=0 ");
            // Only bags in state 2 qualify, unlike the state 1 bags of GetListRetrieveChoose.
            strSql.Append(" and cob.PurchaseState=2 ");
            strSql.Append(" and co.CustomerAId=@CustomerAId ");
            parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));
            if (!string.IsNullOrWhiteSpace(data.FactoryId))
            {
                strSql.Append(" and cob.FactoryId=@FactoryId ");
                parameter.Add(DbParameters.CreateDbParameter("@FactoryId", data.FactoryId));
            }
            if (SysMark == 0)
            {
                strSql.Append(" and cob.RetrieveUserId=@RetrieveUserId ");
                parameter.Add(DbParameters.CreateDbParameter("@RetrieveUserId", data.userId));
            }
            strSql.Append(" order by CreateDate ");

            return new RepositoryFactory<OrderEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }
        #endregion


        #region 报表
        /// <summary>
        /// 获取报表-计划日期区间内各个客户下单数
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ResRpOrderCountByDateEntity> GetRpOrderCountByDate(ReqClientReportEntity data)
        {
            // Report of active order counts per level A customer, optionally for one customer and
            // one date range.
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // The customer name comes from a scalar subquery on Client_Customer; an order whose
            // customer is not found gets a NULL name.
            strSql.AppendFormat(@" 
with TempOrder as (
	SELECT (select FullName from Client_Customer cc where CustomerAId=cc.CustomerId) as CustomerName
	,OrderId FROM Client_Order
	where 1=1
	and (DeleteMark=0 and EnabledMark=1)
            ");
            // A manageId of "0" means all customers, so no customer condition is added.
            if (data.manageId != "0")
            {
                strSql.Append(" and CustomerAId=@CustomerAId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));
            }
            // The date range is applied when DateType is non-zero or a start date is given; both
            // bounds are then bound, even if only one was filled in.
            if (data.DateType != 0 || !string.IsNullOrWhiteSpace(data.DateStart))
            {
                strSql.Append(" and (CreateDate>=@DateStart and CreateDate<=@DateEnd) ");
                parameter.Add(DbParameters.CreateDbParameter("@DateStart", data.DateStart));
                parameter.Add(DbParameters.CreateDbParameter("@DateEnd", data.DateEnd));
            }

            // "CustomerName!=''" also removes NULL names, since a comparison with NULL is never
            // true; orders without a named customer are not counted.
            strSql.AppendFormat(@"
    )
select CustomerName,COUNT(OrderId) as OrderNum from TempOrder
where CustomerName!=''
group by CustomerName order by OrderNum desc
            ");


            return new RepositoryFactory<ResRpOrderCountByDateEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }


        /// <summary>
        /// 获取报表-计划日期区间内各个渠道下单数
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ResRpOrderCountByChannelEntity> GetRpOrderCountByChannel(ReqClientReportEntity data)
        {
            // Report of order counts per product channel, taken from the orders' active entries.
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // The entry join gives one row per entry, so COUNT(OrderId) counts entries: an order
            // with two entries in one channel adds 2 to that channel.
            strSql.AppendFormat(@" 
with TempOrder as (
	SELECT (select ChannelName from Product_Channel pc where coe.ChannelId=pc.ChannelId) as ChannelName
	,co.OrderId FROM Client_Order co inner join Client_OrderEntry coe on co.OrderId=coe.OrderId
	where 1=1
	and (co.DeleteMark=0 and co.EnabledMark=1) and (coe.DeleteMark=0 and coe.EnabledMark=1) 
            ");
            if (data.manageId != "0")
            {
                strSql.Append(" and CustomerAId=@CustomerAId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));
            }
            if (data.DateType != 0 || !string.IsNullOrWhiteSpace(data.DateStart))
            {
                strSql.Append(" and (co.CreateDate>=@DateStart and co.CreateDate<=@DateEnd) ");
                parameter.Add(DbParameters.CreateDbParameter("@DateStart", data.DateStart));
                parameter.Add(DbParameters.CreateDbParameter("@DateEnd", data.DateEnd));
            }

            // Rows with an empty or NULL channel name are removed before grouping, and the busiest
            // channel comes first.
            strSql.AppendFormat(@"
    )
select ChannelName,COUNT(OrderId) as OrderNum from TempOrder
where ChannelName!=''
group by ChannelName order by OrderNum desc
            ");


            return new RepositoryFactory<ResRpOrderCountByChannelEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// 获取报表-计划日期区间内各个产品类型下单数
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ResRpOrderCountByGoldTypeItemEntity> GetRpOrderCountByGoldTypeItem(ReqClientReportEntity data)
        {
            // Report of order counts per gold type, built the same way as the channel report, with
            // the same per-entry counting.
            StringBuilder strSql = new StringBuilder();
            List<DbParameter> parameter = new List<DbParameter>();
            // The gold type name is looked up per entry; an entry whose gold type has no row gets
            // NULL and is removed by the name test below.
            strSql.AppendFormat(@" 
with TempOrder as (
	SELECT (select GoldTypeItemName from Product_GoldTypeItem pc where coe.GoldTypeItemId=pc.GoldTypeItemId) as GoldTypeItemName
	,co.OrderId FROM Client_Order co inner join Client_OrderEntry coe on co.OrderId=coe.OrderId
	where 1=1
	and (co.DeleteMark=0 and co.EnabledMark=1) and (coe.DeleteMark=0 and coe.EnabledMark=1)
            ");
            if (data.manageId != "0")
            {
                strSql.Append(" and CustomerAId=@CustomerAId ");
                parameter.Add(DbParameters.CreateDbParameter("@CustomerAId", data.manageId));
            }
            if (data.DateType != 0 || !string.IsNullOrWhiteSpace(data.DateStart))
            {
                strSql.Append(" and (co.CreateDate>=@DateStart and co.CreateDate<=@DateEnd) ");
                parameter.Add(DbParameters.CreateDbParameter("@DateStart", data.DateStart));
                parameter.Add(DbParameters.CreateDbParameter("@DateEnd", data.DateEnd));
            }

            // Groups by name and not by id, so two gold types sharing one name are counted
            // together.
            strSql.AppendFormat(@"
    )
select GoldTypeItemName,COUNT(OrderId) as OrderNum from TempOrder
where GoldTypeItemName!=''
group by GoldTypeItemName order by OrderNum desc
            ");


            return new RepositoryFactory<ResRpOrderCountByGoldTypeItemEntity>().BaseRepository().FindList(strSql.ToString(), parameter.ToArray());
        }

        #endregion

    }
}
