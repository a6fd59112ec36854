/*
 * Tests StockService reads, pricing and writes against rows inserted directly with Seed. Each test
 * uses fresh factory ids so that its counts and orders only see its own rows. The Stock helper
 * builds an in-stock type-1 item with fixed defaults, and callers override single fields through a
 * callback applied before insert.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.Service.ProductManage;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class StockTests
    {
        /// <summary>
        /// xUnit creates a new test-class instance per test, so each test gets its own
        /// StockService.
        /// </summary>
        private readonly StockService service = new StockService();

        private static StockEntity Stock(string factoryId, string barcode, Action<StockEntity> set = null)
        {
            // The defaults are goods number G1, type 1, Status 1, price 100, and a fixed stone and
            // gold type; tests rely on these when they filter or count.
            var stock = new StockEntity { StockId = Seed.Id(), FactoryId = factoryId, Barcode = barcode, GoodsNo = "G1", StockType = 1, Status = 1, Price = 100m, MainStoneName = "钻石", GoldTypeName = "18K" };
            if (set != null)
                set(stock);
            return Seed.Insert(stock);
        }

        [Fact]
        public void SupplierListFiltersItsOwnStockOfOneType()
        {
            string factory = Seed.Id();
            StockEntity a = Stock(factory, "A1", s => s.Price = 50m), b = Stock(factory, "B1", s => s.GoldTypeName = "PT950");
            // A type-2 item and an item of another factory with the same barcode A1 must both stay
            // out of the type-1 list.
            Stock(factory, "R1", s => s.StockType = 2);
            Stock(Seed.Id(), "A1");
            var pagination = new Pagination { page = 1, rows = 10, sidx = "Barcode", sord = "asc" };
            // Only a and b, in ascending barcode order A1, B1, belong to this factory and type 1.
            Assert.Equal(new[] { a.StockId, b.StockId }, service.GetPageList(pagination, new ReqFactoryGetListStockEntity { manageId = factory, StockType = 1 }).Select(s => s.StockId));
            // "PT" matching b's "PT950" shows that the gold type is matched by part, not whole.
            Assert.Equal(b.StockId, service.GetPageList(pagination, new ReqFactoryGetListStockEntity { manageId = factory, StockType = 1, GoldTypeName = "PT" }).Single().StockId);
            // PriceEnd 60 keeps a at 50 and drops b at the default 100.
            Assert.Equal(a.StockId, service.GetPageList(pagination, new ReqFactoryGetListStockEntity { manageId = factory, StockType = 1, PriceEnd = 60 }).Single().StockId);
            // The search text "A" matches only A1; the other factory's A1 is excluded by manageId.
            Assert.Equal(a.StockId, service.GetPageList(pagination, new ReqFactoryGetListStockEntity { manageId = factory, StockType = 1, SearchString = "A" }).Single().StockId);
        }

        [Fact]
        public void ClientPricesAStyleWithDiscountAndThreeRates()
        {
            string factory = Seed.Id();
            string[] customers = { Seed.Id(), Seed.Id(), Seed.Id() };
            // Only the first customer gets a contact row with this factory, giving it a
            // StockDiscount of 0.5 and a RingDiscount of 0.8.
            new ObmeVex.Application.Service.CustomerManage.FactoryContactService().SaveForm("", new FactoryContactEntity { CustomerId = customers[0], FactoryId = factory, StockDiscount = 0.5m, RingDiscount = 0.8m });
            Stock(factory, "K1", s => { s.MainStoneWeight = 30m; s.Size = 12m; s.Price = 200m; });
            Stock(factory, "K2", s => { s.MainStoneWeight = 50m; s.Size = 12m; s.Price = 100m; });
            // Status 3 keeps K3 out of every client result below.
            Stock(factory, "K3", s => { s.Status = 3; });
            Stock(factory, "R1", s => { s.StockType = 2; s.Price = 100m; s.SubtotalsA = "A"; s.SubtotalsB = "X"; s.SizeStr = "X"; });
            Stock(factory, "R2", s => { s.StockType = 2; s.Price = 100m; s.SubtotalsA = "B"; s.SubtotalsB = "Y"; s.SizeStr = "Y"; });
            var rates = new[] { new CustomerRateEntity { CustomerId = customers[0], Stock = 2m, Ring = 3m }, new CustomerRateEntity { CustomerId = customers[1], Stock = 1.5m }, new CustomerRateEntity { CustomerId = customers[2] } };

            // The KT list is expected in the order K2, K1. K2's PriceA of 100 fits 100 × 0.5 × 2,
            // the first customer's stock discount and Stock rate, and its PriceB of 150 fits 100 ×
            // 1.5 for the second customer, who has no contact discount.
            var kt = service.GetPageList(new ReqClientGetListKTStockEntity { FactoryId = factory, GoodsNo = "G1", StockType = 1, customerRateList = rates, stringCustomerIds = customers }).ToList();
            Assert.Equal(new[] { "K2", "K1" }, kt.Select(s => s.Barcode));
            Assert.Equal(100m, kt[0].PriceA);
            Assert.Equal(150m, kt[0].PriceB);
            Assert.Equal(150m, kt[0].PriceC);
            // Filtering on MainStoneWeight 30 leaves only K1.
            Assert.Equal("K1", service.GetPageList(new ReqClientGetListKTStockEntity { FactoryId = factory, GoodsNo = "G1", StockType = 1, MainStoneWeight = 30, customerRateList = rates, stringCustomerIds = customers }).Single().Barcode);

            var rings = service.GetPageList(new ReqClientGetListStockEntity { FactoryId = factory, GoodsNo = "G1", StockType = 2, customerRateList = rates, stringCustomerIds = customers, SubtotalsSearch = new ReqClientSubtotalsSearch { SubtotalsA = "A" } }).ToList();
            Assert.Equal("R1", rings.Single().Barcode);
            // The ring's expected price uses the StockDiscount 0.5 and the Stock rate 2, not the
            // RingDiscount 0.8 or the Ring rate 3.
            Assert.Equal(100m * 0.5m * 2m, rings[0].PriceA);
        }

        [Fact]
        public void FilterOptionsAndSummariesComeFromInStockItems()
        {
            string factory = Seed.Id();
            Stock(factory, "F1", s => { s.MainStoneWeight = 30m; s.Size = 12m; s.SubtotalsA = "A"; s.SizeStr = "S1"; });
            Stock(factory, "F2", s => { s.MainStoneWeight = 30m; s.Size = 12m; s.SubtotalsA = "B"; s.SizeStr = "S2"; s.MainStoneName = "红宝石"; });
            Stock(factory, "F3", s => { s.MainStoneWeight = 50m; s.Size = 13m; s.GoldTypeName = "PT950"; });
            // F4 has Status 3 and a weight of 90 that no other item shares, so it shows whether
            // each grouping skips such items.
            Stock(factory, "F4", s => { s.Status = 3; s.MainStoneWeight = 90m; });

            var pairs = service.GetListKTGroupBy(new ReqClientGetListKTStockEntity { FactoryId = factory, GoodsNo = "G1", StockType = 1 }).ToList();
            // Weight 30 appears once although F1 and F2 share it, and F4's 90 is missing, so the
            // pairs are distinct and come from items not at Status 3.
            Assert.Equal(new[] { 30m, 50m }, pairs.Select(p => p.MainStoneWeight.Value));
            // F3 and F4 have no SubtotalsA, so nulls are filtered out before comparing.
            Assert.Equal(new[] { "A", "B" }, service.GetGroupSubtotalsA(new ReqClientGetStockSubtotals { FactoryId = factory, GoodsNo = "G1" }).Where(s => s.SubtotalsA != null).Select(s => s.SubtotalsA).OrderBy(x => x));
            DataTable stones = service.GetGroupMainStone(new StockEntity { FactoryId = factory });
            // Count 3 is F1, F3 and F4 with the default stone (F2 has another), so this grouping
            // also counts the Status-3 item; the count arrives as a long.
            Assert.Equal(3L, stones.Select("MainStoneName='钻石'")[0]["Nums"]);
            Assert.Equal(1L, service.GetGroupGoldType(new StockEntity { FactoryId = factory }).Select("GoldTypeName='PT950'")[0]["Nums"]);
        }

        [Fact]
        public void StockIsReadAndWrittenByKeyBarcodeAndInBatches()
        {
            string factory = Seed.Id();
            StockEntity a = Stock(factory, "W1"), b = Stock(factory, "W2", s => s.StockType = 2);
            // Both items are listed when no type is given; the third argument restricts the list
            // to type 2.
            Assert.Equal(2, service.GetList(factory).Count());
            Assert.Equal(b.StockId, service.GetList(factory, null, 2).Single().StockId);
            Assert.Equal(a.StockId, service.GetEntityByBarcode("W1", factory).StockId);
            // A barcode lookup is scoped by factory, so the same barcode under another factory
            // finds nothing.
            Assert.Null(service.GetEntityByBarcode("W1", Seed.Id()));

            var added = new StockEntity { StockId = Seed.Id(), FactoryId = factory, Barcode = "W3" };
            // One call applies an add, a modify and a delete, each keyed by its OperationType.
            service.SaveForm(null, new Dictionary<OperationType, List<StockEntity>> {
                { OperationType.StockAdd, new List<StockEntity> { added } },
                { OperationType.StockModify, new List<StockEntity> { new StockEntity { StockId = a.StockId, Remarks = "改" } } },
                { OperationType.StockDelete, new List<StockEntity> { b } } });
            Assert.Equal("改", service.GetEntity(a.StockId).Remarks);
            // The modify entity set only Remarks, and the barcode W1 is expected to survive it.
            Assert.Equal("W1", service.GetEntity(a.StockId).Barcode);
            Assert.Null(service.GetEntity(b.StockId));
            service.RemoveForm(added.StockId);
            Assert.Null(service.GetEntity(added.StockId));
        }

        [Fact]
        public void BulkActionsTouchOnlyTheListedOrTheSuppliersItems()
        {
            string factory = Seed.Id();
            StockEntity a = Stock(factory, "Q1"), b = Stock(factory, "Q2");
            StockEntity other = Stock(Seed.Id(), "Q3");
            // With StockIds given, only those items of the supplier change; b keeps Status 1.
            service.BatchUpdate(new ReqFactoryEditListStockEntity { manageId = factory, StockIds = new List<string> { a.StockId }, Status = 3, Remarks = "售出" });
            Assert.Equal(3, service.GetEntity(a.StockId).Status);
            Assert.Equal("售出", service.GetEntity(a.StockId).Remarks);
            Assert.Equal(1, service.GetEntity(b.StockId).Status);
            // Without StockIds, the DeleteMark applies to every item of the supplier, and items of
            // another factory are left alone.
            service.BatchUpdate(new ReqFactoryEditListStockEntity { manageId = factory, DeleteMark = 1 });
            Assert.Empty(service.GetList(factory));
            Assert.NotNull(service.GetEntity(other.StockId));
        }
    }
}
