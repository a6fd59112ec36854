/*
 * Exercises the new-product campaign service and its entry service against the repository's
 * database. Each test makes its own keys with Seed.Id and asserts only on rows it created.
 * Campaign inserts a campaign through SaveForm with an empty key. The tests then check paging and
 * search per customer; enabling, disabling, soft and hard deletion through BatchUpdate and
 * RemoveForm; and entries saved together with an ActivityCodeEntity.
 */
using ObmeVex.Application.Entity.ActivityManage;
using ObmeVex.Application.Service.ActivityManage;
using ObmeVex.Application.WCF.Entity.ClientUser;
using ObmeVex.Data.Repository;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class ActivityTests
    {
        private readonly ActivityNewProductService service = new ActivityNewProductService();
        private readonly ActivityNewProductEntryService entryService = new ActivityNewProductEntryService();

        /// <summary>
        /// NewProductId is set here, before saving, so callers can use the returned entity's key
        /// straight away. An empty first argument to SaveForm is the insert path.
        /// </summary>
        private ActivityNewProductEntity Campaign(string customerId, string title, DateTime openDate)
        {
            var campaign = new ActivityNewProductEntity { NewProductId = Seed.Id(), CustomerId = customerId, Title = title, SubTitle = "副标题", OpenDate = openDate, DeleteMark = 0, EnabledMark = 1 };
            service.SaveForm("", campaign);
            return campaign;
        }

        [Fact]
        public void CampaignsAreListedForACustomer()
        {
            string customer = Seed.Id();
            Campaign(customer, "春季新品", DateTime.Now.AddDays(-1));
            Campaign(customer, "夏季新品", DateTime.Now.AddDays(5));
            // This campaign has the same title but belongs to another customer. The counts of 2
            // below therefore show that manageId limits the list to one customer.
            Campaign(Seed.Id(), "春季新品", DateTime.Now.AddDays(-1));

            // The same Pagination goes to every call below. Its records is read after the first
            // call, so GetPageList is expected to write the total count back into it.
            var pagination = new Pagination { page = 1, rows = 10, sidx = "Title", sord = "asc" };
            Assert.Equal(2, service.GetPageList(pagination, new ReqClientGetListActivityNewProductEntity { manageId = customer }).Count());
            Assert.Equal(2, pagination.records);
            // With the extra true argument, only the campaign whose OpenDate was a day ago is
            // expected back, not the one opening in five days.
            Assert.Equal("春季新品", service.GetPageList(pagination, new ReqClientGetListActivityNewProductEntity { manageId = customer }, true).Single().Title);
            Assert.Equal("夏季新品", service.GetPageList(pagination, new ReqClientGetListActivityNewProductEntity { manageId = customer, SearchString = "夏" }).Single().Title);
        }

        [Fact]
        public void CampaignsAreSavedEnabledDisabledAndDeleted()
        {
            ActivityNewProductEntity a = Campaign(Seed.Id(), "甲", DateTime.Now), b = Campaign(Seed.Id(), "乙", DateTime.Now), c = Campaign(Seed.Id(), "丙", DateTime.Now);
            // This update passes an entity that sets only Title. The campaign is then read back by
            // the original key, so SaveForm is expected to update the existing row instead of
            // inserting one.
            service.SaveForm(a.NewProductId, new ActivityNewProductEntity { Title = "甲改" });
            Assert.Equal("甲改", service.GetEntity(a.NewProductId).Title);
            Assert.Contains(service.GetList(null), x => x.NewProductId == c.NewProductId);

            service.BatchUpdate(new ReqClientActivityNewProductEntity { NewProductIds = new List<string> { a.NewProductId, b.NewProductId }, EnabledMark = 0 });
            // This batch update names no ids. The assertion on c below expects it to change
            // nothing, since c stays enabled.
            service.BatchUpdate(new ReqClientActivityNewProductEntity { EnabledMark = 0 });
            Assert.Equal(0, service.GetEntity(b.NewProductId).EnabledMark);
            Assert.Equal(1, service.GetEntity(c.NewProductId).EnabledMark);
            // a was disabled above, so GetList(null) is expected to leave out disabled campaigns.
            Assert.DoesNotContain(service.GetList(null), x => x.NewProductId == a.NewProductId);
            service.BatchUpdate(new ReqClientActivityNewProductEntity { NewProductIds = new List<string> { a.NewProductId }, DeleteMark = 1 });
            Assert.Equal(1, service.GetEntity(a.NewProductId).DeleteMark);

            service.RemoveForm(c.NewProductId);
            // GetEntity returns null after RemoveForm, so the row is removed outright. This
            // differs from DeleteMark = 1 above, which leaves a readable row.
            Assert.Null(service.GetEntity(c.NewProductId));
        }

        [Fact]
        public void CampaignEntriesAreSavedWithTheirCodesSearchedAndDeleted()
        {
            string campaignId = Seed.Id();
            var entries = new List<ActivityNewProductEntryEntity>();
            // "B款" is saved before "A款". The ordered assertion at 307 therefore shows that GetList
            // sorts its result instead of keeping insertion order.
            foreach (var title in new[] { "B款", "A款" })
            {
                var entry = new ActivityNewProductEntryEntity { NewProductEntryId = Seed.Id(), NewProductId = campaignId, Title = title, CodeNo = "C" + title, SortCode = 1, DeleteMark = 0 };
                entryService.SaveForm("", entry, new ActivityCodeEntity { CodeId = Seed.Id(), CodeNo = entry.CodeNo, ValueId = entry.NewProductEntryId });
                entries.Add(entry);
            }
            var keep = new ActivityNewProductEntryEntity { NewProductEntryId = Seed.Id(), NewProductId = campaignId, Title = "丙款", DeleteMark = 0 };
            entryService.SaveForm("", keep, new ActivityCodeEntity { CodeId = Seed.Id(), ValueId = keep.NewProductEntryId });
            // This edit passes null for the code and an entity that sets only SortCode 9. That
            // moves keep after the two entries with SortCode 1.
            entryService.SaveForm(keep.NewProductEntryId, new ActivityNewProductEntryEntity { SortCode = 9 }, null);

            Assert.Equal(new[] { "A款", "B款", "丙款" }, entryService.GetList(new ReqClientGetListActivityNewProductEntryEntity { NewProductId = campaignId }).Select(e => e.Title));
            // "CB" matches B's CodeNo "CB款" but not A's "CA款", so SearchString is expected to
            // search CodeNo as well as titles.
            Assert.Equal("B款", entryService.GetList(new ReqClientGetListActivityNewProductEntryEntity { NewProductId = campaignId, SearchString = "CB" }).Single().Title);

            // A batch with ids and no marks is expected to remove those entries from the list and
            // delete their code rows, as 313 and 314 check. The next call has an empty id list and
            // is expected to leave keep untouched.
            entryService.BatchUpdate(new ReqClientActivityNewProductEntryEntity { NewProductEntryIds = entries.Select(e => e.NewProductEntryId).ToList() });
            entryService.BatchUpdate(new ReqClientActivityNewProductEntryEntity { NewProductEntryIds = new List<string>() });
            Assert.Equal("丙款", entryService.GetList(new ReqClientGetListActivityNewProductEntryEntity { NewProductId = campaignId }).Single().Title);
            var codes = new RepositoryFactory().BaseRepository().IQueryable<ActivityCodeEntity>(x => x.ValueId == keep.NewProductEntryId || x.ValueId == entries[0].NewProductEntryId).ToList();
            Assert.Equal(keep.NewProductEntryId, codes.Single().ValueId);
            entryService.RemoveForm(keep.NewProductEntryId);
            Assert.Null(entryService.GetEntity(keep.NewProductEntryId));
        }
    }
}
