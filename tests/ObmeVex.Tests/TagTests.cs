/*
 * Tests the tag type, tag item and tag-to-product link services through create, read, list, page,
 * update and delete. The tag tests rely on OperatorProvider's current operator for the creator and
 * modifier ids, and also check that two threads saving at once each record their own operator.
 * Removing a tag type or a tag item soft-deletes it by setting DeleteMark 1, while links to
 * products are removed outright.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.Service.ProductManage;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace ObmeVex.Tests
{
    public class TagTests
    {
        private readonly TagService tagService = new TagService();
        private readonly TagItemService tagItemService = new TagItemService();
        private readonly TagAlbumsService tagAlbumsService = new TagAlbumsService();

        private TagEntity NewTag(string factoryId, string name)
        {
            var tag = new TagEntity { FactoryId = factoryId, TagName = name, SortCode = 1 };
            // An empty key means create; the caller then reads tag.TagId, so SaveForm must set the
            // key on the passed object.
            tagService.SaveForm("", tag);
            return tag;
        }

        [Fact]
        public void TagTypesAreListedSearchedAndEdited()
        {
            OperatorProvider.Provider.AddCurrent(new Operator { UserId = "u1", UserName = "张三" });
            string factoryId = Guid.NewGuid().ToString();
            string name = "款式" + Guid.NewGuid().ToString("N").Substring(0, 8);
            TagEntity own = NewTag(factoryId, "a" + name);
            // A tag with no factory counts as common and is expected in every factory's list.
            TagEntity common = NewTag(null, "b" + name);
            NewTag(Guid.NewGuid().ToString(), "c" + name);

            TagEntity read = tagService.GetEntity(own.TagId);
            Assert.Equal(0, read.DeleteMark);
            Assert.Equal("u1", read.CreateUserId);

            var mine = tagService.GetList(factoryId).Select(t => t.TagId).ToList();
            Assert.Contains(own.TagId, mine);
            Assert.Contains(common.TagId, mine);
            Assert.DoesNotContain(tagService.GetList(factoryId), t => t.TagName == "c" + name);

            var pagination = new Pagination { page = 1, rows = 2, sidx = "TagName", sord = "desc" };
            // All three tags contain the keyword, so records is 3; sorted by TagName desc, the "c"
            // tag comes first and the page holds two of them.
            var page = tagService.GetPageList(pagination, "{\"condition\":\"TagName\",\"keyword\":\"" + name + "\"}").ToList();
            Assert.Equal(3, pagination.records);
            Assert.Equal("c" + name, page[0].TagName);
            Assert.Equal(2, page.Count);

            // This partial update must keep FactoryId and write the current operator into
            // ModifyUserId.
            tagService.SaveForm(own.TagId, new TagEntity { TagName = name + "改" });
            read = tagService.GetEntity(own.TagId);
            Assert.Equal(name + "改", read.TagName);
            Assert.Equal(factoryId, read.FactoryId);
            Assert.Equal("u1", read.ModifyUserId);

            Assert.Equal(new[] { common.TagId, own.TagId }.OrderBy(x => x), tagService.GetList(new List<string> { own.TagId, common.TagId }).Select(t => t.TagId).OrderBy(x => x));
            // An empty id list must give an empty result rather than every tag.
            Assert.Empty(tagService.GetList(new List<string>()));

            // The barrier releases both tasks only after each has set its operator, so the two
            // saves overlap.
            var ready = new Barrier(2);
            Func<string, Task<TagEntity>> saveAs = user => Task.Run(() =>
            {
                OperatorProvider.Provider.AddCurrent(new Operator { UserId = user });
                ready.SignalAndWait();
                return NewTag(factoryId, user + name);
            });
            Task<TagEntity>[] saved = { saveAs("甲"), saveAs("乙") };
            // Each name starts with its one-character user, so every tag's CreateUserId must be
            // that thread's own operator and not the other's.
            Assert.All(saved, t => Assert.Equal(t.Result.TagName.Substring(0, 1), tagService.GetEntity(t.Result.TagId).CreateUserId));
        }

        [Fact]
        public void RemovingATagTypeSoftDeletesItAndItsItems()
        {
            TagEntity tag = NewTag("f", "材质");
            var item = new TagItemEntity { TagId = tag.TagId, TagItemName = "黄金" };
            tagItemService.SaveForm("", item);

            // Removing a tag type also marks its items; both keep their names and stay readable by
            // id.
            tagService.RemoveForm(tag.TagId);

            TagEntity read = tagService.GetEntity(tag.TagId);
            Assert.Equal(1, read.DeleteMark);
            Assert.Equal("材质", read.TagName);
            TagItemEntity readItem = tagItemService.GetEntity(item.TagItemId);
            Assert.Equal(1, readItem.DeleteMark);
            Assert.Equal("黄金", readItem.TagItemName);
            Assert.DoesNotContain(tagService.GetList("f"), t => t.TagId == tag.TagId);
        }

        [Fact]
        public void TagItemsAreListedSearchedEditedAndSoftDeleted()
        {
            TagEntity tag = NewTag("f", "风格");
            var a = new TagItemEntity { TagId = tag.TagId, TagItemName = "简约", SortCode = 2 };
            var b = new TagItemEntity { TagId = tag.TagId, TagItemName = "复古" };
            tagItemService.SaveForm("", a);
            tagItemService.SaveForm("", b);
            // A tag item saved without a SortCode is stored with 0.
            Assert.Equal(0, tagItemService.GetEntity(b.TagItemId).SortCode);

            // b with sort code 0 is listed before a with 2.
            Assert.Equal(new[] { b.TagItemId, a.TagItemId }, tagItemService.GetList("{\"TagId\":\"" + tag.TagId + "\"}").Select(t => t.TagItemId));
            var pagination = new Pagination { page = 1, rows = 10, sidx = "SortCode", sord = "asc" };
            // TagItemName in the filter matches by part: "简" finds only "简约".
            var found = tagItemService.GetPageList(pagination, "{\"TagId\":\"" + tag.TagId + "\",\"TagItemName\":\"简\"}").ToList();
            Assert.Equal(1, pagination.records);
            Assert.Equal(a.TagItemId, found.Single().TagItemId);

            tagItemService.SaveForm(a.TagItemId, new TagItemEntity { TagItemName = "极简" });
            Assert.Equal(tag.TagId, tagItemService.GetEntity(a.TagItemId).TagId);
            Assert.Equal("极简", tagItemService.GetList(new List<string> { a.TagItemId }).Single().TagItemName);

            tagItemService.RemoveForm(a.TagItemId);
            Assert.Equal(new[] { b.TagItemId }, tagItemService.GetList("{\"TagId\":\"" + tag.TagId + "\"}").Select(t => t.TagItemId));
            // A removed item leaves the TagId list but is still returned when fetched by id.
            Assert.Single(tagItemService.GetList(new List<string> { a.TagItemId }));
        }

        [Fact]
        public void TagItemsAreLinkedToProductsAndReadBack()
        {
            string p1 = Guid.NewGuid().ToString(), p2 = Guid.NewGuid().ToString();
            var link1 = new TagAlbumsEntity { ProductId = p1, TagId = "t", TagItemId = "i1", TagItemName = "黄金" };
            var link2 = new TagAlbumsEntity { ProductId = p2, TagId = "t", TagItemId = "i2", TagItemName = "铂金" };
            tagAlbumsService.SaveForm("", link1);
            tagAlbumsService.SaveForm("", link2);

            Assert.Equal("i1", tagAlbumsService.GetList(p1).Single().TagItemId);
            Assert.Equal("i2", tagAlbumsService.GetPageList(new Pagination { page = 1, rows = 10 }, p2).Single().TagItemId);
            // GetListByIds takes ids already quoted and joined by commas; an empty string gives an
            // empty list.
            Assert.Equal(new[] { "i1", "i2" }, tagAlbumsService.GetListByIds("'" + p1 + "','" + p2 + "'").Select(t => t.TagItemId).OrderBy(x => x));
            Assert.Empty(tagAlbumsService.GetListByIds(""));

            // Only TagItemId is set here, and TagItemName is expected to keep "黄金".
            tagAlbumsService.SaveForm(link1.TagAlbumsId, new TagAlbumsEntity { TagItemId = "i3" });
            Assert.Equal("黄金", tagAlbumsService.GetEntity(link1.TagAlbumsId).TagItemName);
            tagAlbumsService.RemoveForm(link1.TagAlbumsId);
            Assert.Null(tagAlbumsService.GetEntity(link1.TagAlbumsId));
            // With link1 removed only p2's link is left, and the unquoted list still finds it.
            Assert.Single(tagAlbumsService.GetListByIds(p1 + "," + p2));
        }
    }
}
