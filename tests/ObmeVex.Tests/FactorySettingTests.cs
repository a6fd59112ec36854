/*
 * Tests four factory lookup services: product tags with their tag items, channels, gold type items
 * and main stones. They share one shape: SaveForm for a single create or update, Save taking a
 * dictionary of entity lists keyed by OperationType, SaveLines taking JSON with addData,
 * removeData and editData arrays, and GetList(factoryId) ordered by SortCode. Each test uses a new
 * factory id and inserts rows for another factory to check that lists are scoped. The tag and gold
 * tests also check that some fields sent with an add are not stored, and that a SaveLines batch
 * can throw.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Application.Service.FactoryManage;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class FactorySettingTests
    {
        /// <summary>
        /// Each argument is the comma-separated object text that goes inside one array; an empty
        /// string gives an empty array.
        /// </summary>
        private static string Lines(string add, string remove, string edit)
        {
            return "{\"addData\":[" + add + "],\"removeData\":[" + remove + "],\"editData\":[" + edit + "]}";
        }

        [Fact]
        public void TagGroupsAreReadMaintainedAndTheirItemsBatchSaved()
        {
            var service = new ProductTagService();
            string factoryId = Seed.Id();
            var own = new ProductTagEntity { FactoryId = factoryId, TagName = "风格", SortCode = 2 };
            service.SaveForm("", own);
            service.Save(new Dictionary<OperationType, List<ProductTagEntity>> { { OperationType.Insert, new List<ProductTagEntity> { new ProductTagEntity { ProductTagId = Seed.Id(), FactoryId = factoryId, TagName = "材质", SortCode = 1 } } } });
            Seed.Insert(new ProductTagEntity { ProductTagId = Seed.Id(), FactoryId = Seed.Id(), TagName = "他厂" });
            // Rename through a partial update; the tag keeps its factory and SortCode 2, so it
            // still sorts after the SortCode 1 tag.
            service.SaveForm(own.ProductTagId, new ProductTagEntity { TagName = "款式" });

            var list = service.GetList(factoryId).ToList();
            // Other factories' tags are excluded, but the list may also hold tags with no factory,
            // which is why the next assert filters by factory id.
            Assert.DoesNotContain(list, t => t.TagName == "他厂");
            Assert.Equal(new[] { "材质", "款式" }, list.Where(t => t.FactoryId == factoryId).Select(t => t.TagName));
            // Without a factory id, only tags with no FactoryId are returned.
            Assert.All(service.GetList(null), t => Assert.Null(t.FactoryId));

            var itemService = new ProductTagItemService();
            // ProductTagService.SaveLines writes tag items, which ProductTagItemService then
            // reads.
            service.SaveLines(Lines("{\"FactoryId\":\"" + factoryId + "\",\"TagItemName\":\"简约\",\"SortCode\":5}", "", ""));
            ProductTagItemEntity item = itemService.GetList(factoryId).Single();
            // SortCode 5 was sent with the add, but the stored item has 0.
            Assert.Equal(0, item.SortCode);
            service.SaveLines(Lines("", "", "{\"ProductTagItemId\":\"" + item.ProductTagItemId + "\",\"TagItemName\":\"极简\"}"));
            // An edit that names only the id and the new name keeps the item's FactoryId.
            Assert.Equal(factoryId, itemService.GetEntity(item.ProductTagItemId).FactoryId);
            Assert.Equal("极简", itemService.GetEntity(item.ProductTagItemId).TagItemName);
            var other = Seed.Insert(new ProductTagItemEntity { ProductTagItemId = Seed.Id(), FactoryId = Seed.Id(), TagItemName = "复古" });
            // The edit of the other factory's item uses a 60-character name to make the batch
            // fail, and the call must throw rather than return.
            Assert.ThrowsAny<Exception>(() => service.SaveLines(Lines("", "{\"ProductTagItemId\":\"" + item.ProductTagItemId + "\"}", "{\"ProductTagItemId\":\"" + other.ProductTagItemId + "\",\"TagItemName\":\"" + new string('长', 60) + "\"}")));
            // The item is deleted directly, and the SaveLines remove that follows must not throw
            // for an id that no longer exists.
            Seed.RunWithoutWaiting("delete from Factory_ProductTagItem where ProductTagItemId='" + item.ProductTagItemId + "'");
            service.SaveLines(Lines("", "{\"ProductTagItemId\":\"" + item.ProductTagItemId + "\"}", ""));
            Assert.Empty(itemService.GetList(factoryId));

            service.RemoveForm(own.ProductTagId);
            // Removing a tag is a hard delete: GetEntity returns null.
            Assert.Null(service.GetEntity(own.ProductTagId));
        }

        [Fact]
        public void ChannelsAreReadAndMaintainedSinglyByDictionaryAndByJson()
        {
            var service = new ProductChannelService();
            string factoryId = Seed.Id();
            var b = new ProductChannelEntity { FactoryId = factoryId, ChannelName = "现货", SortCode = 2 };
            service.SaveForm("", b);
            var a = new ProductChannelEntity { ProductChannelId = Seed.Id(), FactoryId = factoryId, ChannelName = "订货", SortCode = 1 };
            service.Save(new Dictionary<OperationType, List<ProductChannelEntity>> { { OperationType.Add, new List<ProductChannelEntity> { a } } });
            // Ordered by SortCode, so the channel saved second with SortCode 1 comes first.
            Assert.Equal(new[] { "订货", "现货" }, service.GetList(factoryId).Select(c => c.ChannelName));

            // One call adds a channel with SortCode 3, removes a and renames b.
            service.SaveLines(Lines("{\"FactoryId\":\"" + factoryId + "\",\"ChannelName\":\"定制\",\"SortCode\":3}", "{\"ProductChannelId\":\"" + a.ProductChannelId + "\"}", "{\"ProductChannelId\":\"" + b.ProductChannelId + "\",\"ChannelName\":\"现货2\"}"));
            Assert.Equal(new[] { "现货2", "定制" }, service.GetList(factoryId).Select(c => c.ChannelName));
            // The edit JSON had no SortCode, so b keeps its 2 and still sorts before the new
            // channel.
            Assert.Equal(2, service.GetEntity(b.ProductChannelId).SortCode);
            // An Edit entry with an empty list is accepted next to the Delete entry.
            service.Save(new Dictionary<OperationType, List<ProductChannelEntity>> { { OperationType.Delete, new List<ProductChannelEntity> { b } }, { OperationType.Edit, new List<ProductChannelEntity>() } });
            Assert.Single(service.GetList(factoryId));
            var pagination = new Pagination { page = 1, rows = 1 };
            // One row per page with a null query still returns exactly one row.
            Assert.Single(service.GetPageList(pagination, null));
        }

        [Fact]
        public void GoldTypeItemsAreMaintainedAndBatchEditsAreStamped()
        {
            // Sets the current operator, whose UserId the service stamps as ModifyUserId on edits.
            OperatorProvider.Provider.AddCurrent(new Operator { UserId = "op9", UserName = "操作员" });
            var service = new ProductGoldTypeItemService();
            string factoryId = Seed.Id();
            service.SaveLines(Lines("{\"FactoryId\":\"" + factoryId + "\",\"GoldTypeItemName\":\"18K\",\"Price\":300}", "", ""));
            ProductGoldTypeItemEntity item = service.GetList(factoryId).Single();
            // Price 300 was sent with the add, but the stored row has 0.
            Assert.Equal(0m, item.Price);

            service.SaveLines(Lines("", "", "{\"ProductGoldTypeItemId\":\"" + item.ProductGoldTypeItemId + "\",\"Price\":420}"));
            ProductGoldTypeItemEntity edited = service.GetEntity(item.ProductGoldTypeItemId);
            // The edit sets Price and keeps the stored name, since the JSON carries only the id
            // and Price.
            Assert.Equal(420m, edited.Price);
            Assert.Equal("18K", edited.GoldTypeItemName);
            Assert.Equal("op9", edited.ModifyUserId);
            var other = Seed.Insert(new ProductGoldTypeItemEntity { ProductGoldTypeItemId = Seed.Id(), FactoryId = Seed.Id(), GoldTypeItemName = "足金" });
            // Same pattern as the tag items: a batch that removes this item and edits another
            // factory's item with a 60-character name must throw.
            Assert.ThrowsAny<Exception>(() => service.SaveLines(Lines("", "{\"ProductGoldTypeItemId\":\"" + item.ProductGoldTypeItemId + "\"}", "{\"ProductGoldTypeItemId\":\"" + other.ProductGoldTypeItemId + "\",\"GoldTypeItemName\":\"" + new string('长', 60) + "\"}")));
            Seed.RunWithoutWaiting("delete from Factory_ProductGoldTypeItem where ProductGoldTypeItemId='" + item.ProductGoldTypeItemId + "'");

            service.SaveForm(item.ProductGoldTypeItemId, new ProductGoldTypeItemEntity { SortCode = 1 });
            service.Save(new Dictionary<OperationType, List<ProductGoldTypeItemEntity>> { { OperationType.Add, new List<ProductGoldTypeItemEntity> { new ProductGoldTypeItemEntity { ProductGoldTypeItemId = Seed.Id(), FactoryId = factoryId } } } });
            // The expected count is 2: the item under its old id plus the row just added.
            Assert.Equal(2, service.GetList(factoryId).Count());
            service.RemoveForm(item.ProductGoldTypeItemId);
            // RemoveForm by the old id leaves the added row only.
            Assert.Single(service.GetList(factoryId));
        }

        [Fact]
        public void MainStonesAndTagItemsAreMaintained()
        {
            var stones = new ProductMainStoneService();
            string factoryId = Seed.Id();
            var stone = new ProductMainStoneEntity { FactoryId = factoryId, MainStoneName = "钻石", SortCode = 2 };
            stones.SaveForm("", stone);
            stones.SaveLines(Lines("{\"FactoryId\":\"" + factoryId + "\",\"MainStoneName\":\"红宝石\",\"SortCode\":1}", "", ""));
            // Ordered by SortCode: the stone added through SaveLines with SortCode 1 comes ahead
            // of the form-saved stone with SortCode 2.
            Assert.Equal(new[] { "红宝石", "钻石" }, stones.GetList(factoryId).Select(s => s.MainStoneName));
            // An Edit entry carrying only the id and a new name renames the stone.
            stones.Save(new Dictionary<OperationType, List<ProductMainStoneEntity>> { { OperationType.Edit, new List<ProductMainStoneEntity> { new ProductMainStoneEntity { ProductMainStoneId = stone.ProductMainStoneId, MainStoneName = "钻" } } } });
            Assert.Equal("钻", stones.GetEntity(stone.ProductMainStoneId).MainStoneName);
            stones.RemoveForm(stone.ProductMainStoneId);
            Assert.Single(stones.GetList(factoryId));

            var items = new ProductTagItemService();
            var item = new ProductTagItemEntity { FactoryId = factoryId, TagItemName = "热卖", SortCode = 1 };
            items.SaveForm("", item);
            items.Save(new Dictionary<OperationType, List<ProductTagItemEntity>> { { OperationType.Add, new List<ProductTagItemEntity> { new ProductTagItemEntity { ProductTagItemId = Seed.Id(), FactoryId = factoryId, TagItemName = "新品", SortCode = 0 } } } });
            // SortCode 0 sorts ahead of 1.
            Assert.Equal(new[] { "新品", "热卖" }, items.GetList(factoryId).Select(i => i.TagItemName));
            items.SaveForm(item.ProductTagItemId, new ProductTagItemEntity { TagItemName = "爆款" });
            // The first item is the SortCode 0 one, so the renamed item is the only one left.
            items.RemoveForm(items.GetList(factoryId).First().ProductTagItemId);
            Assert.Equal("爆款", items.GetList(factoryId).Single().TagItemName);
        }
    }
}
