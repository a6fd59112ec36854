/*
 * Tests FactoryContactService, which links customers to factories, and BrandFactoryContactService,
 * which links brands to factories. Factories, customers, channels and products are inserted
 * through Seed, and results are checked through the service or straight through the repository.
 * One Pagination, ten rows sorted by SortCode ascending, serves each test. Cases cover listing and
 * search by request object and by JSON string, and which open factories a customer may still add.
 * They also cover supplier-side discounts, saving a link with child rows per OperationType and
 * removing them, and syncing brand links.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.Service.CustomerManage;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Data.Repository;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class CooperationTests
    {
        private readonly FactoryContactService service = new FactoryContactService();
        /// <summary>
        /// Ten rows per page keeps every seeded set in these tests on the first page, so counts and
        /// Single calls see all matches.
        /// </summary>
        private readonly Pagination pagination = new Pagination { page = 1, rows = 10, sidx = "SortCode", sord = "asc" };

        /// <summary>
        /// The link is inserted with an empty key, and FactoryContactId is read from the entity
        /// afterwards, so SaveForm is expected to fill it in. Both discounts start at 1.
        /// </summary>
        private FactoryContactEntity Contact(string customerId, ManufacturersEntity factory, int sortCode = 1)
        {
            var entity = new FactoryContactEntity { CustomerId = customerId, FactoryId = factory.FactoryId, FullName = factory.FullName, SortCode = sortCode, RingDiscount = 1m, StockDiscount = 1m };
            service.SaveForm("", entity);
            return entity;
        }

        [Fact]
        public void ACustomersFactoriesAreListed()
        {
            string customer = Seed.Id();
            Seed.Insert(new CustomerEntity { CustomerId = customer, FullName = "某客户", DeleteMark = 0 });
            // f1's FullName differs from its ShortName. Search by "一号" finds it through the full
            // name, while GetList at 363 is expected to show its short name "一厂".
            ManufacturersEntity f1 = Seed.Insert(new ManufacturersEntity { FactoryId = Seed.Id(), FullName = "一号工厂全称", ShortName = "一厂", DeleteMark = 0 });
            ManufacturersEntity f2 = Seed.Factory("二号工厂");
            // c1 gets SortCode 2 and c2 gets SortCode 1. GetList is therefore expected to return
            // f2 first, then f1.
            FactoryContactEntity c1 = Contact(customer, f1, 2), c2 = Contact(customer, f2, 1);
            // Both channel rows belong to f1 only. GetFactoryContactPageList at 366 is expected to
            // join their names with commas into ChannelNames. Their order is not fixed, so 368
            // sorts both sides before comparing.
            Seed.Insert(new FactoryProductChannelEntity { FactoryProductChannelId = Seed.Id(), CustomerId = customer, FactoryId = f1.FactoryId, ChannelName = "订货" });
            Seed.Insert(new FactoryProductChannelEntity { FactoryProductChannelId = Seed.Id(), CustomerId = customer, FactoryId = f1.FactoryId, ChannelName = "现货" });

            Assert.Equal(2, service.GetPageList(pagination, new ReqClientGetListFactoryProductEntity { manageId = customer }).Count());
            Assert.Equal(c2.FactoryContactId, service.GetPageList(pagination, new ReqClientGetListFactoryProductEntity { manageId = customer, SearchString = "二号" }).Single().FactoryContactId);
            // The string overload reads CustomerId and keyword from JSON. "一号" matches only f1.
            Assert.Equal(c1.FactoryContactId, service.GetPageList(pagination, "{\"CustomerId\":\"" + customer + "\",\"keyword\":\"一号\"}").Single().FactoryContactId);
            // With no CustomerId in the JSON, null is expected rather than an empty list.
            Assert.Null(service.GetPageList(pagination, "{}"));
            Assert.Equal(new[] { "二号工厂", "一厂" }, service.GetList(customer).Select(c => c.FullName));
            Assert.Equal("一厂", service.GetList(customer, f1.FactoryId).Single().FullName);
            Assert.Equal(2, service.GetListByCustomerId(customer).Count());
            FactoryContactChannel withChannels = service.GetFactoryContactPageList(pagination, "{\"CustomerId\":\"" + customer + "\",\"FactoryId\":\"" + f1.FactoryId + "\"}").Single();
            Assert.Equal("某客户", withChannels.CustomerName);
            Assert.Equal(new[] { "订货", "现货" }.OrderBy(x => x), withChannels.ChannelNames.Split(',').OrderBy(x => x));
            Assert.Equal(customer, service.GetEntity(c1.FactoryContactId).CustomerId);
            // CheckExsit is expected to be true when a link for this customer and factory exists.
            // When FactoryContactId names that same link, it is expected to be false.
            Assert.True(service.CheckExsit(new FactoryContactEntity { CustomerId = customer, FactoryId = f1.FactoryId }));
            Assert.False(service.CheckExsit(new FactoryContactEntity { CustomerId = customer, FactoryId = f1.FactoryId, FactoryContactId = c1.FactoryContactId }));
        }

        [Fact]
        public void OnlyOpenFactoriesNotYetLinkedCanBeAdded()
        {
            // The random suffix makes the search below see only the five factories inserted here.
            string customer = Seed.Id(), name = "开放" + Seed.Id().Substring(0, 6);
            // Five factories share one name. open has no OpenCustomers. listed's OpenCustomers
            // contains the customer. The third is open only to "other". The fourth has OpenMark 0.
            // linked is open but already linked to the customer.
            ManufacturersEntity open = Seed.Insert(new ManufacturersEntity { FactoryId = Seed.Id(), FullName = name, OpenMark = 1, DeleteMark = 0 });
            ManufacturersEntity listed = Seed.Insert(new ManufacturersEntity { FactoryId = Seed.Id(), FullName = name, OpenMark = 1, OpenCustomers = "x," + customer, DeleteMark = 0 });
            Seed.Insert(new ManufacturersEntity { FactoryId = Seed.Id(), FullName = name, OpenMark = 1, OpenCustomers = "other", DeleteMark = 0 });
            Seed.Insert(new ManufacturersEntity { FactoryId = Seed.Id(), FullName = name, OpenMark = 0, DeleteMark = 0 });
            ManufacturersEntity linked = Seed.Insert(new ManufacturersEntity { FactoryId = Seed.Id(), FullName = name, OpenMark = 1, DeleteMark = 0 });
            Contact(customer, linked);

            var data = new ReqClientGetListFactoryProductEntity { manageId = customer, SearchString = name };
            // For the customer, only open and listed are expected. The factory reserved for
            // "other", the closed one and the already linked one are dropped.
            Assert.Equal(new[] { open.FactoryId, listed.FactoryId }.OrderBy(x => x), service.GetPageListFactory(pagination, data, customer).Select(f => f.FactoryId).OrderBy(x => x));
            // With an empty third argument, only the factory without OpenCustomers remains.
            // data.manageId still names the customer, and linked stays out as well.
            Assert.Equal(open.FactoryId, service.GetPageListFactory(pagination, data, "").Single().FactoryId);
        }

        [Fact]
        public void SuppliersListTheirCustomersAndSetDiscounts()
        {
            // One factory is linked to two different customers, and the request's manageId is the
            // factory id, so this lists the factory's customers.
            ManufacturersEntity factory = Seed.Factory("报价厂");
            FactoryContactEntity a = Contact(Seed.Id(), factory), b = Contact(Seed.Id(), factory);
            Assert.Equal(2, service.GetPageList(pagination, new ReqFactoryCustomerQuoteEntity { manageId = factory.FactoryId }).Count());

            // BatchSaveQuote names no link ids, only the factory. b, which is not named, receiving
            // StockDiscount 0.7 shows that it covers every link of that factory.
            service.BatchSaveQuote(new FactoryContactEntity { FactoryId = factory.FactoryId, DiamondDiscountType = 1, DiamondDiscount = 0.9m, RingDiscount = 0.8m, StockDiscount = 0.7m });
            Assert.Equal(0.7m, service.GetEntity(b.FactoryContactId).StockDiscount);
            // Only StockDiscount is set for a. RingDiscount is expected to keep the 0.8 from the
            // batch.
            service.SaveQuote(new ReqFactoryCustomerQuoteDiscountEntity { FactoryContactIds = new List<string> { a.FactoryContactId }, StockDiscount = 0.95m });
            FactoryContactEntity readA = service.GetEntity(a.FactoryContactId);
            Assert.Equal(0.95m, readA.StockDiscount);
            Assert.Equal(0.8m, readA.RingDiscount);
            // An empty id list is expected to update nothing, so b keeps 0.7 instead of 0.5.
            service.SaveQuote(new ReqFactoryCustomerQuoteDiscountEntity { FactoryContactIds = new List<string>(), StockDiscount = 0.5m });
            Assert.Equal(0.7m, service.GetEntity(b.FactoryContactId).StockDiscount);
        }

        [Fact]
        public void ACooperationIsSavedWithItsSettingsThenRemovedWithThem()
        {
            string customer = Seed.Id(), gold = Seed.Id(), channel = Seed.Id();
            ManufacturersEntity factory = Seed.Factory("合作厂");
            var category = Seed.Insert(new CategoryEntity { CategoryId = Seed.Id(), CategoryName = "耳环" });
            // shown matches the factory, the channel and the gold type that the link below adds.
            // The next product has another channel, so only shown is expected to reach
            // FactoryProductMain, along with its category and tag.
            ProductMainEntity shown = Seed.Insert(new ProductMainEntity { ProductId = Seed.Id(), FactoryId = factory.FactoryId, ChannelId = channel, GoldTypeItemId = gold, CategoryId = category.CategoryId, GoodsNo = "E1", DeleteMark = 0 });
            Seed.Insert(new ProductMainEntity { ProductId = Seed.Id(), FactoryId = factory.FactoryId, ChannelId = Seed.Id(), GoldTypeItemId = gold, DeleteMark = 0 });
            Seed.Insert(new TagAlbumsEntity { TagAlbumsId = Seed.Id(), ProductId = shown.ProductId, TagId = "t", TagItemId = "i", TagItemName = "新款" });

            var contact = new FactoryContactEntity { CustomerId = customer, FactoryId = factory.FactoryId, RingDiscount = 1m, StockDiscount = 1m };
            // Save takes one dictionary per child kind, keyed by OperationType. Here each holds
            // only Add lists.
            service.Save("", contact,
                new Dictionary<OperationType, List<FactoryProductChannelEntity>> { { OperationType.Add, new List<FactoryProductChannelEntity> { new FactoryProductChannelEntity { FactoryProductChannelId = Seed.Id(), CustomerId = customer, FactoryId = factory.FactoryId, ChannelId = channel } } } },
                new Dictionary<OperationType, List<FactoryProductGoldTypeItemEntity>> { { OperationType.Add, new List<FactoryProductGoldTypeItemEntity> { new FactoryProductGoldTypeItemEntity { FactoryProductGoldTypeItemId = Seed.Id(), CustomerId = customer, FactoryId = factory.FactoryId, GoldTypeItemId = gold } } } },
                new Dictionary<OperationType, List<FactoryProductDiamondEntity>> { { OperationType.Add, new List<FactoryProductDiamondEntity> { new FactoryProductDiamondEntity { FactoryProductDiamondId = Seed.Id(), CustomerId = customer, FactoryId = factory.FactoryId, Color = "[]" } } } });

            var db = new RepositoryFactory().BaseRepository();
            Assert.Equal(shown.ProductId, db.IQueryable<FactoryProductMainEntity>(p => p.CustomerId == customer).Single().ProductId);
            Assert.Equal("耳环", db.IQueryable<FactoryProductCategoryEntity>(p => p.CustomerId == customer).Single().CategoryName);
            Assert.Equal("新款", db.IQueryable<FactoryProductTagEntity>(p => p.CustomerId == customer).Single().TagItemName);

            // The channel row's ChannelId changes to a fresh id that no product has, so
            // FactoryProductMain for the customer is expected to become empty. Null gold and
            // diamond dictionaries leave those rows alone.
            service.Save(contact.FactoryContactId, new FactoryContactEntity { CustomerId = customer, FactoryId = factory.FactoryId, SortCode = 5, RingDiscount = 0.9m, StockDiscount = 1m },
                new Dictionary<OperationType, List<FactoryProductChannelEntity>> { { OperationType.UpDate, new List<FactoryProductChannelEntity> { new FactoryProductChannelEntity { FactoryProductChannelId = db.FindEntity<FactoryProductChannelEntity>(c => c.CustomerId == customer).FactoryProductChannelId, ChannelId = Seed.Id() } } } }, null, null);
            Assert.Equal(5, service.GetEntity(contact.FactoryContactId).SortCode);
            Assert.Empty(db.IQueryable<FactoryProductMainEntity>(p => p.CustomerId == customer).ToList());

            // Remove is expected to delete the link and its channel and diamond rows. RemoveForm
            // is then checked on a link that has no child rows.
            service.Remove(contact.FactoryContactId);
            Assert.Null(service.GetEntity(contact.FactoryContactId));
            Assert.Empty(db.IQueryable<FactoryProductChannelEntity>(p => p.CustomerId == customer).ToList());
            Assert.Empty(db.IQueryable<FactoryProductDiamondEntity>(p => p.CustomerId == customer).ToList());
            FactoryContactEntity plain = Contact(customer, factory);
            service.RemoveForm(plain.FactoryContactId);
            Assert.Null(service.GetEntity(plain.FactoryContactId));
        }

        [Fact]
        public void BrandFactoryLinksAreListedAndSaved()
        {
            var brandService = new BrandFactoryContactService();
            string brand = Seed.Id(), name = "品牌厂" + Seed.Id().Substring(0, 6);
            ManufacturersEntity kept = Seed.Insert(new ManufacturersEntity { FactoryId = Seed.Id(), FullName = name + "甲", DeleteMark = 0, EnabledMark = 1 });
            ManufacturersEntity dropped = Seed.Insert(new ManufacturersEntity { FactoryId = Seed.Id(), FullName = name + "乙", DeleteMark = 0, EnabledMark = 1 });
            // The old link points at dropped and has a channel row of its own. Neither is in the
            // set saved below.
            var old = new BrandFactoryContactEntity { BrandId = brand, FactoryId = dropped.FactoryId, FullName = "乙", DeleteMark = 0, SortCode = 1 };
            brandService.SaveForm("", old);
            Seed.Insert(new BrandFactoryProductChannelEntity { BrandFactoryProductChannelId = Seed.Id(), BrandId = brand, FactoryId = dropped.FactoryId, ChannelId = "c" });

            // The set holds only kept, with one channel, one gold type, one diamond rule and the
            // product id A1 listed twice.
            var setUp = new ListBrandFactoryBase { BrandFactoryBases = new List<BrandFactoryBase> { new BrandFactoryBase {
                FactoryId = kept.FactoryId, FullName = "甲", SortCode = 2,
                FactoryProductChannel = new List<BrandFactoryProductChannelEntity> { new BrandFactoryProductChannelEntity { ChannelId = "c1", ChannelName = "订货" } },
                FactoryProductGoldTypeItem = new List<BrandFactoryProductGoldTypeItemEntity> { new BrandFactoryProductGoldTypeItemEntity { GoldTypeItemId = "g1", GoldTypeItemName = "18K" } },
                FactoryProductDiamondEntity = new BrandFactoryProductDiamondEntity { Color = "[\"D\"]", CaratStart = 0m, CaratEnd = 2m },
                FactoryProductIdList = new List<BrandFactoryProductIdEntity> { new BrandFactoryProductIdEntity { BrandId = brand, FactoryId = kept.FactoryId, GoodsNo = "A1" }, new BrandFactoryProductIdEntity { BrandId = brand, FactoryId = kept.FactoryId, GoodsNo = "A1" } } } } };
            brandService.SaveBrandFactoryBase(setUp, brand);

            var db = new RepositoryFactory().BaseRepository();
            // old is expected to be soft-deleted (DeleteMark 1, still readable), while dropped's
            // channel rows are deleted outright.
            Assert.Equal(1, brandService.GetEntity(old.BrandFactoryContactId).DeleteMark);
            Assert.Empty(db.IQueryable<BrandFactoryProductChannelEntity>(c => c.BrandId == brand && c.FactoryId == dropped.FactoryId).ToList());
            Assert.Equal("订货", db.FindEntity<BrandFactoryProductChannelEntity>(c => c.BrandId == brand && c.FactoryId == kept.FactoryId).ChannelName);
            Assert.Equal("18K", db.FindEntity<BrandFactoryProductGoldTypeItemEntity>(c => c.BrandId == brand).GoldTypeItemName);
            Assert.Equal("[\"D\"]", db.FindEntity<BrandFactoryProductDiamondEntity>(c => c.BrandId == brand).Color);
            // The two identical A1 entries are expected to be stored once.
            Assert.Single(db.IQueryable<BrandFactoryProductIdEntity>(c => c.BrandId == brand).ToList());

            // JSON with keyword and BrandId. kept is expected first, carrying the brand id.
            // dropped comes second with SortCode 99, although its link was saved with SortCode 1.
            var rows = brandService.GetPageListBrandAndFactory(new Pagination { page = 1, rows = 10 }, "{\"keyword\":\"" + name + "\",\"BrandId\":\"" + brand + "\"}").ToList();
            Assert.Equal(new[] { kept.FactoryId, dropped.FactoryId }, rows.Select(r => r.FactoryId));
            Assert.Equal(brand, rows[0].BrandId);
            Assert.Equal(99, rows[1].SortCode);
            Assert.Contains(brandService.GetList(null), l => l.BrandFactoryContactId == old.BrandFactoryContactId);
            // A null query on a one-row page is expected to still return rows.
            Assert.NotEmpty(brandService.GetPageList(new Pagination { page = 1, rows = 1 }, null));
            brandService.RemoveForm(old.BrandFactoryContactId);
            Assert.Null(brandService.GetEntity(old.BrandFactoryContactId));
        }
    }
}
