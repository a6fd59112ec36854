/*
 * Runs a small end-to-end demo. It registers an operator, saves one tag type and two tag items
 * under it, and links one item to a fresh product id. It then prints the tag type, its items and
 * the product's tag links.
 */
using ObmeVex.Application.Code;
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Application.Service.ProductManage;
using System;
using System.Collections.Generic;

namespace ObmeVex.Example
{
    /// <summary>
    /// 示例：登入操作员，建一个标签类型和两个标签，把一个标签挂到商品上，再读回
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The operator is registered before any save, so every save below runs with a current
            // user from OperatorProvider.
            OperatorProvider.Provider.AddCurrent(new Operator { UserId = "admin", UserName = "管理员" });

            var tagService = new TagService();
            var tagItemService = new TagItemService();
            var tagAlbumsService = new TagAlbumsService();

            var tag = new TagEntity { TagName = "材质", SortCode = 1 };
            // An empty keyValue is passed for a new record. tag.TagId is read right after, so the
            // code relies on SaveForm setting the key on this same object.
            tagService.SaveForm("", tag);
            var gold = new TagItemEntity { TagId = tag.TagId, TagItemName = "黄金", SortCode = 1 };
            var platinum = new TagItemEntity { TagId = tag.TagId, TagItemName = "铂金", SortCode = 2 };
            tagItemService.SaveForm("", gold);
            tagItemService.SaveForm("", platinum);
            // The product id is a new Guid. No product row is created for it here; it is only used
            // to link and then look up the tag.
            string productId = Guid.NewGuid().ToString();
            tagAlbumsService.SaveForm("", new TagAlbumsEntity { ProductId = productId, TagId = tag.TagId, TagItemId = gold.TagItemId, TagItemName = gold.TagItemName });

            // If the lookup returns null, the next line throws a NullReferenceException.
            TagEntity saved = tagService.GetEntity(tag.TagId);
            Console.WriteLine("标签类型: " + saved.TagName + " (" + saved.TagId + ") 创建人 " + saved.CreateUserName);
            // This GetList takes a JSON filter built by string concatenation, giving
            // {"TagId":"<id>"}.
            foreach (TagItemEntity item in tagItemService.GetList("{\"TagId\":\"" + tag.TagId + "\"}"))
                Console.WriteLine("  标签: " + item.TagItemName + " 排序 " + item.SortCode);
            // Unlike the item list above, this GetList takes the product id itself rather than
            // JSON.
            foreach (TagAlbumsEntity link in tagAlbumsService.GetList(productId))
                Console.WriteLine("商品 " + productId + " 的标签: " + link.TagItemName);
        }
    }
}
