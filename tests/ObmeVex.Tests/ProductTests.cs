/*
 * Integration tests for ProductMainService against a live repository. Each test creates its own
 * factory id, seeds product, stock, channel, gold-type and tag rows, then checks what the
 * service's queries return. Product builds a normal product row that each test overrides field by
 * field. Sql runs raw statements for tables that have no seeding entity. Client grants one channel
 * and a set of gold types to both a new brand and a new customer, and returns the request that the
 * client catalogue queries take. Rows from other tests stay in the store, so assertions are scoped
 * by factory, goods number or product id.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.Service.ProductManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    /// <summary>
    /// Shares one ProductMainService across all facts; each fact isolates its data behind a fresh
    /// factory id rather than clearing tables.
    /// </summary>
    public class ProductTests
    {
        private readonly ProductMainService service = new ProductMainService();

        /// <summary>
        /// Defaults describe a visible product: book channel, not deleted, enabled, created now, no
        /// stock or booked quantity, marked main. The optional callback runs before the insert, so
        /// overrides are stored, and the returned entity carries the final values.
        /// </summary>
        private static ProductMainEntity Product(string factoryId, string goodsNo, Action<ProductMainEntity> set = null)
        {
            var product = new ProductMainEntity { ProductId = Seed.Id(), FactoryId = factoryId, GoodsNo = goodsNo, Title = "款" + goodsNo, ChannelId = EnumChannel.BookId, DeleteMark = 0, EnabledMark = 1, CreateDate = DateTime.Now, StockQuantity = 0, BookQuantity = 0, MainMark = 1 };
            if (set != null)
                set(product);
            return Seed.Insert(product);
        }
        private static void Sql(string sql, params object[] values)
        {
            var parameters = values.Select((v, i) => DbParameters.CreateDbParameter("@p" + i, v)).ToArray();
            new RepositoryFactory().BaseRepository().ExecuteBySql(sql, parameters);
        }

        /// <summary>
        /// 品牌与客户都向该工厂取了渠道与成色
        /// </summary>
        private static ReqClientGetProductListEntity Client(string factoryId, string channelId, params string[] goldTypeItemIds)
        {
            // The brand and the customer are separate new ids. Every grant below is written once
            // for each, so a product counts as taken only when both sides have it.
            string brand = Seed.Id(), customer = Seed.Id();
            Seed.Insert(new BrandFactoryProductChannelEntity { BrandFactoryProductChannelId = Seed.Id(), BrandId = brand, FactoryId = factoryId, ChannelId = channelId });
            Seed.Insert(new FactoryProductChannelEntity { FactoryProductChannelId = Seed.Id(), CustomerId = customer, FactoryId = factoryId, ChannelId = channelId });
            foreach (string gold in goldTypeItemIds)
            {
                Seed.Insert(new BrandFactoryProductGoldTypeItemEntity { BrandFactoryProductGoldTypeItemId = Seed.Id(), BrandId = brand, FactoryId = factoryId, GoldTypeItemId = gold });
                Seed.Insert(new FactoryProductGoldTypeItemEntity { FactoryProductGoldTypeItemId = Seed.Id(), CustomerId = customer, FactoryId = factoryId, GoldTypeItemId = gold });
            }
            // ManageIdA carries the customer id; the catalogue tests later read it back as the
            // customer for factory contact rows.
            return new ReqClientGetProductListEntity { BrandId = brand, ManageIdA = customer, ChannelId = channelId };
        }

        /// <summary>
        /// A1 is new and in category c1; B1 is in the inlay channel and has a tag; C1 is marked
        /// deleted.
        /// </summary>
        [Fact]
        public void AFactorysProductsArePagedAndFiltered()
        {
            string factory = Seed.Id();
            ProductMainEntity a = Product(factory, "A1", p => { p.NewMark = 1; p.CategoryId = "c1"; });
            ProductMainEntity b = Product(factory, "B1", p => p.ChannelId = EnumChannel.InlayId);
            Product(factory, "C1", p => p.DeleteMark = 1);
            // The tag item id is derived from B1's product id so it cannot match tags seeded by
            // other tests.
            Seed.Insert(new TagItemEntity { TagItemId = "pt-" + b.ProductId, TagItemName = "热" });
            Seed.Insert(new TagAlbumsEntity { TagAlbumsId = Seed.Id(), ProductId = b.ProductId, TagItemId = "pt-" + b.ProductId });
            var pagination = new Pagination { page = 1, rows = 10, sidx = "GoodsNo", sord = "asc" };

            // With only the factory set, both live products come back in GoodsNo order whatever
            // their channel, and the deleted C1 does not. The final argument is passed as 0
            // throughout.
            Assert.Equal(new[] { a.ProductId, b.ProductId }, service.GetPageList(pagination, new ReqFactoryGetProductListEntity { manageId = factory }, 0).Select(p => p.ProductId));
            // The new flag and the category list together narrow the page to A1.
            Assert.Equal(a.ProductId, service.GetPageList(pagination, new ReqFactoryGetProductListEntity { manageId = factory, newMark = 1, categoryId = new List<string> { "c1" } }, 0).Single().ProductId);
            // Filtering by a tag item id keeps only products linked to it through TagAlbums.
            Assert.Equal(b.ProductId, service.GetPageList(pagination, new ReqFactoryGetProductListEntity { manageId = factory, tagAlbums = new List<tagAlbums> { new tagAlbums { tagItemId = "pt-" + b.ProductId } } }, 0).Single().ProductId);
            // The search text and the inlay channel each match only B1.
            Assert.Equal(b.ProductId, service.GetPageList(pagination, new ReqFactoryGetProductListEntity { manageId = factory, searchString = "B1", channelId = EnumChannel.InlayId }, 0).Single().ProductId);
        }

        [Fact]
        public void ProductsAreLookedUpByIdsConditionKeyAndGoodsNumber()
        {
            string factory = Seed.Id();
            // L2 is marked deleted and has gold type g2; these lookups are expected to return it
            // anyway.
            ProductMainEntity a = Product(factory, "L1", p => p.GoldTypeItemId = "g1"), b = Product(factory, "L2", p => { p.GoldTypeItemId = "g2"; p.DeleteMark = 1; });
            // GetList takes ids already quoted and comma separated, in the form of an SQL IN list,
            // and counts the deleted L2 as well.
            Assert.Equal(2, service.GetList("'" + a.ProductId + "','" + b.ProductId + "'").Count());
            // Channel and gold filters also take quoted lists; null means no filter on that field.
            // Both products share the default book channel, so the count is 2.
            Assert.Equal(2, service.GetListByCondition(factory, "'" + EnumChannel.BookId + "'", null).Count());
            Assert.Equal(b.ProductId, service.GetListByCondition(factory, null, "'g2'").Single().ProductId);
            Assert.Equal("L1", service.GetEntity(a.ProductId).GoodsNo);
            Assert.Equal(a.ProductId, service.GetEntityByGoodsNo("L1", factory).ProductId);
            // Goods-number lookup is scoped by factory: the same number under a fresh factory id
            // gives null.
            Assert.Null(service.GetEntityByGoodsNo("L1", Seed.Id()));
        }

        [Fact]
        public void ScannedBarcodesAreCheckedWithStockCounts()
        {
            // The goods number takes eight characters of a new id instead of a fixed literal.
            string factory = Seed.Id(), goods = "S" + Seed.Id().Substring(0, 8);
            ProductMainEntity product = Product(factory, goods, p => p.ChannelId = EnumChannel.Inlay2Id);
            Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = factory, GoodsNo = goods, Barcode = "x1", Status = 1 });
            Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = factory, GoodsNo = goods, Barcode = "x2", Status = 1 });
            // Total is the number of stock rows for that goods number in the factory: two rows
            // with status 1 give 2.
            ProductAndBarcode row = service.GetCheckBarcodes(new[] { goods }, factory).Single();
            Assert.Equal(product.ProductId, row.ProductId);
            Assert.Equal(2, row.Total);
        }

        [Fact]
        public void NewProductsAreCountedPerDay()
        {
            string factory = Seed.Id();
            Product(factory, "D1");
            Product(factory, "D2");
            // D3 was created three days ago, before the requested range, so it is not counted.
            Product(factory, "D3", p => p.CreateDate = DateTime.Today.AddDays(-3));
            // The range runs from today to tomorrow as yyyy-MM-dd strings, so only today's
            // products fall inside it and one day row is expected.
            var day = service.GetCountProduct(new ReqFactoryCountEntity { manageId = factory, DateStart = DateTime.Today.ToString("yyyy-MM-dd"), DateEnd = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") }).Single();
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), day.Date);
            Assert.Equal(2, day.AddNum);
        }

        [Fact]
        public void LowStockIsListedAndSummed()
        {
            string factory = Seed.Id();
            var gold = Seed.Insert(new GoldTypeItemEntity { GoldTypeItemId = Seed.Id(), GoldTypeItemName = "足金" });
            var category = Seed.Insert(new CategoryEntity { CategoryId = Seed.Id(), CategoryName = "手镯" });
            // Every warning product shares the same gold type, category, internal number, weights
            // and image, so only the warning quantity and stock decide which rows appear.
            Action<ProductMainEntity> common = p => { p.ChannelId = EnumChannel.Inlay2Id; p.GoldTypeItemId = gold.GoldTypeItemId; p.CategoryId = category.CategoryId; p.InternalNo = "N1"; p.GoldWeight = 2m; p.GoldWeightB = 3m; p.ImgUrl = "a.jpg"; };
            // W1 warns at 3 with one stock row below, so it is short by 2.
            ProductMainEntity low = Product(factory, "W1", p => { common(p); p.WarningQuantity = 3; });
            // W2 warns at 1 and has one stock row, a shortfall of 0; it is not expected in the
            // list.
            Product(factory, "W2", p => { common(p); p.WarningQuantity = 1; });
            // W3 warns at 5 with no stock but has a purchase entry (inserted below), and is
            // expected to be left out.
            ProductMainEntity bought = Product(factory, "W3", p => { common(p); p.WarningQuantity = 5; });
            Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = factory, GoodsNo = "W1", Status = 1 });
            Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = factory, GoodsNo = "W2", Status = 1 });
            Sql("insert into Factory_OrderPurchaseEntry(OrderPurchaseEntryId, ProductId, DeleteMark, EnabledMark) values (@p0, @p1, 0, 1)", Seed.Id(), bought.ProductId);
            var data = new ReqFactoryGetWarningStock { manageId = factory, ChannelId = EnumChannel.Inlay2Id };

            var pagination = new Pagination { page = 1, rows = 10, sidx = "GoodsNo", sord = "asc" };
            ResFactoryGetListWarningStock row = service.GetListWarningStock(pagination, data).Single();
            Assert.Equal(low.ProductId, row.ProductId);
            // DifferQuantity is the warning quantity less the stock count: 3 - 1 = 2.
            Assert.Equal(2, row.DifferQuantity);
            Assert.Equal("http://localhost/oss/a.jpg", row.ImgUrl);
            // Gold weight is shown as GoldWeight-GoldWeightB with four decimal places.
            Assert.Equal("2.0000-3.0000", row.GoldWeight);
            // A null pagination is accepted and still yields the single row.
            Assert.Single(service.GetListWarningStock(null, data));
            ResFactoryGetSumWarningStock sum = service.GetSumWarningStock(data).Single();
            Assert.Equal(1, sum.GoodsNoNum);
            Assert.Equal(2, sum.DifferQuantity);
            // The summed range is the row's weights 2 and 3 multiplied by its shortfall of 2.
            Assert.Equal("4.0000-6.0000", sum.GoldWeight);
        }

        [Fact]
        public void ProductsAreSavedWithTheirImageAndTagAlbums()
        {
            string factory = Seed.Id();
            // No channel or enabled mark is set here; SaveForm is given the entity as it is.
            var product = new ProductMainEntity { ProductId = Seed.Id(), FactoryId = factory, GoodsNo = "P1", Title = "吊坠", DeleteMark = 0 };
            var image = new ImageAlbumsEntity { ImageAlbumsId = Seed.Id(), ProductId = product.ProductId, OriginalPath = "1.jpg" };
            var tag = new TagAlbumsEntity { TagAlbumsId = Seed.Id(), ProductId = product.ProductId, TagItemId = "t1" };
            // An empty key value makes this call an insert. Images are grouped by operation type;
            // tags by operation type inside one dictionary per list entry.
            service.SaveForm("", null, new List<ProductMainEntity> { product },
                new Dictionary<OperationType, List<ImageAlbumsEntity>> { { OperationType.Insert, new List<ImageAlbumsEntity> { image } } },
                new List<Dictionary<OperationType, List<TagAlbumsEntity>>> { new Dictionary<OperationType, List<TagAlbumsEntity>> { { OperationType.Insert, new List<TagAlbumsEntity> { tag } } } });
            Assert.Equal("吊坠", service.GetEntity(product.ProductId).Title);
            Assert.Equal("1.jpg", Seed.Read<ImageAlbumsEntity>(image.ImageAlbumsId).OriginalPath);
            Assert.NotNull(Seed.Read<TagAlbumsEntity>(tag.TagAlbumsId));

            // With the product id as key value, the call updates instead. The replacement entity
            // sets only Title, so the check that GoodsNo stays P1 shows that unset fields are not
            // overwritten.
            service.SaveForm(product.ProductId, null, new List<ProductMainEntity> { new ProductMainEntity { ProductId = product.ProductId, Title = "新吊坠" } },
                new Dictionary<OperationType, List<ImageAlbumsEntity>> { { OperationType.Update, new List<ImageAlbumsEntity> { new ImageAlbumsEntity { ImageAlbumsId = image.ImageAlbumsId, OriginalPath = "2.jpg" } } } },
                new List<Dictionary<OperationType, List<TagAlbumsEntity>>> { new Dictionary<OperationType, List<TagAlbumsEntity>> { { OperationType.Delete, new List<TagAlbumsEntity> { tag } } } });
            Assert.Equal("新吊坠", service.GetEntity(product.ProductId).Title);
            Assert.Equal("P1", service.GetEntity(product.ProductId).GoodsNo);
            Assert.Equal("2.jpg", Seed.Read<ImageAlbumsEntity>(image.ImageAlbumsId).OriginalPath);
            Assert.Null(Seed.Read<TagAlbumsEntity>(tag.TagAlbumsId));
        }

        [Fact]
        public void ProductStateIsChangedInBatchTakenOffShelfAndDeleted()
        {
            // Sets the current operator; the off-shelf step below is expected to record UserId op1
            // as ModifyUserId.
            OperatorProvider.Provider.AddCurrent(new Operator { UserId = "op1", UserName = "上架员" });
            string factory = Seed.Id();
            ProductMainEntity a = Product(factory, "X1"), b = Product(factory, "X2");
            // Each entity in the batch sets only the fields it changes; B keeps its goods number
            // although only FineMark is sent.
            service.BatchProduct(new List<ProductMainEntity> { new ProductMainEntity { ProductId = a.ProductId, Title = "改名" }, new ProductMainEntity { ProductId = b.ProductId, FineMark = 1 } });
            Assert.Equal("改名", service.GetEntity(a.ProductId).Title);
            Assert.Equal("X2", service.GetEntity(b.ProductId).GoodsNo);
            // Taking a product off the shelf keeps the row, marks it deleted and disabled, and
            // stamps the operator and a delete date.
            service.OffShelfProduct(a.ProductId);
            ProductMainEntity off = service.GetEntity(a.ProductId);
            Assert.Equal(1, off.DeleteMark);
            Assert.Equal(0, off.EnabledMark);
            Assert.Equal("op1", off.ModifyUserId);
            Assert.NotNull(off.DeleteDate);
            // RemoveForm deletes the row outright, so GetEntity returns null.
            service.RemoveForm(b.ProductId);
            Assert.Null(service.GetEntity(b.ProductId));
        }

        [Fact]
        public void TheClientCatalogueShowsWhatBrandAndCustomerBothTake()
        {
            // The factory's ShortName is what later comes back as FullName in the factory filter
            // row.
            var factory = Seed.Insert(new ObmeVex.Application.Entity.FactoryManage.ManufacturersEntity { FactoryId = Seed.Id(), ShortName = "目录厂" });
            var gold = Seed.Insert(new GoldTypeItemEntity { GoldTypeItemId = Seed.Id(), GoldTypeItemName = "玫瑰金", SortCode = 1 });
            var category = Seed.Insert(new CategoryEntity { CategoryId = Seed.Id(), CategoryName = "项链" });
            ReqClientGetProductListEntity data = Client(factory.FactoryId, EnumChannel.BookId, gold.GoldTypeItemId);
            // The contact row's SortCode of 4 is expected on the factory filter row.
            Seed.Insert(new FactoryContactEntity { FactoryContactId = Seed.Id(), CustomerId = data.ManageIdA, FactoryId = factory.FactoryId, SortCode = 4 });
            ProductMainEntity shown = Product(factory.FactoryId, "M1", p => { p.GoldTypeItemId = gold.GoldTypeItemId; p.CategoryId = category.CategoryId; });
            // M2's gold type was never granted, so it drops out of the common data.
            Product(factory.FactoryId, "M2", p => p.GoldTypeItemId = Seed.Id());
            var tag = Seed.Insert(new TagEntity { TagId = Seed.Id(), TagName = "风格", SortCode = 1 });
            var tagItem = Seed.Insert(new TagItemEntity { TagItemId = Seed.Id(), TagId = tag.TagId, TagItemName = "简约", SortCode = 1 });
            Seed.Insert(new TagAlbumsEntity { TagAlbumsId = Seed.Id(), ProductId = shown.ProductId, TagItemId = tagItem.TagItemId });

            // GetCommonData gives the products both brand and customer may see; each filter query
            // below takes that list and returns the factory, gold, category and tag values it
            // contains.
            List<TempProduct> common = service.GetCommonData(data).ToList();
            Assert.Equal(shown.ProductId, common.Single().ProductId);
            FactoryContactEntity factoryRow = service.GetConditionFactoryByClient(data, common).Single();
            Assert.Equal("目录厂", factoryRow.FullName);
            Assert.Equal(4, factoryRow.SortCode);
            Assert.Equal("玫瑰金", service.GetConditionGoldTypeItemByClient(data, common).Single().GoldTypeItemName);
            Assert.Equal("项链", service.GetConditionCategoryByClient(data, common).Single().CategoryName);
            // A tag row joins the tag item name with its parent tag's name.
            FlyFactoryProductTagEntity tagRow = service.GetConditionTagItemByClient(data, common).Single();
            Assert.Equal("简约", tagRow.TagItemName);
            Assert.Equal("风格", tagRow.TagName);
        }

        [Fact]
        public void TheBrandsGoodsListLimitsTheInlay2BaseSet()
        {
            string factory = Seed.Id();
            // Only the Inlay2 channel is granted, and no gold types.
            ReqClientGetProductListEntity data = Client(factory, EnumChannel.Inlay2Id);
            ProductMainEntity allowed = Product(factory, "I1", p => p.ChannelId = EnumChannel.Inlay2Id);
            Product(factory, "I2", p => p.ChannelId = EnumChannel.Inlay2Id);
            // Listing I1 under the brand's goods numbers limits the Inlay2 set to that product, so
            // I2 is excluded.
            Seed.Insert(new BrandFactoryProductIdEntity { BrandFactoryProductIdId = Seed.Id(), BrandId = data.BrandId, FactoryId = factory, GoodsNo = "I1" });
            Assert.Equal(allowed.ProductId, service.GetCommonData(data).Single().ProductId);
        }

        [Fact]
        public void StockChannelFilterValuesComeFromInStockItems()
        {
            string factory = Seed.Id();
            ReqClientGetProductListEntity inlay = Client(factory, EnumChannel.Inlay2Id);
            ReqClientGetProductListEntity ring = Client(factory, EnumChannel.RingId);
            // The ring request is moved onto the inlay brand and customer, so the ring grants made
            // by its own Client call belong to an unused pair. The next two lines grant the ring
            // channel to the shared pair instead.
            ring.BrandId = inlay.BrandId; ring.ManageIdA = inlay.ManageIdA;
            Seed.Insert(new BrandFactoryProductChannelEntity { BrandFactoryProductChannelId = Seed.Id(), BrandId = inlay.BrandId, FactoryId = factory, ChannelId = EnumChannel.RingId });
            Seed.Insert(new FactoryProductChannelEntity { FactoryProductChannelId = Seed.Id(), CustomerId = inlay.ManageIdA, FactoryId = factory, ChannelId = EnumChannel.RingId });
            var sub = Seed.Insert(new CategoryEntity { CategoryId = Seed.Id(), CategoryName = "小钻款" });
            string series = Seed.Id();
            // Classifications have no seeding entity, so the row is written with raw SQL and
            // SortCode 3.
            Sql("insert into Product_Classification(ClassificationId, ClassificationName, SortCode) values (@p0, '经典', 3)", series);
            Product(factory, "K1", p => { p.ChannelId = EnumChannel.Inlay2Id; p.CategoryItemId = sub.CategoryId; p.ClassificationId = series; });
            Product(factory, "R1", p => p.ChannelId = EnumChannel.RingId);
            // K1 has one stock row with status 1 (shape 圆) and one with status 3 (PT). A single
            // Inlay2 value row is expected, built from the status-1 row.
            Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = factory, GoodsNo = "K1", StockType = 1, Status = 1, GoldTypeName = "18K", MainStoneShape = "圆" });
            Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = factory, GoodsNo = "K1", StockType = 1, Status = 3, GoldTypeName = "PT" });
            // R1 is in ring stock (StockType 2) with size 12.
            Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = factory, GoodsNo = "R1", StockType = 2, Status = 1, GoldTypeName = "18K", Size = 12m, CategoryName = "女戒" });

            TempStockInlay2 inlayValues = service.GetCommonDataInlay2(inlay).Single();
            Assert.Equal("圆", inlayValues.MainStoneShape);
            // Size comes back as text and is parsed, so the check does not depend on how the
            // decimal is formatted.
            Assert.Equal(12m, decimal.Parse(service.GetCommonDataRing(ring).Single().Size));
            // The category item name comes from the category that K1 points to through
            // CategoryItemId.
            Assert.Equal("小钻款", service.GetConditionCategoryItemByClient(inlay).Single().CategoryItemName);
            Classification classification = service.GetClassifications(inlay).Single();
            Assert.Equal("经典", classification.ClassificationName);
            Assert.Equal(3, classification.Sortcode);
        }

        [Fact]
        public void ClientListAndCountForProductChannels()
        {
            string factory = Seed.Id(), gold = Seed.Id();
            ReqClientGetProductListEntity book = Client(factory, EnumChannel.BookId, gold);
            ProductMainEntity main = Product(factory, "B1", p => p.GoldTypeItemId = gold);
            // B2 is not a main product and has a goods-spec row; it is expected to be hidden, and
            // B3 is hidden because its gold type is not granted.
            Product(factory, "B2", p => { p.GoldTypeItemId = gold; p.MainMark = 0; });
            Sql("insert into Product_GoodsSpec(GoodsSpecId, ProductId) select @p0, ProductId from Product_ProductMain where FactoryId=@p1 and GoodsNo='B2'", Seed.Id(), factory);
            Product(factory, "B3", p => p.GoldTypeItemId = Seed.Id());
            var pagination = new Pagination { page = 1, rows = 10, sidx = "GoodsNo", sord = "asc" };
            Assert.Equal(main.ProductId, service.GetPageListByClient(pagination, book).Single().ProductId);
            // The paged call writes the total row count back into the pagination object.
            Assert.Equal(1, pagination.records);
            Assert.Equal(1, service.GetCountByClient(book));

            ReqClientGetProductListEntity inlay = Client(factory, EnumChannel.InlayId, gold);
            // N1 has 3 in stock and 1 booked, so 2 are free; N2 has 1 of each, so none are free,
            // and it is expected to be hidden.
            ProductMainEntity free = Product(factory, "N1", p => { p.ChannelId = EnumChannel.InlayId; p.GoldTypeItemId = gold; p.StockQuantity = 3; p.BookQuantity = 1; });
            Product(factory, "N2", p => { p.ChannelId = EnumChannel.InlayId; p.GoldTypeItemId = gold; p.StockQuantity = 1; p.BookQuantity = 1; });
            // The same pagination object is reused; only the rows returned are checked here.
            Assert.Equal(free.ProductId, service.GetPageListByClient(pagination, inlay).Single().ProductId);
            Assert.Equal(1, service.GetCountByClient(inlay));
        }

        [Fact]
        public void ClientListAndCountForStockChannels()
        {
            string factory = Seed.Id();
            var category = Seed.Insert(new CategoryEntity { CategoryId = Seed.Id(), CategoryName = "戒指", SortCode = 1 });
            ReqClientGetProductListEntity ring = Client(factory, EnumChannel.RingId);
            ProductMainEntity r1 = Product(factory, "R1", p => { p.ChannelId = EnumChannel.RingId; p.CategoryId = category.CategoryId; });
            Product(factory, "R2", p => { p.ChannelId = EnumChannel.RingId; p.CategoryId = category.CategoryId; });
            // R1 gets two in-stock ring rows, sizes 12 and 13.
            foreach (decimal size in new[] { 12m, 13m })
                Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = factory, GoodsNo = "R1", StockType = 2, Status = 1, Size = size });
            // R2's only stock row has status 3, so R2 is not expected in the list.
            Seed.Insert(new StockEntity { StockId = Seed.Id(), FactoryId = factory, GoodsNo = "R2", StockType = 2, Status = 3 });

            var pagination = new Pagination { page = 1, rows = 10, sidx = "CreateDate", sord = "desc" };
            ProductMainEntity row = service.GetPageListByClientStock(pagination, ring).Single();
            Assert.Equal(r1.ProductId, row.ProductId);
            // StockQuantity is filled from the in-stock rows that match, not from the product's
            // own field: 2 rows give 2.
            Assert.Equal(2, row.StockQuantity);
            Assert.Equal(1, service.GetCountByClientStock(ring));
            // Filtering by size 13 leaves one of R1's two rows, so its quantity drops to 1.
            ring.StockRing = new StockRing { StockSize = "13" };
            Assert.Equal(1, service.GetPageListByClientStock(new Pagination { page = 1, rows = 10, sidx = "GoodsNo", sord = "asc" }, ring).Single().StockQuantity);
        }

        [Fact]
        public void DeletedProductsAreArchivedPurgedAndReadBackFromTheTableStore()
        {
            // A deleted product created in 2000, with one tag and one image attached.
            ProductMainEntity gone = Product(Seed.Id(), "Z1", p => { p.DeleteMark = 1; p.CreateDate = new DateTime(2000, 1, 1); });
            Seed.Insert(new TagAlbumsEntity { TagAlbumsId = Seed.Id(), ProductId = gone.ProductId, TagItemId = "z" });
            Seed.Insert(new ImageAlbumsEntity { ImageAlbumsId = Seed.Id(), ProductId = gone.ProductId, OriginalPath = "z.jpg" });
            // Other tests leave deleted products behind, so the count is only required to include
            // this one.
            Assert.True(service.GetDeleteProductCount() >= 1);
            // Each archived entry bundles the product with its tag and image rows; the one for Z1
            // is picked out by id.
            ProductAllData archived = service.GetDeleteProductList(1).First(p => p.Id == gone.ProductId);
            Assert.Single(archived.TagList);
            Assert.Equal("z.jpg", archived.ImageList.Single().OriginalPath);

            // Writes the archive as JSON into the table store folder, named by product id, which
            // is where GetDeleteProduct reads it back after the purge.
            string folder = ZBS.Aliyun.Aliyun.AliyunTableStore.Folder();
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, gone.ProductId + ".json"), archived.ToJson());
            // Purging takes quoted ids in the same form as GetList and removes the product row and
            // its tag rows.
            Assert.True(service.DeleteProductData("'" + gone.ProductId + "'"));
            Assert.Null(service.GetEntity(gone.ProductId));
            Assert.Empty(new RepositoryFactory().BaseRepository().IQueryable<TagAlbumsEntity>(t => t.ProductId == gone.ProductId).ToList());

            ProductAllData back = service.GetDeleteProduct(gone.ProductId);
            Assert.Equal("Z1", back.Product.GoodsNo);
            Assert.Equal("z.jpg", back.ImageList.Single().OriginalPath);
            // An id with no archive still returns an object, but with a null Product.
            Assert.Null(service.GetDeleteProduct(Seed.Id()).Product);
        }
    }
}
