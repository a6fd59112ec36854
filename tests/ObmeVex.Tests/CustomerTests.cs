/*
 * Tests CustomerService on a three-layer customer tree: brand (Layer 1), agent (2) and store (3).
 * Brand seeds dictionary groups once, sets a current operator and saves a brand. Child saves a
 * descendant under a parent. Tests check what creating a brand writes beside it (groups, rate,
 * brands, admin login, registration image) and that a failed create leaves nothing behind. They
 * also cover inheritance and propagation down the tree, many list and lookup paths, soft removal,
 * and single-column state changes.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.CommonManage;
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.SystemManage;
using ObmeVex.Application.Service.CustomerManage;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Data.Repository;
using ObmeVex.Util;
using ObmeVex.Util.WebControl;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class CustomerTests
    {
        private readonly CustomerService service = new CustomerService();

        /// <summary>
        /// 数据字典里的三级默认用户组，以及企业管理组的默认权限（只建一次）
        /// </summary>
        private static void SeedGroups()
        {
            var db = new RepositoryFactory().BaseRepository();
            // The Client_EnterpriseGroup item serves as the marker. Once it exists, later calls
            // return early, so these rows are inserted at most once per database.
            if (db.FindEntity<DataItemEntity>(t => t.ItemCode == "Client_EnterpriseGroup") != null)
                return;
            // Each detail's ItemValue is its code plus its index. The enterprise manage group's
            // value is therefore "Client_EnterpriseGroup0", which is the SysGroupId the navigation
            // row at 516 uses.
            foreach (var (code, groups) in new[] { ("Client_EnterpriseGroup", new[] { "企业管理组", "企业业务组" }), ("Client_AgentGroup", new[] { "代理管理组" }), ("Client_StoreGroup", new[] { "门店管理组" }) })
            {
                var item = Seed.Insert(new DataItemEntity { ItemId = Seed.Id(), ItemCode = code, DeleteMark = 0 });
                for (int i = 0; i < groups.Length; i++)
                    Seed.Insert(new DataItemDetailEntity { ItemDetailId = Seed.Id(), ItemId = item.ItemId, ItemName = groups[i], ItemValue = code + i, SortCode = i, DeleteMark = 0, EnabledMark = 1 });
            }
            Seed.Insert(new GroupDefaultNavigationEntity { GroupDefaultNavigationId = Seed.Id(), SysGroupId = "Client_EnterpriseGroup0", NavigationId = "order", ActionType = "view" });
        }
        private CustomerEntity Brand(string name, string brands = null, string userName = null)
        {
            SeedGroups();
            OperatorProvider.Provider.AddCurrent(new Operator { UserId = "admin", UserName = "管理员" });
            // DiamondWebSite lists domains separated by commas. The second one contains the name,
            // which is what the domain lookup at 605 matches.
            var entity = new CustomerEntity { FullName = name, ShortName = name, Layer = 1, ClassList = "", BrandId = Seed.Id(), MatchMark = 1, DiamondWebSite = "a.example," + name + ".example", CheckMark = 1 };
            service.SaveForm("", entity, brands, userName);
            return entity;
        }
        private CustomerEntity Child(CustomerEntity parent, int layer, string name)
        {
            var entity = new CustomerEntity { FullName = name, ShortName = name, Layer = layer, ParentId = parent.CustomerId, ClassList = parent.ClassList + ",", Province = "广东", CheckMark = 1 };
            service.SaveForm("", entity, null);
            return entity;
        }

        [Fact]
        public void ABrandIsCreatedWithGroupsRateBrandsLoginAndRegistrationImage()
        {
            string name = "品牌" + Seed.Id().Substring(0, 6);
            CustomerEntity brand = Brand(name, "[{\"BrandId\":\"b1\",\"BrandName\":\"金\",\"SortCode\":1}]");

            CustomerEntity read = service.GetEntity(brand.CustomerId);
            // A brand's ClassList is expected to hold only its own id.
            Assert.Equal(brand.CustomerId, read.ClassList);
            Assert.NotEmpty(read.EnCode);
            Assert.Equal("/RegisterImage/" + brand.CustomerId + ".svg", read.RegUrl);
            string svg = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "RegisterImage", brand.CustomerId + ".svg"));
            Assert.Contains(name, svg);
            var db = new RepositoryFactory().BaseRepository();
            // SeedGroups defines two enterprise groups, one agent group and one store group. That
            // is 2 + 1 + 1 = 4 groups expected per brand.
            Assert.Equal(4, db.IQueryable<CustomerGroupEntity>(g => g.CustomerId == brand.CustomerId).Count());
            Assert.Equal(1m, db.FindEntity<CustomerRateEntity>(r => r.CustomerId == brand.CustomerId).Dia100Fen);
            Assert.Equal("b1", db.FindEntity<CustomerBrandsEntity>(b => b.CustomerId == brand.CustomerId).BrandId);
            CustomerContactEntity admin = db.FindEntity<CustomerContactEntity>(c => c.CustomerId == brand.CustomerId);
            // The admin login is expected to be "sys" plus EnCode. Its password is stored
            // encrypted with the row's own Secretkey and decrypts to "0000".
            Assert.Equal("sys" + read.EnCode, admin.UserName);
            Assert.Equal("0000", DESEncrypt.Decrypt(admin.UserPassword, admin.Secretkey));
            // DefaultPassword is set only around this CreateUser call and cleared right after, so
            // other users keep getting "0000".
            Environment.SetEnvironmentVariable("DefaultPassword", "kh2026");
            CustomerContactEntity another = service.CreateUser(read, null);
            Environment.SetEnvironmentVariable("DefaultPassword", null);
            Assert.Equal("kh2026", DESEncrypt.Decrypt(another.UserPassword, another.Secretkey));
            string adminGroup = db.FindEntity<CustomerGroupEntity>(g => g.CustomerId == brand.CustomerId && g.GroupName == "企业管理组").GroupId;
            Assert.Equal(adminGroup, admin.GroupId);
            Assert.Equal("order", db.FindEntity<CustomerAuthorizeEntity>(a => a.GroupId == adminGroup).NavName);

            service.UpdateRegUrl(brand.CustomerId);
            Assert.Equal(read.RegUrl, service.GetEntity(brand.CustomerId).RegUrl);
        }

        [Fact]
        public void AFailedBrandCreateRemovesEverythingItInserted()
        {
            string name = "失败" + Seed.Id().Substring(0, 6);
            // An 80-character user name is expected to make the save fail partway. Afterwards
            // neither the customer nor the "b2" brand row may remain.
            Assert.ThrowsAny<Exception>(() => Brand(name, "[{\"BrandId\":\"b2\"}]", new string('x', 80)));
            CustomerEntity gone = service.GetList().FirstOrDefault(c => c.FullName == name);
            Assert.Null(gone);
            Assert.Empty(new RepositoryFactory().BaseRepository().IQueryable<CustomerBrandsEntity>(b => b.BrandId == "b2").ToList());
        }

        [Fact]
        public void StoresInheritFromTheirBrandAndEditsReachThem()
        {
            CustomerEntity brand = Brand("链" + Seed.Id().Substring(0, 6));
            CustomerEntity agent = Child(brand, 2, "代理");
            CustomerEntity store = Child(agent, 3, "门店");
            var db = new RepositoryFactory().BaseRepository();
            CustomerEntity readStore = service.GetEntity(store.CustomerId);
            Assert.Equal(brand.BrandId, readStore.BrandId);
            Assert.Equal(brand.CustomerId + "," + agent.CustomerId + "," + store.CustomerId, readStore.ClassList);
            CustomerContactEntity storeAdmin = db.FindEntity<CustomerContactEntity>(c => c.CustomerId == store.CustomerId);
            Assert.Equal("门店管理组", db.FindEntity<CustomerGroupEntity>(g => g.GroupId == storeAdmin.GroupId).GroupName);
            Assert.NotNull(db.FindEntity<CustomerRateEntity>(r => r.CustomerId == store.CustomerId));

            // The brand is edited with an entity that sets only Layer, GoldTagMark and
            // LetteringMark. GoldTagMark is expected to reach the store but leave the agent's
            // null. Brands are replaced by "b3", and FullName, which was not passed, keeps its old
            // value.
            service.SaveForm(brand.CustomerId, new CustomerEntity { Layer = 1, GoldTagMark = 1, LetteringMark = 1 }, "[{\"BrandId\":\"b3\"}]");
            Assert.Equal(1, service.GetEntity(store.CustomerId).GoldTagMark);
            Assert.Null(service.GetEntity(agent.CustomerId).GoldTagMark);
            Assert.Equal("b3", db.FindEntity<CustomerBrandsEntity>(b => b.CustomerId == brand.CustomerId).BrandId);
            Assert.Equal(brand.FullName, service.GetEntity(brand.CustomerId).FullName);
        }

        [Fact]
        public void CustomersAreListedAndFoundInManyWays()
        {
            string name = "查询" + Seed.Id().Substring(0, 6);
            CustomerEntity brand = Brand(name);
            CustomerEntity agent = Child(brand, 2, name + "代理");
            CustomerEntity store = Child(agent, 3, name + "门店");
            var pagination = new Pagination { page = 1, rows = 10, sidx = "FullName", sord = "asc" };

            Assert.Contains(service.GetList(), c => c.CustomerId == store.CustomerId);
            // device 11 finds the brand by one of its domains. device 1 with the same domain finds
            // nothing.
            Assert.Equal(brand.CustomerId, service.GetList(new ReqClientEditCustomerEntity { device = 11, Domain = name + ".example" }).Single().CustomerId);
            Assert.Empty(service.GetList(new ReqClientEditCustomerEntity { device = 1, Domain = name + ".example" }));
            // In the JSON, "condition" names the column to search and "keyword" gives the text.
            Assert.Equal(brand.CustomerId, service.GetPageList(pagination, "{\"condition\":\"FullName\",\"keyword\":\"" + name + "\"}").Single().CustomerId);
            Assert.Equal(store.CustomerId, service.GetStorePageList(pagination, "{\"topId\":\"" + brand.CustomerId + "\",\"AgentId\":\"" + agent.CustomerId + "\"}").Single().CustomerId);
            // Child gives only the agent and the store Province "广东", so 2 matches are expected.
            Assert.Equal(2, service.GetPageList(pagination, new ReqClientGetListCustomerEntity { manageId = brand.CustomerId, Province = "广东" }).Count());
            Assert.Equal(store.CustomerId, service.GetPageList(pagination, new ReqClientGetListCustomerEntity { manageId = brand.CustomerId, Layer = 3 }).Single().CustomerId);
            Assert.Contains(service.GetTopCustomerList(), c => c.CustomerId == brand.CustomerId);
            // Reading the store's ClassList, GetManageList is expected to return store, agent and
            // brand, the reverse of the chain.
            Assert.Equal(new[] { store.CustomerId, agent.CustomerId, brand.CustomerId }, service.GetManageList(service.GetEntity(store.CustomerId).ClassList).Select(c => c.CustomerId));
            Assert.Equal(2, service.GetSonOfCustomer(new ReqClientReportEntity { manageId = brand.CustomerId }).Count());
            // The brand has two descendants. With DateType 1 and a date range long past, none are
            // expected.
            Assert.Empty(service.GetSonOfCustomer(new ReqClientReportEntity { manageId = brand.CustomerId, DateType = 1, DateStart = "2000-01-01", DateEnd = "2000-01-02" }));

            Assert.Equal(brand.CustomerId, service.GetTopEntity(store.CustomerId).CustomerId);
            Assert.Equal(store.CustomerId, service.GetEntityByEnCode(service.GetEntity(store.CustomerId).EnCode).CustomerId);
            Assert.False(service.ExistFullName(name, null));
            Assert.True(service.ExistFullName(name, brand.CustomerId));
        }

        [Fact]
        public void RemovingACustomerSoftDeletesItsUsersGroupsAndTrail()
        {
            CustomerEntity brand = Brand("删" + Seed.Id().Substring(0, 6));
            Seed.Insert(new TrailRecordEntity { TrailId = Seed.Id(), ObjectId = brand.CustomerId, DeleteMark = 0 });
            // Removal is expected to be soft: DeleteMark 1 on the customer, its groups and its
            // trail record, and EnabledMark 0 on its users. The customer then drops out of
            // GetList.
            service.RemoveForm(brand.CustomerId);
            var db = new RepositoryFactory().BaseRepository();
            Assert.Equal(1, service.GetEntity(brand.CustomerId).DeleteMark);
            Assert.All(db.IQueryable<CustomerContactEntity>(c => c.CustomerId == brand.CustomerId).ToList(), c => Assert.Equal(0, c.EnabledMark));
            Assert.All(db.IQueryable<CustomerGroupEntity>(g => g.CustomerId == brand.CustomerId).ToList(), g => Assert.Equal(1, g.DeleteMark));
            Assert.Equal(1, db.FindEntity<TrailRecordEntity>(t => t.ObjectId == brand.CustomerId).DeleteMark);
            Assert.DoesNotContain(service.GetList(), c => c.CustomerId == brand.CustomerId);
        }

        [Fact]
        public void ACustomersStateIsChanged()
        {
            // The row is inserted directly. The FullName check after the two calls shows that each
            // is expected to change only its own column.
            var customer = Seed.Insert(new CustomerEntity { CustomerId = Seed.Id(), FullName = "状态", CheckMark = 0, EnabledMark = 1 });
            service.OpenCheckMark(customer.CustomerId, 1);
            service.UpdateState(customer.CustomerId, 0);
            CustomerEntity read = service.GetEntity(customer.CustomerId);
            Assert.Equal(1, read.CheckMark);
            Assert.Equal(0, read.EnabledMark);
            Assert.Equal("状态", read.FullName);
        }
    }
}
