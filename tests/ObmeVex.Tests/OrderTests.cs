/*
 * Drives the order and order-entry services through the back-office list, the app list by customer
 * layer, dashboard and report counts, and the neighbour lookup. It also covers saving with stock
 * reservation, cancelling and completing, and the purchase-assignment queries over entries,
 * purchase lines and bags. The Order and Line helpers insert an enabled, undeleted row with fixed
 * defaults and let each test override fields through a callback before the insert; Channel writes
 * a channel row by SQL. Each test builds its own customers, factories and channels with fresh ids,
 * so its filters match only its own rows.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.Service.CustomerManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.Purchase;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Xunit;

namespace ObmeVex.Tests
{
    public class OrderTests
    {
        private readonly OrderService service = new OrderService();
        private readonly OrderEntryService entryService = new OrderEntryService();

        private static OrderEntity Order(Action<OrderEntity> set)
        {
            // Defaults mark the order checked at all three layers (state 2), in purchase and
            // complete state 1, Generated, and dated now; set runs before the insert so its
            // overrides reach the stored row.
            var order = new OrderEntity { OrderId = Seed.Id(), OrderCode = "DD" + Seed.Id().Substring(0, 8), CustomerAId = Seed.Id(), CustomerBId = Seed.Id(), CustomerCId = Seed.Id(), EnabledMark = 1, DeleteMark = 0, CheckCState = 2, CheckBState = 2, CheckAState = 2, PurchaseState = 1, CompleteState = 1, OrderState = "Generated", CreateDate = DateTime.Now, OrderDate = DateTime.Now };
            set(order);
            return Seed.Insert(order);
        }
        private static OrderEntryEntity Line(OrderEntity order, Action<OrderEntryEntity> set)
        {
            // Line defaults are quantity 1, GoldWeight 2, GoldWeightB 4 and purchase state 0,
            // which several totals below are computed from.
            var line = new OrderEntryEntity { OrderEntryId = Seed.Id(), OrderId = order.OrderId, Quantity = 1, GoldWeight = 2m, GoldWeightB = 4m, PurchaseState = 0, DeleteMark = 0, EnabledMark = 1 };
            set(line);
            return Seed.Insert(line);
        }
        private static string Channel(string name)
        {
            string id = Seed.Id();
            // A parameterised insert under a fresh id, so later checks of channel names have a row
            // to match.
            new RepositoryFactory().BaseRepository().ExecuteBySql("insert into Product_Channel(ChannelId, ChannelName) values (@Id, @Name)", DbParameters.CreateDbParameter("@Id", id), DbParameters.CreateDbParameter("@Name", name));
            return id;
        }

        [Fact]
        public void BackOfficeListFiltersByDateCodeSellerAndPayment()
        {
            // A unique seller name confines the filter to this test's three orders.
            string seller = "销售" + Seed.Id().Substring(0, 6);
            OrderEntity paid = Order(o => { o.SellerName = seller; o.PaymentState = 1; o.OrderDate = DateTime.Today.AddDays(-3); });
            Order(o => { o.SellerName = seller; o.PaymentState = 0; o.OrderDate = DateTime.Today.AddDays(-3); });
            Order(o => { o.SellerName = seller; o.PaymentState = 1; o.OrderDate = DateTime.Today.AddDays(-20); });

            var pagination = new Pagination { page = 1, rows = 10, sidx = "OrderDate", sord = "desc" };
            string day = DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd");
            // The filter arrives as a JSON string. Seller, paid state and a one-day range whose
            // start equals its end must still match the paid order dated midnight of that day,
            // leaving out the unpaid order and the one 20 days back.
            var found = service.GetPageList(pagination, "{\"SellerName\":\"" + seller + "\",\"PaymentState\":\"1\",\"StartTime\":\"" + day + "\",\"EndTime\":\"" + day + "\"}").ToList();
            Assert.Equal(paid.OrderId, found.Single().OrderId);
            // An order code alone is enough to find the order.
            Assert.Single(service.GetPageList(pagination, "{\"OrderCode\":\"" + paid.OrderCode + "\"}"));
        }

        [Fact]
        public void AppListShowsACustomersOrdersByStage()
        {
            string store = Seed.Id();
            // All three orders share CustomerCId store. mine is seller s1 with province id p1 and
            // CheckCState 1; other is seller s2, created ten days back; the third is disabled.
            OrderEntity mine = Order(o => { o.CustomerCId = store; o.SellerId = "s1"; o.AcceptProvince = "p1"; o.CheckCState = 1; });
            OrderEntity other = Order(o => { o.CustomerCId = store; o.SellerId = "s2"; o.CreateDate = DateTime.Today.AddDays(-10); });
            Order(o => { o.CustomerCId = store; o.EnabledMark = 0; });
            Line(other, l => l.Barcode = "BC" + store);
            // The on-duplicate-key form lets the area row be written on every run without a key
            // clash; the list later shows this name in place of p1.
            new RepositoryFactory().BaseRepository().ExecuteBySql("insert into Base_Area(AreaId, AreaName) values ('p1', '广东省') on duplicate key update AreaName='广东省'");

            var pagination = new Pagination { page = 1, rows = 10, sidx = "CreateDate", sord = "desc" };
            // Layer 3 scopes by CustomerCId and SysMark 1 shows all sellers, giving 2 because the
            // disabled order is left out.
            Assert.Equal(2, service.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 3, SysMark = 1, manageId = store }).Count());
            // SysMark 0 narrows to the caller's own orders, matching SellerId s1.
            Assert.Equal(mine.OrderId, service.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 3, SysMark = 0, manageId = store, userId = "s1" }).Single().OrderId);
            // The search string matches an entry's barcode, so the order is found through its
            // line.
            Assert.Equal(other.OrderId, service.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 3, SysMark = 1, manageId = store, SearchString = "BC" + store }).Single().OrderId);
            // TobeCheckCState matches mine, the only order with CheckCState 1; CancelledState
            // finds the disabled order.
            Assert.Equal(mine.OrderId, service.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 3, SysMark = 1, manageId = store, OrderState = "TobeCheckCState" }).Single().OrderId);
            Assert.Single(service.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 3, SysMark = 1, manageId = store, OrderState = "CancelledState" }));
            // CreateDateStart of today drops the order created ten days back.
            Assert.Equal(mine.OrderId, service.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 3, SysMark = 1, manageId = store, CreateDateStart = DateTime.Today.ToString("yyyy-MM-dd") }).Single().OrderId);
            // Layer 1 scopes by CustomerAId and Layer 2 by CustomerBId, using the same request
            // shape.
            Assert.Equal(other.OrderId, service.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 1, SysMark = 1, manageId = other.CustomerAId }).Single().OrderId);
            Assert.Equal(other.OrderId, service.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 2, SysMark = 1, manageId = other.CustomerBId, CustomerBId = other.CustomerBId }).Single().OrderId);
            Assert.Single(service.GetList(new ReqClientGetListOrderEntity { Layer = 2, SysMark = 1, manageId = other.CustomerBId, CustomerBId = other.CustomerBId }));

            // GetList returns AcceptProvince as the area name rather than the stored id p1.
            var list = service.GetList(new ReqClientGetListOrderEntity { Layer = 3, SysMark = 1, manageId = store, OrderState = "Generated" }).ToList();
            Assert.Equal("广东省", list.Single().AcceptProvince);
        }

        [Fact]
        public void DashboardCountsOrdersWeightsAndStates()
        {
            // Gold type, category, channel and tag rows are created fresh, so each name check
            // below can only match this test's data.
            string store = Seed.Id(), region = Seed.Id();
            var gold = Seed.Insert(new GoldTypeItemEntity { GoldTypeItemId = Seed.Id(), GoldTypeItemName = "足金" });
            var category = Seed.Insert(new CategoryEntity { CategoryId = Seed.Id(), CategoryName = "吊坠" });
            string channel = Channel("订货");
            // For the store, a and b are live orders created today, and two cancelled orders are
            // modified now, one created today and one ten days back; only the first three use
            // region as CustomerAId.
            OrderEntity a = Order(o => { o.CustomerCId = store; o.CustomerAId = region; o.OrderState = "Generated"; });
            OrderEntity b = Order(o => { o.CustomerCId = store; o.CustomerAId = region; o.OrderState = "Generated"; });
            Order(o => { o.CustomerCId = store; o.CustomerAId = region; o.OrderState = "CancelledState"; o.EnabledMark = 0; o.ModifyDate = DateTime.Now; });
            Order(o => { o.CustomerCId = store; o.OrderState = "CancelledState"; o.EnabledMark = 0; o.CreateDate = DateTime.Today.AddDays(-10); o.ModifyDate = DateTime.Now; });
            string productId = Seed.Id();
            Line(a, l => { l.GoldTypeItemId = gold.GoldTypeItemId; l.Quantity = 2; l.ChannelId = channel; l.CategoryId = category.CategoryId; l.ProductId = productId; });
            Line(b, l => { l.GoldTypeItemId = gold.GoldTypeItemId; l.Quantity = 1; l.ChannelId = channel; l.CategoryId = category.CategoryId; l.ProductId = productId; });
            var tagItem = Seed.Insert(new TagItemEntity { TagItemId = Seed.Id(), TagId = Seed.Id(), TagItemName = "婚庆" });
            Seed.Insert(new TagAlbumsEntity { TagAlbumsId = Seed.Id(), ProductId = productId, TagItemId = tagItem.TagItemId, TagItemName = "婚庆" });
            // The range runs from today to tomorrow, so only today's date row is expected.
            string start = DateTime.Today.ToString("yyyy-MM-dd"), end = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");

            // The day row counts 2 added and 2 cancelled. Three orders of the store were created
            // today, but the disabled one is not counted as added, and the cancelled order created
            // ten days back still counts as cancelled.
            ResClientCountEntity day = service.GetCountOrder(new ReqClientCountEntity { manageId = store, DateStart = start, DateEnd = end }, 3).Single();
            Assert.Equal(start, day.Date);
            Assert.Equal(2, day.AddOrderNum);
            Assert.Equal(2, day.CancelOrderNum);
            // Both lines share the gold type, so Num 3 is their quantities 2 + 1.
            ResClientCountOrderGoldTypeItemEntity weight = service.GetCountOrderGoldTypeItem(new ReqClientCountEntity { manageId = store, DateStart = start, DateEnd = end }).Single();
            Assert.Equal("足金", weight.GoldTypeItemName);
            Assert.Equal(3, weight.Num);
            Assert.Equal(9, weight.GoldWeight);
            // A contact of the region with IsSys 1, used as the caller for the state counts.
            var admin = Seed.Insert(new CustomerContactEntity { CustomerContactId = Seed.Id(), CustomerId = region, IsSys = 1 });
            // The admin contact sees 2 Generated orders and 1 cancelled order; the other cancelled
            // order belongs to a different CustomerAId. An unknown user id gets no rows.
            var states = service.GetCountOrderNums(new WcfBaseEntity { manageId = region, userId = admin.CustomerContactId }, 1).ToDictionary(s => s.OrderState, s => s.Nums);
            Assert.Equal(2, states["Generated"]);
            Assert.Equal(1, states["CancelledState"]);
            Assert.Empty(service.GetCountOrderNums(new WcfBaseEntity { manageId = region, userId = Seed.Id() }, 1));
            // With TagId the totals group by tag item, reached through the product's tag album
            // row. Both lines share the product, so the quantity is 3; without TagId the result
            // includes a row named after the category.
            var perTag = service.GetCountWeightOrder(new ReqClientCountWeightOrderEntity { DateStart = start, DateEnd = end, TagId = tagItem.TagId }, 1).Single();
            Assert.Equal("婚庆", perTag.TagItemName);
            Assert.Equal(3, perTag.SumQuantity);
            Assert.Equal(9, perTag.SumGoldWeight);
            Assert.Contains(service.GetCountWeightOrder(new ReqClientCountWeightOrderEntity { DateStart = start, DateEnd = end }, 1), r => r.CategoryName == "吊坠");
        }

        [Fact]
        public void OneOrderIsReadWithItsNeighbours()
        {
            // Dates five years ahead plus a random offset of up to 100000 hours keep this pair
            // away from other orders' dates, so each is the other's neighbour.
            DateTime at = DateTime.Now.AddYears(5).AddHours(new Random().Next(100000));
            OrderEntity first = Order(o => o.CreateDate = at);
            OrderEntity second = Order(o => o.CreateDate = at.AddSeconds(1));
            Assert.Equal(first.OrderCode, service.GetEntity(first.OrderId).OrderCode);
            // Direction 1 finds the next order by CreateDate, and direction 2 the previous one.
            Assert.Equal(second.OrderId, service.GetPrevOrNextEntity(first.OrderId, 1).OrderId);
            Assert.Equal(first.OrderId, service.GetPrevOrNextEntity(second.OrderId, 2).OrderId);
        }

        [Fact]
        public void RemovingAnOrderDeletesItsLines()
        {
            OrderEntity order = Order(o => { });
            OrderEntryEntity line = Line(order, l => { });
            // Removing the order must also remove its line, as the entry service read below shows.
            service.RemoveForm(order.OrderId);
            Assert.Null(service.GetEntity(order.OrderId));
            Assert.Null(entryService.GetEntity(line.OrderEntryId));
        }

        [Fact]
        public void SavingANewOrderReservesStockAndEmptiesTheCart()
        {
            var product = Seed.Insert(new ProductMainEntity { ProductId = Seed.Id(), BookQuantity = 1 });
            var diamond = Seed.Insert(new DiamondEntity { DiamondId = Seed.Id(), Status = 1 });
            // Product BookQuantity 1, diamond status 1 and stock status 1. The ring line names its
            // stock item by factory and barcode rather than by product id.
            var stock = Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = Seed.Id(), Barcode = "R1", StockType = 2, Status = 1 });
            var cart = Seed.Insert(new CartEntity { CartId = Seed.Id() });
            var order = new OrderEntity { OrderId = Seed.Id(), OrderCode = "N1" };
            var lines = new List<OrderEntryEntity> {
                new OrderEntryEntity { OrderEntryId = Seed.Id(), OrderId = order.OrderId, ChannelId = EnumChannel.BookId, ProductId = product.ProductId, Quantity = 3, DeleteMark = 0 },
                new OrderEntryEntity { OrderEntryId = Seed.Id(), OrderId = order.OrderId, ChannelId = EnumChannel.StoneId, ProductId = diamond.DiamondId, Quantity = 1, DeleteMark = 0 },
                new OrderEntryEntity { OrderEntryId = Seed.Id(), OrderId = order.OrderId, ChannelId = EnumChannel.RingId, FactoryId = stock.FactoryId, Barcode = "R1", Quantity = 1, DeleteMark = 0 } };

            // Saving a new order inserts the three lines and adds the book line's quantity 3 to
            // BookQuantity (1 → 4). It also marks the diamond and the stock item as status 2 and
            // deletes the listed cart rows.
            service.SaveForm("", order, lines, new[] { cart.CartId });

            Assert.Equal(3, entryService.GetList(order.OrderId).Count());
            Assert.Equal(4, Seed.Read<ProductMainEntity>(product.ProductId).BookQuantity);
            Assert.Equal(2, Seed.Read<DiamondEntity>(diamond.DiamondId).Status);
            Assert.Equal(2, Seed.Read<StockEntity>(stock.StockId).Status);
            Assert.Null(Seed.Read<CartEntity>(cart.CartId));

            // Saving under an existing id replaces the lines with the single one given and updates
            // the header from a sparse entity, keeping OrderCode N1.
            service.SaveForm(order.OrderId, new OrderEntity { Description = "改" }, new List<OrderEntryEntity> { new OrderEntryEntity { OrderEntryId = Seed.Id(), OrderId = order.OrderId, DeleteMark = 0 } }, null);
            Assert.Single(entryService.GetList(order.OrderId));
            Assert.Equal("N1", service.GetEntity(order.OrderId).OrderCode);
        }

        [Fact]
        public void TheHeaderAloneIsSaved()
        {
            var order = new OrderEntity { OrderCode = "H1" };
            // Save writes the header alone: the first call inserts and fills OrderId, and the
            // second changes SellerName while keeping OrderCode.
            service.Save("", order);
            service.Save(order.OrderId, new OrderEntity { SellerName = "李" });
            OrderEntity read = service.GetEntity(order.OrderId);
            Assert.Equal("H1", read.OrderCode);
            Assert.Equal("李", read.SellerName);
        }

        [Fact]
        public void CancellingReleasesStockAndCompletingMarksItSold()
        {
            // Product at BookQuantity 5, diamond and stock item at status 2, and an enabled
            // purchase line on the order.
            var product = Seed.Insert(new ProductMainEntity { ProductId = Seed.Id(), BookQuantity = 5 });
            var diamond = Seed.Insert(new DiamondEntity { DiamondId = Seed.Id(), Status = 2 });
            var stock = Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = Seed.Id(), Barcode = "I1", StockType = 1, Status = 2 });
            OrderEntity order = Order(o => { });
            Line(order, l => { l.ChannelId = EnumChannel.InlayId; l.ProductId = product.ProductId; l.Quantity = 2; });
            Line(order, l => { l.ChannelId = EnumChannel.StoneId; l.ProductId = diamond.DiamondId; });
            Line(order, l => { l.ChannelId = EnumChannel.Inlay2Id; l.FactoryId = stock.FactoryId; l.Barcode = "I1"; });
            var purchase = Seed.Insert(new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderId = order.OrderId, EnabledMark = 1 });

            // Cancelling writes the state and caller onto the order and takes the inlay line's
            // quantity 2 back off BookQuantity (5 → 3). It also returns the diamond and stock item
            // to status 1, disables the purchase line and adds one CancelledState record.
            service.SaveState(new ReqClientOrderEntity { OrderId = order.OrderId, userId = "u7" }, new OrderEntity { EnabledMark = 0 }, "CancelledState", "CancelledState", "王");
            OrderEntity read = service.GetEntity(order.OrderId);
            Assert.Equal("CancelledState", read.OrderState);
            Assert.Equal("u7", read.ModifyUserId);
            Assert.Equal(3, Seed.Read<ProductMainEntity>(product.ProductId).BookQuantity);
            Assert.Equal(1, Seed.Read<DiamondEntity>(diamond.DiamondId).Status);
            Assert.Equal(1, Seed.Read<StockEntity>(stock.StockId).Status);
            Assert.Equal(0, Seed.Read<OrderPurchaseEntity>(purchase.OrderPurchaseId).EnabledMark);
            Assert.Equal("CancelledState", new OrderStateService().GetList(order.OrderId).Single().ActionType);

            // Completing moves the diamond and stock item to status 3 and adds a second state
            // record.
            service.SaveState(new ReqClientOrderEntity { OrderId = order.OrderId, userId = "u7" }, new OrderEntity(), "CompleteState", "CompleteState", "王");
            Assert.Equal(3, Seed.Read<DiamondEntity>(diamond.DiamondId).Status);
            Assert.Equal(3, Seed.Read<StockEntity>(stock.StockId).Status);
            Assert.Equal(2, new OrderStateService().GetList(order.OrderId).Count());
        }

        [Fact]
        public void PurchaseAssignmentListsOrdersFactoriesAndChannelTotals()
        {
            string region = Seed.Id();
            var factory = Seed.Factory("配货厂");
            string channel = Channel("镶嵌");
            OrderEntity order = Order(o => o.CustomerAId = region);
            // The region's order has a line at the named factory with quantity 2 and another at an
            // unnamed factory, already in purchase state 2.
            Line(order, l => { l.FactoryId = factory.FactoryId; l.ChannelId = channel; l.Quantity = 2; });
            Line(order, l => { l.FactoryId = Seed.Id(); l.ChannelId = channel; l.PurchaseState = 2; });
            // A second order of the region with CheckAState 1, which the assignment lists must not
            // offer.
            Order(o => { o.CustomerAId = region; o.CheckAState = 1; });
            var data = new WcfBaseEntity { manageId = region };

            // Only the checked order is offered, with a single factory and a single channel among
            // its choices.
            Assert.Equal(order.OrderId, service.GetCountAssign(data).Single().OrderId);
            Assert.Equal("配货厂", service.GetConditionAssignChooseFactory(data).Single().FactoryName);
            Assert.Equal("镶嵌", service.GetConditionAssignChooseChannel(data).Single().ChannelName);
            // Choosing by channel and the named factory narrows both the order list and the
            // factory list to this order.
            var choose = new ReqGetListAssignChooseEntity { manageId = region, ChannelId = channel, FactoryIds = new List<string> { factory.FactoryId } };
            Assert.Equal(order.OrderId, service.GetListAssignChoose(choose).Single().OrderId);
            Assert.Equal(order.OrderId, service.GetListAssignChooseFactory(choose).Single().OrderId);
            // Totals cover only the named factory's line: quantity 2, GoldWeight 2 × 2 = 4, and
            // GoldWeightB 4 × 2 = 8.
            Channels totals = service.GetListAssignChooseChannel(choose).Single();
            Assert.Equal(2, totals.SumQuantity);
            Assert.Equal(4, totals.SumGoldWeight);
            Assert.Equal(8, totals.SumGoldWeightB);
            // A factory with no lines gives an empty list.
            Assert.Empty(service.GetListAssignChoose(new ReqGetListAssignChooseEntity { manageId = region, FactoryIds = new List<string> { Seed.Id() } }));
        }

        [Fact]
        public void BagsAndPurchaseListsArePerCustomerFactoryAndUser()
        {
            string region = Seed.Id();
            var gold = Seed.Insert(new GoldTypeItemEntity { GoldTypeItemId = Seed.Id(), GoldTypeItemName = "PT950" });
            OrderEntity order = Order(o => o.CustomerAId = region);
            // The bag at f1 is PT950 with quantity 2, state 1 and retriever r1; the bag at f2 is
            // in state 2 with retriever r2.
            Seed.Insert(new OrderBagEntity { OrderBagId = Seed.Id(), OrderId = order.OrderId, FactoryId = "f1", GoldTypeItemId = gold.GoldTypeItemId, CounterName = "柜1", BagQuantity = 2, BagGoldWeight = 3.4m, PurchaseState = 1, DeleteMark = 0, RetrieveUserId = "r1" });
            Seed.Insert(new OrderBagEntity { OrderBagId = Seed.Id(), OrderId = order.OrderId, FactoryId = "f2", PurchaseState = 2, DeleteMark = 0, RetrieveUserId = "r2" });
            OrderEntryEntity line = Line(order, l => { });
            // A purchase line at f1 chosen by c1, which the purchase list looks up by chooser.
            Seed.Insert(new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderId = order.OrderId, OrderEntryId = line.OrderEntryId, CustomerAId = region, FactoryId = "f1", ChooseUserId = "c1" });

            // Flag 1 with no user gives one row, the PT950 bag with quantity 2. Flag 0 for r2
            // gives nothing while PurchaseState is unset.
            OrderBagGoods bag = service.GetListGoldTypeItem(new ReqGetListAssignChooseEntity { manageId = region }, 1).Single();
            Assert.Equal("PT950", bag.GoldTypeItemName);
            Assert.Equal(2, bag.SumQuantity);
            Assert.Empty(service.GetListGoldTypeItem(new ReqGetListAssignChooseEntity { manageId = region, userId = "r2" }, 0));
            // The request is round-tripped through DataContractSerializer before use, so
            // PurchaseState 2 must survive serialisation for r2's state-2 bag to be found.
            var wire = new DataContractSerializer(typeof(ReqGetListAssignChooseEntity));
            var message = new MemoryStream();
            wire.WriteObject(message, new ReqGetListAssignChooseEntity { manageId = region, userId = "r2", PurchaseState = 2 });
            message.Position = 0;
            Assert.Single(service.GetListGoldTypeItem((ReqGetListAssignChooseEntity)wire.ReadObject(message), 0));
            // Purchase lists filter by chooser: c1 at f1 gets its line, and c2 gets none.
            Assert.Single(service.GetListPurchase(new ReqGetPurchaseEntity { manageId = region, FactoryId = "f1", userId = "c1" }, 0));
            Assert.Empty(service.GetListPurchase(new ReqGetPurchaseEntity { manageId = region, userId = "c2" }, 0));
            Assert.Single(service.GetListRetrieveChoose(new ReqGetListAssignChooseEntity { manageId = region, FactoryIds = new List<string> { "f1" } }, 1));
            // The retrieve list by user finds r2's bag; by factory f1 with flag 1 it returns
            // nothing.
            Assert.Single(service.GetListRetrieve(new ReqGetPurchaseEntity { manageId = region, userId = "r2" }, 0));
            Assert.Empty(service.GetListRetrieve(new ReqGetPurchaseEntity { manageId = region, FactoryId = "f1" }, 1));
        }

        [Fact]
        public void ReportsCountOrdersPerCustomerChannelAndMaterial()
        {
            string region = Seed.Id();
            // A customer row supplies the name reported for the region.
            Seed.Insert(new CustomerEntity { CustomerId = region, FullName = "华南区" });
            var gold = Seed.Insert(new GoldTypeItemEntity { GoldTypeItemId = Seed.Id(), GoldTypeItemName = "K金" });
            string channel = Channel("戒托");
            foreach (int i in new[] { 1, 2 })
                Line(Order(o => o.CustomerAId = region), l => { l.ChannelId = channel; l.GoldTypeItemId = gold.GoldTypeItemId; });
            // A year-old order of the region, counted only when the report has no date range.
            Order(o => { o.CustomerAId = region; o.CreateDate = DateTime.Now.AddYears(-1); });
            var data = new ReqClientReportEntity { manageId = region, DateStart = DateTime.Today.ToString("yyyy-MM-dd"), DateEnd = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") };

            // Within today's range the region has the two orders with lines. Dropping the dates
            // adds the old order, giving 3; by channel and by gold type, both lines fall into one
            // row.
            ResRpOrderCountByDateEntity perCustomer = service.GetRpOrderCountByDate(data).Single();
            Assert.Equal("华南区", perCustomer.CustomerName);
            Assert.Equal(2, perCustomer.OrderNum);
            Assert.Equal(3, service.GetRpOrderCountByDate(new ReqClientReportEntity { manageId = region }).Single().OrderNum);
            Assert.Equal(2, service.GetRpOrderCountByChannel(data).Single().OrderNum);
            Assert.Equal("K金", service.GetRpOrderCountByGoldTypeItem(data).Single().GoldTypeItemName);
        }

        [Fact]
        public void StoneChannelLinesAreListedForACustomer()
        {
            string store = Seed.Id();
            OrderEntity order = Order(o => { o.CustomerCId = store; o.CustomerCName = "一店"; });
            OrderEntryEntity stone = Line(order, l => { l.ChannelId = EnumChannel.StoneId; l.Barcode = "D" + store.Substring(0, 8); });
            Line(order, l => l.ChannelId = EnumChannel.BookId);
            // The disabled and deleted orders each carry a stone line that should appear only
            // under its own state filter.
            OrderEntryEntity cancelled = Line(Order(o => { o.CustomerCId = store; o.EnabledMark = 0; }), l => l.ChannelId = EnumChannel.StoneId);
            OrderEntryEntity deleted = Line(Order(o => { o.CustomerCId = store; o.DeleteMark = 1; }), l => l.ChannelId = EnumChannel.StoneId);

            var pagination = new Pagination { page = 1, rows = 10, sidx = "CreateDate", sord = "desc" };
            // CancelledState lists only the disabled order's line, and DeletedState only the
            // deleted order's line.
            Assert.Equal(cancelled.OrderEntryId, entryService.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 3, SysMark = 1, manageId = store, OrderState = "CancelledState" }).Single().OrderEntryId);
            Assert.Equal(deleted.OrderEntryId, entryService.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 3, SysMark = 1, manageId = store, OrderState = "DeletedState" }).Single().OrderEntryId);
            // The default list leaves out the book line and carries the order's CustomerCName and
            // OrderCode onto the stone line.
            FlyOrderEntryEntity row = entryService.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 3, SysMark = 1, manageId = store, CreateDateStart = DateTime.Today.ToString("yyyy-MM-dd") }).Single();
            Assert.Equal(stone.OrderEntryId, row.OrderEntryId);
            Assert.Equal("一店", row.CustomerCName);
            Assert.Equal(order.OrderCode, row.OrderCode);
            // An end date of yesterday excludes everything created today.
            Assert.Empty(entryService.GetPageList(pagination, new ReqClientGetListOrderEntity { Layer = 3, SysMark = 1, manageId = store, CreateDateEnd = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") }));
        }

        [Fact]
        public void LinesAreReadPerOrderAndGroupedForAssignment()
        {
            var gold = Seed.Insert(new GoldTypeItemEntity { GoldTypeItemId = Seed.Id(), GoldTypeItemName = "18K" });
            string channel = Channel("现货");
            OrderEntity a = Order(o => { }), b = Order(o => { });
            // MarkNum is set in reverse, so the per-order list, expected as l2 then l1, shows it
            // sorts by MarkNum.
            OrderEntryEntity l1 = Line(a, l => { l.MarkNum = "2"; l.ChannelId = channel; l.GoldTypeItemId = gold.GoldTypeItemId; l.FactoryId = "f1"; });
            OrderEntryEntity l2 = Line(a, l => { l.MarkNum = "1"; l.ChannelId = channel; l.GoldTypeItemId = gold.GoldTypeItemId; l.FactoryId = "f2"; });
            // A deleted line, left out of every list below; GetList over both orders returns a's
            // two live lines and b's one.
            Line(a, l => l.DeleteMark = 1);
            Line(b, l => { l.ChannelId = channel; l.GoldTypeItemId = gold.GoldTypeItemId; });

            Assert.Equal(new[] { l2.OrderEntryId, l1.OrderEntryId }, entryService.GetList(a.OrderId).Select(l => l.OrderEntryId));
            Assert.Equal(3, entryService.GetList(new List<string> { a.OrderId, b.OrderId }).Count());
            // Channel plus factory list f1 narrows order a to l1.
            Assert.Equal(l1.OrderEntryId, entryService.GetList(new ReqAssignChooseEntity { OrderIds = new List<string> { a.OrderId }, ChannelId = channel, FactoryIds = new List<string> { "f1" } }).Single().OrderEntryId);
            // The three live lines of the two orders fold into two groups, each named with the
            // gold type, and the first group carries the channel name.
            var groups = entryService.GetListGroupBy(new List<string> { a.OrderId, b.OrderId }).ToList();
            Assert.Equal(2, groups.Count);
            Assert.All(groups, g => Assert.Equal("18K", g.GoldTypeItemName));
            Assert.Equal("现货", groups[0].ChannelName);
        }

        [Fact]
        public void PurchaseRowsNotYetBaggedAreTotalledAndListed()
        {
            string channel = Channel("订货");
            OrderEntity order = Order(o => { });
            OrderEntryEntity line = Line(order, l => { l.ChannelId = channel; l.GoldWeight = 1.5m; l.PurchaseState = 2; l.ProductName = "手镯"; });
            // Open row: factory f1, quantity 4, real quantity 2, purchase state 3, no bag; the
            // second f1 row sits in a bag and stays out of the totals.
            var open = Seed.Insert(new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderId = order.OrderId, OrderEntryId = line.OrderEntryId, FactoryId = "f1", Quantity = 4, RealQuantity = 2, PurchaseState = 3, DeleteMark = 0, EnabledMark = 1 });
            Seed.Insert(new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderId = order.OrderId, OrderEntryId = line.OrderEntryId, FactoryId = "f1", Quantity = 1, OrderBagId = "bag", DeleteMark = 0 });

            // The factory total is quantity 4 from the open row, and weight 1.5 × 4 = 6 from the
            // entry's GoldWeight times that quantity.
            PurchaseGoodsData total = entryService.GetListGroupBy(new List<string> { order.OrderId }, new ReqGetPurchaseEntity { FactoryId = "f1" }).Single();
            Assert.Equal(4, total.SumQuantity);
            Assert.Equal(6, total.SumGoldWeight);
            // The joined row for the order, factory and purchase state 3 carries the purchase id
            // together with the entry's product name.
            FlyOrderEntryEntity row = entryService.GetOrderEntryAndPurchase(new ReqGetPurchaseEntity { OrderId = order.OrderId, FactoryId = "f1", PurchaseState = 3 }).Single();
            Assert.Equal(open.OrderPurchaseId, row.OrderPurchaseId);
            Assert.Equal("手镯", row.ProductName);
            // The entry behind the purchase rows is found from the order id alone.
            Assert.Equal(line.OrderEntryId, entryService.GetOrderEntryOfPurchase(new ReqClientOrderEntity { OrderId = order.OrderId }).Single().OrderEntryId);
        }

        [Fact]
        public void SavingOneLineAndDeletingItFreesItsStock()
        {
            // Stock item S9 starts at status 2.
            var stock = Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = Seed.Id(), Barcode = "S9", StockType = 1, Status = 2 });
            var line = new OrderEntryEntity { OrderId = Seed.Id(), FactoryId = stock.FactoryId, Barcode = "S9", Quantity = 1, DeleteMark = 0 };
            // Saving with an empty key inserts the line and fills OrderEntryId.
            entryService.Save("", line);
            Assert.Equal("S9", entryService.GetEntity(line.OrderEntryId).Barcode);
            // Saving the line as deleted with its factory and barcode sets the matching stock item
            // back from status 2 to 1.
            entryService.Save(line.OrderEntryId, new OrderEntryEntity { DeleteMark = 1, FactoryId = stock.FactoryId, Barcode = "S9" });
            Assert.Equal(1, entryService.GetEntity(line.OrderEntryId).DeleteMark);
            Assert.Equal(1, Seed.Read<StockEntity>(stock.StockId).Status);
        }

        [Fact]
        public void TodaysEnterpriseTotalOfARegion()
        {
            string region = Seed.Id();
            // Two of today's lines in the region are priced 100 and 50, and a line on an order
            // created yesterday is priced 7, so the expected total is 150.
            Line(Order(o => o.CustomerAId = region), l => l.EnterprisePrice = 100m);
            Line(Order(o => o.CustomerAId = region), l => l.EnterprisePrice = 50m);
            Line(Order(o => { o.CustomerAId = region; o.CreateDate = DateTime.Today.AddDays(-1); }), l => l.EnterprisePrice = 7m);
            Assert.Equal(150m, entryService.GetToDaySumEnterprisePrice(region).Single().EnterprisePrice);
            // A region with no orders still yields one row, whose total is null.
            Assert.Null(entryService.GetToDaySumEnterprisePrice(Seed.Id()).Single().EnterprisePrice);
        }
    }
}
