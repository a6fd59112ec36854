/*
 * Exercises the bag service against the database: plain save, read, list and delete, lookups by
 * order, factory and id, and the purchase flow. In that flow, saving a bag claims purchase lines,
 * assigning hands bags to a retriever, and retrieving moves bag, entry and order states forward.
 * Every test inserts its own rows with ids from Seed.Id and reads results back through the service
 * or Seed.Read, so each asserted state is one the service wrote. The shared Bag helper inserts an
 * undeleted bag tied to an order, that order's customer and a factory.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Service.CustomerManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.Purchase;
using ObmeVex.Util.WebControl;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class OrderBagTests
    {
        private readonly OrderBagService service = new OrderBagService();

        /// <summary>
        /// Inserts the bag directly, bypassing the service, and copies the order's id and
        /// CustomerAId so store-scoped counts can reach it; purchase state defaults to 1 and gold
        /// weight to 3.
        /// </summary>
        private OrderBagEntity Bag(OrderEntity order, string factoryId, int purchaseState = 1, decimal goldWeight = 3m, string retrieveUserId = null)
        {
            return Seed.Insert(new OrderBagEntity { OrderBagId = Seed.Id(), OrderId = order.OrderId, FactoryId = factoryId, CustomerAId = order.CustomerAId, PurchaseState = purchaseState, BagGoldWeight = goldWeight, RetrieveUserId = retrieveUserId, DeleteMark = 0 });
        }

        [Fact]
        public void BagsAreSavedReadAndDeleted()
        {
            var bag = new OrderBagEntity { OrderId = Seed.Id(), CounterName = "一号柜", DeleteMark = 0 };
            // Saving with an empty key inserts and fills OrderBagId on the passed object. The
            // second call updates that row from a sparse entity, and the reads below show
            // CounterName survives, so fields left unset are not overwritten.
            service.SaveForm("", bag);
            service.SaveForm(bag.OrderBagId, new OrderBagEntity { BagQuantity = 5 });
            OrderBagEntity read = service.GetEntity(bag.OrderBagId);
            Assert.Equal("一号柜", read.CounterName);
            Assert.Equal(5, read.BagQuantity);
            Assert.Contains(service.GetList(null), b => b.OrderBagId == bag.OrderBagId);
            // One row per page must yield exactly one item even though other tests' bags exist,
            // while records carries the full match count.
            var pagination = new Pagination { page = 1, rows = 1, sidx = "OrderBagId", sord = "asc" };
            Assert.Single(service.GetPageList(pagination, null));
            Assert.True(pagination.records >= 1);
            service.RemoveForm(bag.OrderBagId);
            Assert.Null(service.GetEntity(bag.OrderBagId));
        }

        [Fact]
        public void BagsAreFoundByOrderFactoryAndIds()
        {
            OrderEntity order = Seed.Order(Seed.Id());
            string f1 = Seed.Id(), f2 = Seed.Id();
            OrderBagEntity a = Bag(order, f1), b = Bag(order, f2);
            // Same order and factory as a but with DeleteMark 1, so neither condition query below
            // may return it.
            Seed.Insert(new OrderBagEntity { OrderBagId = Seed.Id(), OrderId = order.OrderId, FactoryId = f1, DeleteMark = 1 });

            // Filtering by the order and f1 leaves only a; a null factory list drops the factory
            // filter, giving a and b.
            Assert.Equal(new[] { a.OrderBagId }, service.GetListByCondition(new List<string> { order.OrderId }, new List<string> { f1 }).Select(x => x.OrderBagId));
            Assert.Equal(2, service.GetListByCondition(new List<string> { order.OrderId }, null).Count());
            Assert.Equal(2, service.GetListByIds(new List<string> { a.OrderBagId, b.OrderBagId }).Count());
            // An empty id list is expected to return bags beyond any listed ones, here b.
            Assert.Contains(service.GetListByIds(new List<string>()), x => x.OrderBagId == b.OrderBagId);
        }

        [Fact]
        public void SavingABagMarksItsPurchaseLinesAndEntries()
        {
            OrderEntity order = Seed.Order(Seed.Id());
            OrderEntryEntity entry = Seed.Entry(order, purchaseState: 2), other = Seed.Entry(order, purchaseState: 2);
            var line = Seed.Insert(new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderId = order.OrderId, OrderEntryId = entry.OrderEntryId, PurchaseState = 1 });
            var bag = new OrderBagEntity { OrderBagId = Seed.Id(), OrderId = order.OrderId, PurchaseState = 1, DeleteMark = 0 };

            // Save inserts the bag and links the listed purchase lines to it. The checks below
            // expect the line in state 4, its entry moved from 2 to 3, and the entry with no
            // listed line left at 2.
            service.Save(bag, new List<string> { line.OrderPurchaseId });

            Assert.NotNull(service.GetEntity(bag.OrderBagId));
            OrderPurchaseEntity readLine = Seed.Read<OrderPurchaseEntity>(line.OrderPurchaseId);
            Assert.Equal(bag.OrderBagId, readLine.OrderBagId);
            Assert.Equal(4, readLine.PurchaseState);
            Assert.Equal(3, Seed.Read<OrderEntryEntity>(entry.OrderEntryId).PurchaseState);
            Assert.Equal(2, Seed.Read<OrderEntryEntity>(other.OrderEntryId).PurchaseState);
        }

        [Fact]
        public void AssignAndRetrieveCountsArePerStoreAndFactory()
        {
            string store = Seed.Id();
            OrderEntity order = Seed.Order(store);
            var factory = Seed.Factory("一厂");
            // The store's order gets two waiting bags in state 1 (weights 2.4 and 3.4) and a bag
            // in state 2 for retriever u1; an order of another store gets a bag at the same
            // factory that must stay out of the counts.
            Bag(order, factory.FactoryId, 1, 2.4m);
            Bag(order, factory.FactoryId, 1, 3.4m);
            Bag(order, factory.FactoryId, 2, 9m, "u1");
            Bag(Seed.Order(Seed.Id()), factory.FactoryId);

            var data = new WcfBaseEntity { manageId = store, userId = "u1" };
            // The expected 2 matches the store's two bags still in state 1.
            Assert.Equal(2, service.GetCountAssign(data).Count());
            // With flag 1 the waiting bags come back although they have no RetrieveUserId and the
            // caller is u1. SumBagQuantity 2 matches the number of bags, since the helper sets no
            // BagQuantity; the state-2 bag and the other store's bag stay out of this row.
            ResGetCountRetrieveEntity waiting = service.GetCountRetrieve(data, 1).Single();
            Assert.Equal("一厂", waiting.FactoryName);
            Assert.Equal(2m, waiting.SumBagQuantity);
            Assert.Equal(6, waiting.SumBagGoldWeight);
            // With flag 0 and state 2 the result is tied to the retrieving user: u1 sees the bag
            // weighing 9, and u2 sees nothing.
            Assert.Equal(9, service.GetCountRetrieve(data, 0, 2).Single().SumBagGoldWeight);
            Assert.Empty(service.GetCountRetrieve(new WcfBaseEntity { manageId = store, userId = "u2" }, 0, 2));
        }

        [Fact]
        public void BagsAreAssignedThenRetrievedAndTheOrderFollows()
        {
            // The order starts in purchase state 2 with two entries in state 3, and each entry's
            // purchase line points at its own bag, so retrieving one bag touches exactly one
            // entry.
            OrderEntity order = Seed.Order(Seed.Id(), 2);
            OrderEntryEntity e1 = Seed.Entry(order, purchaseState: 3), e2 = Seed.Entry(order, purchaseState: 3);
            OrderBagEntity b1 = Bag(order, "f"), b2 = Bag(order, "f");
            Seed.Insert(new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderEntryId = e1.OrderEntryId, OrderBagId = b1.OrderBagId });
            Seed.Insert(new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderEntryId = e2.OrderEntryId, OrderBagId = b2.OrderBagId });

            // Assigning moves both bags to state 2, stores the retriever's id and name, and
            // records the request's userId as AssignUserId.
            service.Save(new ReqRetrieveEntity { OrderBagIds = new List<string> { b1.OrderBagId, b2.OrderBagId }, RetrieveUserId = "r1", RetrieveUserName = "李四", userId = "boss" });
            OrderBagEntity assigned = service.GetEntity(b1.OrderBagId);
            Assert.Equal(2, assigned.PurchaseState);
            Assert.Equal("李四", assigned.RetrieveUserName);
            Assert.Equal("boss", assigned.AssignUserId);

            // Retrieving b1 moves it to 3 and its entry e1 to 4, but the order stays at 2 because
            // e2 is still at 3.
            service.Update(new ReqRetrieveEntity { OrderBagIds = new List<string> { b1.OrderBagId } });
            Assert.Equal(3, service.GetEntity(b1.OrderBagId).PurchaseState);
            Assert.Equal(4, Seed.Read<OrderEntryEntity>(e1.OrderEntryId).PurchaseState);
            Assert.Equal(2, Seed.Read<OrderEntity>(order.OrderId).PurchaseState);

            // A second order whose only entry is already at 4 has a bag. An update with an empty
            // id list is expected to throw, and that order must still be at 2 afterwards.
            OrderEntity done = Seed.Order(Seed.Id(), 2);
            Seed.Entry(done, purchaseState: 4);
            Bag(done, "f");
            Assert.ThrowsAny<Exception>(() => service.Update(new ReqRetrieveEntity { OrderBagIds = new List<string>() }));
            Assert.Equal(2, Seed.Read<OrderEntity>(done.OrderId).PurchaseState);

            // Once b2 is retrieved, every entry of the first order is at 4 and the order moves to
            // 3.
            service.Update(new ReqRetrieveEntity { OrderBagIds = new List<string> { b2.OrderBagId } });
            Assert.Equal(3, Seed.Read<OrderEntity>(order.OrderId).PurchaseState);
        }
    }
}
