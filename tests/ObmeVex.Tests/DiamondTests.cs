/*
 * Exercises DiamondService against a shared store filled through Seed: single saves, partial
 * updates, bulk saves and removal; supplier-scoped paging, filters and batch updates; and the
 * client search that applies three customer rates and brand and factory visibility rules. Each
 * test makes fresh Seed.Id() factory ids, so its counts and Single() checks see only its own rows
 * even though other tests write to the same tables. The Diamond and Rate helpers build fixtures,
 * and every mutation is followed by a read that checks the stored state.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.Service.ProductManage;
using ObmeVex.Application.WCF.Entity.Client;
using ObmeVex.Application.WCF.Entity.FactoryBase;
using ObmeVex.Util.WebControl;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class DiamondTests
    {
        private readonly DiamondService service = new DiamondService();

        /// <summary>
        /// Inserts straight through Seed.Insert, bypassing the service, with a fixed Label, Spot
        /// and Location; status defaults to 1, and the client test expects a diamond with status 2
        /// to be left out of results.
        /// </summary>
        private static DiamondEntity Diamond(string factoryId, string certificate, decimal carat, decimal price, string color = "D", int status = 1)
        {
            return Seed.Insert(new DiamondEntity { DiamondId = Seed.Id(), FactoryId = factoryId, Certificate = certificate, Carat = carat, Price = price, Color = color, Label = "GIA", Status = status, Spot = 1, Location = "深圳" });
        }
        private static CustomerRateEntity Rate(string customerId, decimal rate)
        {
            // Every property whose name starts with "Dia" gets the same multiplier through
            // reflection, so whichever of these rate columns the service reads for diamonds, it
            // finds the given value.
            var entity = new CustomerRateEntity { CustomerId = customerId };
            foreach (var property in typeof(CustomerRateEntity).GetProperties().Where(p => p.Name.StartsWith("Dia")))
                property.SetValue(entity, rate);
            return entity;
        }

        [Fact]
        public void DiamondsAreReadAndWrittenOneByOneAndInBulk()
        {
            var diamond = new DiamondEntity { FactoryId = Seed.Id(), Certificate = "C1", Status = 1 };
            // An empty key means insert; the service fills DiamondId on the passed entity, which
            // the following lines rely on.
            service.SaveForm("", diamond);
            // Saving with a key and an entity that only sets Price is a partial update: the next
            // assert expects Certificate to keep "C1".
            service.SaveForm(diamond.DiamondId, new DiamondEntity { Price = 100m });
            Assert.Equal("C1", service.GetEntity(diamond.DiamondId).Certificate);
            Assert.Equal(100m, service.GetEntity(diamond.DiamondId).Price);
            var bulk = new List<DiamondEntity> { new DiamondEntity { DiamondId = Seed.Id(), FactoryId = diamond.FactoryId }, new DiamondEntity { DiamondId = Seed.Id(), FactoryId = diamond.FactoryId } };
            service.Save(bulk);
            // One form-saved diamond plus two bulk-saved ones share the factory id, giving 3.
            Assert.Equal(3, service.GetList(null).Count(d => d.FactoryId == diamond.FactoryId));
            Assert.NotEmpty(service.GetPageList(new Pagination { page = 1, rows = 2 }, ""));
            service.RemoveForm(diamond.DiamondId);
            // Removal is a hard delete here: GetEntity returns null, unlike the soft-deleted
            // logins and factories elsewhere.
            Assert.Null(service.GetEntity(diamond.DiamondId));
        }

        [Fact]
        public void SupplierListFiltersAndBulkActionsStayInItsOwnDiamonds()
        {
            string factory = Seed.Id(), other = Seed.Id();
            DiamondEntity small = Diamond(factory, "GIA-1", 0.3m, 1000m, "D"), big = Diamond(factory, "GIA-2", 1.2m, 9000m, "E");
            // Belongs to the second factory and must never appear in the first factory's lists or
            // be touched by its batch updates.
            Diamond(other, "GIA-3", 0.3m, 1000m);

            var pagination = new Pagination { page = 1, rows = 10, sidx = "Carat", sord = "desc" };
            var all = service.GetPageList(pagination, new ReqFactoryGetListDiamondEntity { manageId = factory }).ToList();
            // Sorted by Carat descending, so big (1.2) comes before small (0.3).
            Assert.Equal(new[] { big.DiamondId, small.DiamondId }, all.Select(d => d.DiamondId));
            // Color D plus CaratEnd 1 keeps only small: big is color E and 1.2 carat.
            Assert.Equal(small.DiamondId, service.GetPageList(pagination, new ReqFactoryGetListDiamondEntity { manageId = factory, Colors = new List<string> { "D" }, CaratEnd = 1m }).Single().DiamondId);
            // The search text matches big's certificate, and PriceStart 5000 would also drop small
            // at 1000.
            Assert.Equal(big.DiamondId, service.GetPageList(pagination, new ReqFactoryGetListDiamondEntity { manageId = factory, SearchString = "GIA-2", PriceStart = 5000m }).Single().DiamondId);

            // Only the listed id is updated, so big keeps status 1 while small gets status 3 and
            // the remark.
            service.BatchUpdate(new ReqFactoryEditListDiamondEntity { manageId = factory, DiamondIds = new List<string> { small.DiamondId }, Status = 3, Remarks = "已售" });
            DiamondEntity sold = service.GetEntity(small.DiamondId);
            Assert.Equal(3, sold.Status);
            Assert.Equal("已售", sold.Remarks);
            Assert.Equal(1, service.GetEntity(big.DiamondId).Status);
            // No DiamondIds means the delete mark is applied to all of this factory's diamonds;
            // the other factory's single diamond stays listed.
            service.BatchUpdate(new ReqFactoryEditListDiamondEntity { manageId = factory, DeleteMark = 1 });
            Assert.Empty(service.GetPageList(pagination, new ReqFactoryGetListDiamondEntity { manageId = factory }));
            Assert.Single(service.GetPageList(pagination, new ReqFactoryGetListDiamondEntity { manageId = other }));
        }

        [Fact]
        public void ClientSearchMarksUpThreeLevelsAndKeepsToWhatBrandAndCustomerMaySee()
        {
            string factory = Seed.Id();
            // Only this diamond should pass: V2 is color F, outside D and E; V3 at 3.5 carat is
            // above the brand's CaratEnd of 3; V4 has status 2.
            DiamondEntity d = Diamond(factory, "V1", 0.5m, 1000m, "D");
            Diamond(factory, "V2", 0.5m, 1000m, "F");
            Diamond(factory, "V3", 3.5m, 1000m, "D");
            Diamond(factory, "V4", 0.5m, 1000m, "D", status: 2);
            string[] customers = { Seed.Id(), Seed.Id(), Seed.Id() };
            // The three rates compound level by level: 1000 × 1.1 = 1100 (PriceA), 1100 × 1.2 =
            // 1320 (PriceB), 1320 × 1.5 = 1980 (PriceC). The "[]" arrays mean no restriction on
            // that attribute; a non-empty array on either list limits what may be seen.
            var data = new ReqClientGetListDiamondEntity
            {
                stringCustomerIds = customers,
                customerRateList = new[] { Rate(customers[0], 1.1m), Rate(customers[1], 1.2m), Rate(customers[2], 1.5m) },
                brandFactoryProductDiamondList = new[] { new BrandFactoryProductDiamondEntity { FactoryId = factory, Spot = "[]", Label = "[]", Color = "[\"D\",\"E\"]", Clarity = "[]", Cut = "[]", Polish = "[]", Symmetry = "[]", Fluorescence = "[]", Shape = "[]", CaratStart = 0m, CaratEnd = 3m } },
                factoryProductDiamondList = new[] { new FactoryProductDiamondEntity { FactoryId = factory, Spot = "[]", Label = "[]", Color = "[\"D\",\"E\"]", Clarity = "[]", Cut = "[]", Polish = "[]", Symmetry = "[]", Fluorescence = "[]", Shape = "[]" } }
            };
            var pagination = new Pagination { page = 1, rows = 10, sidx = "PriceC", sord = "asc" };

            FlyDiamondEntity row = service.GetPageList(pagination, data).Single();
            Assert.Equal(d.DiamondId, row.DiamondId);
            // The service writes the total match count back into pagination.records.
            Assert.Equal(1, pagination.records);
            Assert.Equal(1100m, row.PriceA);
            Assert.Equal(1320m, row.PriceB);
            Assert.Equal(1980m, row.PriceC);
            BrandFactoryProductDiamondEntity brand = data.brandFactoryProductDiamondList.Single();
            FactoryProductDiamondEntity own = data.factoryProductDiamondList.Single();
            own.Color = "[\"F\"]";
            // The factory list now allows only F while the brand allows D and E, so the D diamond
            // is hidden: both lists must admit a diamond.
            Assert.Empty(service.GetPageList(pagination, data));
            brand.Color = "[\"D\",\"E\"]"; own.Color = "[]";
            // An empty factory color list leaves the brand's D and E in force, so the D diamond
            // shows again; the next step checks the reverse.
            Assert.Equal(d.DiamondId, service.GetPageList(pagination, data).Single().DiamondId);
            brand.Color = "[]"; own.Color = "[\"D\"]";
            Assert.Equal(d.DiamondId, service.GetPageList(pagination, data).Single().DiamondId);
            data.PriceEnd = 1500m;
            // The base price 1000 and PriceA and PriceB are all under 1500, so the expected empty
            // result means the bound is compared with a marked-up price; of the three, only PriceC
            // (1980) is above it.
            Assert.Empty(service.GetPageList(pagination, data));
            data.brandFactoryProductDiamondList = new BrandFactoryProductDiamondEntity[0];
            // With no brand entries the search returns null, not an empty sequence.
            Assert.Null(service.GetPageList(pagination, data));
        }
    }
}
