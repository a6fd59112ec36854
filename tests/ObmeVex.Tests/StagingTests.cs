/*
 * Tests the staging services that receive supplier uploads and reconcile them into the live
 * diamond, product and stock tables, plus the product view counter kept in the LogDb database. The
 * reconciliation tests upload twice and compare live rows, all sorted by certificate or barcode,
 * to show which rows are updated in place, added, dropped or kept. They finish with an upload that
 * throws, to show that a failed upload leaves the live rows as they were.
 */
using ObmeVex.Application.Entity.LogData;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.Service.LogData;
using ObmeVex.Application.Service.ProductManage;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Data.Repository;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class StagingTests
    {
        private static List<DiamondEntity> Diamonds(string factoryId)
        {
            // Reads every live diamond and filters by factory in memory, sorted by certificate so
            // positional asserts are stable.
            return new DiamondService().GetList(null).Where(d => d.FactoryId == factoryId).OrderBy(d => d.Certificate).ToList();
        }
        private static List<StockEntity> Stocks(string factoryId)
        {
            return new RepositoryFactory<StockEntity>().BaseRepository().IQueryable(s => s.FactoryId == factoryId).OrderBy(s => s.Barcode).ToList();
        }

        [Fact]
        public void StagingRowsAreReadAndWritten()
        {
            var diamonds = new TemDiamondService();
            var row = new TemDiamondEntity { FactoryId = Seed.Id(), Certificate = "T1" };
            // An empty key means create; the test then uses row.TemDiamondId, so SaveForm must set
            // the new key on the passed object.
            diamonds.SaveForm("", row);
            // Updating with an entity that only sets Price must leave Certificate as "T1", as the
            // next assert expects.
            diamonds.SaveForm(row.TemDiamondId, new TemDiamondEntity { Price = 5m });
            Assert.Equal("T1", diamonds.GetEntity(row.TemDiamondId).Certificate);
            Assert.Contains(diamonds.GetList(null), d => d.TemDiamondId == row.TemDiamondId);
            // One row per page is enough: the row just saved guarantees the page is not empty.
            Assert.NotEmpty(diamonds.GetPageList(new Pagination { page = 1, rows = 1 }, null));
            diamonds.RemoveForm(row.TemDiamondId);
            // Null here means the staging row is removed outright, not soft-deleted.
            Assert.Null(diamonds.GetEntity(row.TemDiamondId));

            var mains = new TemProductMainService();
            var main = new TemProductMainEntity { GoodsNo = "G1", StockQuantity = 1 };
            mains.SaveForm("", main);
            // A partial update: only StockQuantity is set, and it is expected to replace the
            // stored 1 with 2.
            mains.SaveForm(main.TemProductMainId, new TemProductMainEntity { StockQuantity = 2 });
            Assert.Equal(2, mains.GetEntity(main.TemProductMainId).StockQuantity);
            mains.RemoveForm(main.TemProductMainId);
            Assert.DoesNotContain(mains.GetList(null), m => m.TemProductMainId == main.TemProductMainId);

            var stocks = new TemProductStockService();
            var stock = new TemProductStockEntity { Barcode = "B1" };
            stocks.SaveForm("", stock);
            stocks.SaveForm(stock.TemProductStockId, new TemProductStockEntity { Price = 9m });
            Assert.Equal("B1", stocks.GetEntity(stock.TemProductStockId).Barcode);
            stocks.RemoveForm(stock.TemProductStockId);
            Assert.Null(stocks.GetEntity(stock.TemProductStockId));
        }

        [Fact]
        public void AFullDiamondUploadIsReconciledIntoTheLiveTable()
        {
            string factory = Seed.Id();
            var service = new TemDiamondService();
            // The first upload of A, B and C creates three live rows with Status 1 and carries
            // CreateUserName from the request.
            service.Save(new ReqFactoryDiamondEntity { manageId = factory, userId = "u1", CreateUserName = "上传员", Diamond = new List<TemDiamondEntity> { new TemDiamondEntity { Certificate = "A", Price = 100m }, new TemDiamondEntity { Certificate = "B", Price = 200m }, new TemDiamondEntity { Certificate = "C", Price = 300m } } });
            List<DiamondEntity> live = Diamonds(factory);
            Assert.Equal(new[] { "A", "B", "C" }, live.Select(d => d.Certificate));
            Assert.All(live, d => Assert.Equal(1, d.Status));
            Assert.Equal("上传员", live[0].CreateUserName);
            // Moving B to Status 2 marks it as edited by the supplier before the second upload.
            new DiamondService().BatchUpdate(new ReqFactoryEditListDiamondEntity { manageId = factory, DiamondIds = new List<string> { live[1].DiamondId }, Status = 2 });
            string keptId = live[0].DiamondId;

            // The second upload lists only A, with a new price, and D. The expected result is A,
            // B, D: A is updated in place, keeping its id and taking price 150; D is added; C,
            // still at Status 1 and absent from the upload, is dropped; B, absent too but at
            // Status 2, survives.
            service.Save(new ReqFactoryDiamondEntity { manageId = factory, userId = "u1", Diamond = new List<TemDiamondEntity> { new TemDiamondEntity { Certificate = "A", Price = 150m }, new TemDiamondEntity { Certificate = "D", Price = 400m } } });
            live = Diamonds(factory);
            Assert.Equal(new[] { "A", "B", "D" }, live.Select(d => d.Certificate));
            Assert.Equal(150m, live[0].Price);
            Assert.Equal(keptId, live[0].DiamondId);
            Assert.Equal(2, live[1].Status);

            string other = Seed.Id();
            // Two live diamonds with no certificate give the second factory a known count before
            // the failing upload.
            new DiamondService().Save(new List<DiamondEntity> { new DiamondEntity { DiamondId = Seed.Id(), FactoryId = other, Status = 1 }, new DiamondEntity { DiamondId = Seed.Id(), FactoryId = other, Status = 1 } });
            // A certificate of 80 'x' characters makes Save throw, and the count of 2 below shows
            // the failed upload left the factory's live rows untouched.
            Assert.ThrowsAny<Exception>(() => service.Save(new ReqFactoryDiamondEntity { manageId = other, userId = "u1", Diamond = new List<TemDiamondEntity> { new TemDiamondEntity { Certificate = new string('x', 80) } } }));
            Assert.Equal(2, Diamonds(other).Count);
        }

        [Fact]
        public void AnExcelQuantityImportIsCopiedPerGoodsNumber()
        {
            string factory = Seed.Id();
            var a = Seed.Insert(new ProductMainEntity { ProductId = Seed.Id(), FactoryId = factory, GoodsNo = "K1", StockQuantity = 0 });
            var b = Seed.Insert(new ProductMainEntity { ProductId = Seed.Id(), FactoryId = factory, GoodsNo = "K2", StockQuantity = 5 });
            // Same goods number K1 but a different factory: it must not be touched by the import.
            var elsewhere = Seed.Insert(new ProductMainEntity { ProductId = Seed.Id(), FactoryId = Seed.Id(), GoodsNo = "K1", StockQuantity = 0 });
            // Only K1 of this factory is listed, so the import writes 7 to product a and the
            // request's userId into its ModifyUserId; b keeps 5 and the other factory's K1 keeps
            // 0.
            new TemProductMainService().Save(new ReqFactoryEditProductStockEntity { manageId = factory, userId = "u2", TemProductMainList = new List<TemProductMainEntity> { new TemProductMainEntity { TemProductMainId = Seed.Id(), FactoryId = factory, GoodsNo = "K1", StockQuantity = 7 } } });
            Assert.Equal(7, Seed.Read<ProductMainEntity>(a.ProductId).StockQuantity);
            Assert.Equal("u2", Seed.Read<ProductMainEntity>(a.ProductId).ModifyUserId);
            Assert.Equal(5, Seed.Read<ProductMainEntity>(b.ProductId).StockQuantity);
            Assert.Equal(0, Seed.Read<ProductMainEntity>(elsewhere.ProductId).StockQuantity);
        }

        [Fact]
        public void AStockUploadIsReconciledPerTypeAndTheStagingIsCleared()
        {
            string factory = Seed.Id();
            var service = new TemProductStockService();
            service.Save(new ReqFactoryStockEntity { manageId = factory, userId = "u3", StockType = 1, Stock = new List<TemProductStockEntity> { new TemProductStockEntity { Barcode = "S1", Price = 10m }, new TemProductStockEntity { Barcode = "S2", Price = 20m } } });
            // The second upload is of type 2; R1 is added and S1 and S2 of type 1 remain, so
            // reconciliation only compares rows of the uploaded type.
            service.Save(new ReqFactoryStockEntity { manageId = factory, userId = "u3", StockType = 2, Stock = new List<TemProductStockEntity> { new TemProductStockEntity { Barcode = "R1" } } });
            List<StockEntity> live = Stocks(factory);
            Assert.Equal(new[] { "R1", "S1", "S2" }, live.Select(s => s.Barcode));
            Assert.All(live, s => Assert.Equal(1, s.Status));
            // After a successful save no staging rows are left for this factory.
            Assert.DoesNotContain(service.GetList(null), s => s.FactoryId == factory);
            // S2 is moved to Status 2 directly in the table, standing in for a supplier edit.
            new RepositoryFactory().BaseRepository().ExecuteBySql("update Product_Stock set Status=2 where Barcode='S2' and FactoryId='" + factory + "'");

            // The type-1 upload of S1 at price 11 and S3 yields R1, S1, S2, S3 in barcode order:
            // S1's price is updated, S3 is added, R1 is another type and S2 is kept because its
            // Status is 2.
            service.Save(new ReqFactoryStockEntity { manageId = factory, userId = "u3", StockType = 1, Stock = new List<TemProductStockEntity> { new TemProductStockEntity { Barcode = "S1", Price = 11m }, new TemProductStockEntity { Barcode = "S3" } } });
            live = Stocks(factory);
            Assert.Equal(new[] { "R1", "S1", "S2", "S3" }, live.Select(s => s.Barcode));
            Assert.Equal(11m, live[1].Price);
            Assert.Equal(2, live[2].Status);

            // One valid barcode S4 with one 80-character barcode makes the whole save throw; the
            // count staying 4 shows that S4 was not inserted either.
            Assert.ThrowsAny<Exception>(() => service.Save(new ReqFactoryStockEntity { manageId = factory, userId = "u3", StockType = 1, Stock = new List<TemProductStockEntity> { new TemProductStockEntity { Barcode = "S4" }, new TemProductStockEntity { Barcode = new string('x', 80) } } }));
            Assert.Equal(4, Stocks(factory).Count);
        }

        [Fact]
        public void TheSystemImportReconcilesItsFixedSupplier()
        {
            const string supplier = "fe1675cd-7e73-4f57-8630-ce3dea5aa830";
            // A short random barcode suffix keeps the row unique across runs against the same
            // supplier id.
            string barcode = "SYS" + Seed.Id().Substring(0, 8);
            // SaveForm with a list, not a request, goes straight to reconciliation for the fixed
            // supplier id.
            new TemProductStockService().SaveForm(new List<TemProductStockEntity> { new TemProductStockEntity { TemProductStockId = Seed.Id(), FactoryId = supplier, StockType = 1, Status = 1, Barcode = barcode } });
            StockEntity stock = Stocks(supplier).Single(s => s.Barcode == barcode);
            // The live row is expected to carry this fixed creator name rather than any user's.
            Assert.Equal("系统自动更新2", stock.CreateUserName);
        }

        [Fact]
        public void ViewCountsAreCountedReadPurgedAndReported()
        {
            var service = new AccessProductCountService();
            string region = Seed.Id(), product = Seed.Id(), other = Seed.Id();
            // Two views of the same product in one region are counted on one row, Num 2; the other
            // product gets its own row with Num 1.
            service.SaveAccessProductCount(region, "c1", new ReqClientGetProductListEntity { ProductId = product });
            service.SaveAccessProductCount(region, "c1", new ReqClientGetProductListEntity { ProductId = product });
            service.SaveAccessProductCount(region, "c1", new ReqClientGetProductListEntity { ProductId = other });
            string lone = Seed.Id();
            // An empty region still creates a counter row with Num 1, read back from LogDb by
            // product id.
            service.SaveAccessProductCount("", "c1", new ReqClientGetProductListEntity { ProductId = lone });
            Assert.Equal(1, new RepositoryFactory<AccessProductCountEntity>().BaseRepository("LogDb").FindEntity(c => c.ProductId == lone).Num);
            // The filter is a JSON string on CustomerAId; sorting by Num desc puts the
            // twice-viewed product first.
            AccessProductCountEntity counter = service.GetPageList(new Pagination { page = 1, rows = 10, sidx = "Num", sord = "desc" }, "{\"CustomerAId\":\"" + region + "\"}").First();
            Assert.Equal(product, counter.ProductId);
            Assert.Equal(2, counter.Num);
            // The counter id is not a string, so it is converted before the lookup.
            Assert.Equal(product, service.GetEntity(counter.AccessProductCountId.ToString()).ProductId);
            Assert.Equal(region, service.GetEntityByManageId(region, 0).CustomerAId);
            Assert.Equal(new[] { product }, service.GetRpAccessProductCount(new ReqClientReportEntity { manageId = region, Top = 1 }).Select(c => c.ProductId));

            // Backdating only the other product's row makes it the one the purge below removes.
            new RepositoryFactory().BaseRepository("LogDb").ExecuteBySql("update evrador_AccessProductCount set CreateDate='2000-01-01' where ProductId='" + other + "'");
            service.RemoveAccessProductCount(0, "3");
            // Of the two products in the region, only the twice-viewed one remains in the report.
            Assert.Single(service.GetRpAccessProductCount(new ReqClientReportEntity { manageId = region, Top = 10 }));
        }
    }
}
