/*
 * Tests ManufacturersService. It covers listing and search of factories, with soft-deleted ones
 * left out; creation, which gives each factory a distinct code and one login named "sys" plus that
 * code whose password is DES-encrypted with the login's own key; and removal, which also hides
 * those logins. It also covers the enable and open flags, plus two report queries: upload counts
 * grouped by uploader, day and hour, and the paged product review list with tags and the option
 * lists for its filters. Product rows are seeded straight through Seed.Insert by the Product
 * helper.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.Service.FactoryManage;
using ObmeVex.Util;
using ObmeVex.Util.WebControl;
using System;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class FactoryTests
    {
        private readonly ManufacturersService service = new ManufacturersService();

        private static ProductMainEntity Product(string factoryId, string createUserId, string goldTypeItemId, string categoryId, DateTime createDate, int deleteMark = 0)
        {
            // Fixed fields: ChannelId, FineMark 1, NewMark 0 and DownDay 3. deleteMark lets a test
            // seed a product that is deleted but still counted by the upload statistics.
            return Seed.Insert(new ProductMainEntity { ProductId = Seed.Id(), FactoryId = factoryId, CreateUserId = createUserId, GoldTypeItemId = goldTypeItemId, CategoryId = categoryId, ChannelId = "53ebef4e-1038-407b-88e8-09d230e2dd52", Title = "戒指", GoodsNo = "G" + Seed.Id().Substring(0, 5), ImgUrl = "a.jpg", CreateDate = createDate, DeleteMark = deleteMark, FineMark = 1, NewMark = 0, DownDay = 3 });
        }

        [Fact]
        public void FactoriesAreListedAndRead()
        {
            string name = "周大" + Seed.Id().Substring(0, 6);
            // Three factories share one name: a is enabled, the second is disabled, the third is
            // deleted. Only a has a TraceUserName and the t1 type.
            ManufacturersEntity a = Seed.Insert(new ManufacturersEntity { FactoryId = Seed.Id(), FullName = name, TraceUserName = name + "_min", CustTypeId = "t1", DeleteMark = 0, EnabledMark = 1 });
            Seed.Insert(new ManufacturersEntity { FactoryId = Seed.Id(), FullName = name, CustTypeId = "t2", DeleteMark = 0, EnabledMark = 0 });
            Seed.Insert(new ManufacturersEntity { FactoryId = Seed.Id(), FullName = name, DeleteMark = 1 });

            var pagination = new Pagination { page = 1, rows = 10, sidx = "FullName", sord = "asc" };
            // Paging leaves out the deleted factory but keeps the disabled one, giving 2.
            Assert.Equal(2, service.GetPageList(pagination, "{\"keyword\":\"" + name + "\"}").Count());
            Assert.Equal(a.FactoryId, service.GetPageList(pagination, "{\"keyword\":\"" + name + "\",\"CustTypeId\":\"t1\"}").Single().FactoryId);
            // Only a matches, because the keyword with the trailing underscore occurs in a's
            // TraceUserName and in no FullName.
            Assert.Equal(a.FactoryId, service.GetPageList(pagination, "{\"keyword\":\"" + name + "_\"}").Single().FactoryId);
            // GetList(null) keeps only enabled, undeleted factories, so only a is counted.
            Assert.Equal(1, service.GetList(null).Count(f => f.FullName == name));
            Assert.Equal(name, service.GetEntity(a.FactoryId).FullName);
        }

        [Fact]
        public void NewFactoryGetsACodeAndASystemLogin()
        {
            // Sets the operator used when the service stamps the new records.
            OperatorProvider.Provider.AddCurrent(new Operator { UserId = "admin", UserName = "管理员" });
            var factory = new ManufacturersEntity { FullName = "新厂", Mobile = "13800000000" };
            service.SaveForm("", factory);
            var second = new ManufacturersEntity { FullName = "新厂二" };
            service.SaveForm("", second);

            ManufacturersEntity read = service.GetEntity(factory.FactoryId);
            Assert.Equal(1, read.EnabledMark);
            // Each new factory gets its own EnCode, and EnabledMark starts at 1.
            Assert.NotEqual(read.EnCode, service.GetEntity(second.FactoryId).EnCode);
            UserContactEntity login = new UserContactService().GetList(null).Single(u => u.FactoryId == factory.FactoryId);
            Assert.Equal("sys" + read.EnCode, login.UserName);
            // The password is stored encrypted with the login's own Secretkey; decrypting it gives
            // the default password.
            Assert.Equal("0000", DESEncrypt.Decrypt(login.UserPassword, login.Secretkey));

            // The DefaultPassword environment variable overrides that default for factories
            // created while it is set; it is cleared right after so that later creations get the
            // default again.
            Environment.SetEnvironmentVariable("DefaultPassword", "kc2026");
            var third = new ManufacturersEntity { FullName = "新厂三" };
            service.SaveForm("", third);
            Environment.SetEnvironmentVariable("DefaultPassword", null);
            UserContactEntity thirdLogin = new UserContactService().GetList(null).Single(u => u.FactoryId == third.FactoryId);
            Assert.Equal("kc2026", DESEncrypt.Decrypt(thirdLogin.UserPassword, thirdLogin.Secretkey));

            // Partial update: only ShortName is sent, and FullName must stay as it was.
            service.SaveForm(factory.FactoryId, new ManufacturersEntity { ShortName = "新" });
            Assert.Equal("新厂", service.GetEntity(factory.FactoryId).FullName);
            Assert.Equal("新", service.GetEntity(factory.FactoryId).ShortName);
        }

        [Fact]
        public void RemovingAFactoryDisablesItAndItsLogins()
        {
            var factory = new ManufacturersEntity { FullName = "删厂" };
            service.SaveForm("", factory);
            service.RemoveForm(factory.FactoryId);
            // Removal is soft: the factory is still readable with DeleteMark 1, while its logins
            // vanish from GetList(null).
            Assert.Equal(1, service.GetEntity(factory.FactoryId).DeleteMark);
            Assert.DoesNotContain(new UserContactService().GetList(null), u => u.FactoryId == factory.FactoryId);
        }

        [Fact]
        public void FactoriesAreEnabledDisabledOpenedAndClosed()
        {
            ManufacturersEntity factory = Seed.Factory();
            // The enabled flag and the open flag are set by separate calls and must not reset each
            // other or the other fields.
            service.UpdateState(factory.FactoryId, 0);
            service.OpenOrCloseFactory(factory.FactoryId, 1);
            ManufacturersEntity read = service.GetEntity(factory.FactoryId);
            Assert.Equal(0, read.EnabledMark);
            Assert.Equal(1, read.OpenMark);
            Assert.Equal(factory.FullName, read.FullName);
        }

        [Fact]
        public void UploadStatisticsCountPerFactoryDayAndHour()
        {
            string name = "统计厂" + Seed.Id().Substring(0, 6);
            ManufacturersEntity factory = Seed.Factory(name);
            var staff = Seed.Insert(new UserFastLoginEntity { UserFastLoginId = Seed.Id(), UserContactId = Seed.Id(), UserName = "小王" });
            var tester = Seed.Insert(new UserFastLoginEntity { UserFastLoginId = Seed.Id(), UserContactId = Seed.Id(), UserName = "测试员工" });
            // Ten o'clock yesterday, inside the default reporting window; the product 30 days
            // earlier falls outside it.
            DateTime at = DateTime.Today.AddDays(-1).AddHours(10);
            Product(factory.FactoryId, staff.UserContactId, null, null, at);
            Product(factory.FactoryId, staff.UserContactId, null, null, at.AddMinutes(5), 1);
            Product(factory.FactoryId, tester.UserContactId, null, null, at);
            Product(factory.FactoryId, staff.UserContactId, null, null, at.AddDays(-30));

            var pagination = new Pagination { page = 1, rows = 10, sidx = "CreateHour", sord = "desc" };
            // Expected to be the uploader's single row: the deleted product is counted in
            // ProductCount but not in ProductHasCount (2 against 1), and the other uploader's
            // product is left out.
            StaGoods row = service.GetStaGoods(pagination, "{\"FullName\":\"" + name + "\"}").Single();
            Assert.Equal(1, pagination.records);
            Assert.Equal("小王", row.UserName);
            Assert.Equal(at.ToString("yyyy-MM-dd"), row.CreateDay);
            Assert.Equal(10, row.CreateHour);
            Assert.Equal(2, row.ProductCount);
            Assert.Equal(1, row.ProductHasCount);
            // A StartTime 31 days back widens the range, so a row for the older product's day
            // appears.
            Assert.Single(service.GetStaGoods(null, "{\"FullName\":\"" + name + "\",\"StartTime\":\"" + at.AddDays(-31).ToString("yyyy-MM-dd") + "\"}"), r => r.CreateDay == at.AddDays(-30).ToString("yyyy-MM-dd"));
            // This uploader has no fast-login entry; the query below finds its product under the
            // UserName value it filters on.
            Product(factory.FactoryId, Seed.Id(), null, null, at);
            Assert.Equal(1, service.GetStaGoods(null, "{\"FullName\":\"" + name + "\",\"UserName\":\"其他\"}").Single().ProductCount);
        }

        [Fact]
        public void ReviewListPagesLiveProductsWithTagsAndFilterOptions()
        {
            ManufacturersEntity factory = Seed.Factory("审核厂" + Seed.Id().Substring(0, 6));
            var staff = Seed.Insert(new UserContactEntity { UserContactId = Seed.Id(), FactoryId = factory.FactoryId, UserName = "u" + Seed.Id().Substring(0, 6), Contact = "小李" });
            Seed.Insert(new UserFastLoginEntity { UserFastLoginId = Seed.Id(), UserContactId = staff.UserContactId, UserName = "组一" });
            var gold = Seed.Insert(new GoldTypeItemEntity { GoldTypeItemId = Seed.Id(), GoldTypeItemName = "18K" });
            var category = Seed.Insert(new CategoryEntity { CategoryId = Seed.Id(), CategoryName = "戒指" });
            ProductMainEntity p1 = Product(factory.FactoryId, staff.UserContactId, gold.GoldTypeItemId, category.CategoryId, DateTime.Now.AddMinutes(-2));
            ProductMainEntity p2 = Product(factory.FactoryId, staff.UserContactId, gold.GoldTypeItemId, category.CategoryId, DateTime.Now.AddMinutes(-1));
            Product(factory.FactoryId, staff.UserContactId, gold.GoldTypeItemId, category.CategoryId, DateTime.Now, 1);
            Seed.Insert(new TagAlbumsEntity { TagAlbumsId = Seed.Id(), ProductId = p2.ProductId, TagItemName = "热卖" });

            var pagination = new Pagination { page = 1, rows = 1, sidx = "CreateDate", sord = "desc" };
            // rows = 1 with CreateDate descending returns the newer live product p2, while records
            // counts both live products and skips the deleted one.
            ExamineGoods first = service.GetExamineGoods(pagination, "{\"FactoryId\":\"" + factory.FactoryId + "\",\"NewMark\":\"2\"}").Single();
            Assert.Equal(2, pagination.records);
            Assert.Equal(p2.ProductId, first.ProductId);
            // Tags come from the tag album rows linked to the product.
            Assert.Equal(new[] { "热卖" }, first.Tags);
            // The stored relative ImgUrl comes back with an image base address in front.
            Assert.Equal("https://img.example/a.jpg", first.ImgUrl);
            // UserName is the uploader's contact name, not the group name seeded above.
            Assert.Equal("小李", first.UserName);
            // All seeded products have FineMark 1, so filtering on FineMark 0 returns nothing.
            Assert.Empty(service.GetExamineGoods(pagination, "{\"FactoryId\":\"" + factory.FactoryId + "\",\"FineMark\":\"0\"}"));

            // The filter option lists include the seeded gold type, category and factory.
            Assert.Contains(service.GetExamineGoldType(), g => g.GoldTypeItemId == gold.GoldTypeItemId && g.GoldTypeItemName == "18K");
            Assert.Contains(service.GetExamineCategory(), c => c.CategoryId == category.CategoryId);
            Assert.Contains(service.GetExamineFactory(), f => f.FactoryId == factory.FactoryId && f.FullName == factory.FullName);
        }
    }
}
