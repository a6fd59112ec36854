/*
 * Checks the purchase-line service: save, read and delete, per-factory totals of chosen lines, and
 * creating lines that flag their order entries. It also covers partial updates, moving part of a
 * line's quantity to another factory, and lookups that leave out bagged or deleted lines. The Line
 * helper inserts an enabled, undeleted line in purchase state 1 for a given entry, factory and
 * choosing user, with an optional bag and store id. Each test creates its own orders and entries
 * through Seed, so totals and lookups only see that test's rows.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Service.CustomerManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Application.WCF.Entity.Purchase;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class OrderPurchaseTests
    {
        private readonly OrderPurchaseService service = new OrderPurchaseService();

        private OrderPurchaseEntity Line(OrderEntryEntity entry, string factoryId, int quantity = 1, string chooseUserId = "u1", string bagId = null, string store = "")
        {
            // CustomerAId comes from the store argument, which the per-store totals below filter
            // on; it defaults to an empty string.
            return Seed.Insert(new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderId = entry.OrderId, OrderEntryId = entry.OrderEntryId, FactoryId = factoryId, CustomerAId = store, ChooseUserId = chooseUserId, Quantity = quantity, OrderBagId = bagId, PurchaseState = 1, EnabledMark = 1, DeleteMark = 0 });
        }

        [Fact]
        public void PurchaseLinesAreSavedReadAndDeleted()
        {
            var line = new OrderPurchaseEntity { OrderId = Seed.Id(), Quantity = 2 };
            // The first save fills OrderPurchaseId on the object. The sparse second save changes
            // RealQuantity only, so Quantity 2 remains.
            service.SaveForm("", line);
            service.SaveForm(line.OrderPurchaseId, new OrderPurchaseEntity { RealQuantity = 1 });
            OrderPurchaseEntity read = service.GetEntity(line.OrderPurchaseId);
            Assert.Equal(2, read.Quantity);
            Assert.Equal(1, read.RealQuantity);
            Assert.Contains(service.GetList(null), x => x.OrderPurchaseId == line.OrderPurchaseId);
            service.RemoveForm(line.OrderPurchaseId);
            Assert.Null(service.GetEntity(line.OrderPurchaseId));
        }

        [Fact]
        public void ChosenLinesAreTotalledPerFactory()
        {
            string store = Seed.Id();
            var factory = Seed.Factory("二厂");
            OrderEntity o1 = Seed.Order(store), o2 = Seed.Order(store);
            // Three lines at one factory: o1's lines have quantities 2 and 1 on entries weighing
            // 2.5 and 1 and are chosen by u1; o2's line has quantity 1 on an entry weighing 4 and
            // is chosen by u2.
            Line(Seed.Entry(o1, 1, 2.5m), factory.FactoryId, 2, store: store);
            Line(Seed.Entry(o1, 1, 1m), factory.FactoryId, 1, store: store);
            Line(Seed.Entry(o2, 1, 4m), factory.FactoryId, 1, "u2", store: store);

            // Flag 1 covers all choosers: two orders, quantity 2 + 1 + 1 = 4, and weight 2 × 2.5 +
            // 1 × 1 + 1 × 4 = 10, so each line adds its entry's weight times its own quantity.
            ResGetCountChooseEntity all = service.GetCountChoose(new WcfBaseEntity { manageId = store, userId = "u1" }, 1).Single();
            Assert.Equal("二厂", all.FactoryName);
            Assert.Equal(2, all.OrderNum);
            Assert.Equal(4m, all.SumQuantity);
            Assert.Equal(10, all.SumGoldWeight);
            // Flag 0 keeps only the caller u1's lines: one order, quantity 2 + 1 = 3.
            ResGetCountChooseEntity mine = service.GetCountChoose(new WcfBaseEntity { manageId = store, userId = "u1" }, 0).Single();
            Assert.Equal(1, mine.OrderNum);
            Assert.Equal(3m, mine.SumQuantity);
        }

        [Fact]
        public void CreatingLinesMarksTheirEntries()
        {
            OrderEntity order = Seed.Order(Seed.Id());
            OrderEntryEntity e1 = Seed.Entry(order), e2 = Seed.Entry(order);
            var lines = new List<OrderPurchaseEntity> {
                new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderId = order.OrderId, OrderEntryId = e1.OrderEntryId, Quantity = 1 },
                new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderId = order.OrderId, OrderEntryId = e2.OrderEntryId, Quantity = 1 } };
            // Creating the lines sets each referenced entry's purchase state to 2.
            service.Save(lines);
            Assert.NotNull(service.GetEntity(lines[1].OrderPurchaseId));
            Assert.Equal(2, Seed.Read<OrderEntryEntity>(e1.OrderEntryId).PurchaseState);
            Assert.Equal(2, Seed.Read<OrderEntryEntity>(e2.OrderEntryId).PurchaseState);

            // Only the first line gets a new id; the second still collides with its saved row, so
            // the batch throws. The new first line is not kept either, which shows the lines are
            // written together or not at all.
            lines[0].OrderPurchaseId = Seed.Id();
            Assert.ThrowsAny<System.Exception>(() => service.Save(lines));
            Assert.Null(service.GetEntity(lines[0].OrderPurchaseId));
        }

        [Fact]
        public void LinesAreUpdatedAndPartlyMovedToAnotherFactory()
        {
            OrderEntryEntity entry = Seed.Entry(Seed.Order(Seed.Id()));
            OrderPurchaseEntity line = Line(entry, "f1", 3);
            // BatchUpdate writes only the fields set on each entity: ProduceMark changes while
            // FactoryId stays f1.
            service.BatchUpdate(new List<OrderPurchaseEntity> { new OrderPurchaseEntity { OrderPurchaseId = line.OrderPurchaseId, ProduceMark = 1 } });
            Assert.Equal("f1", service.GetEntity(line.OrderPurchaseId).FactoryId);
            Assert.Equal(1, service.GetEntity(line.OrderPurchaseId).ProduceMark);

            var moved = new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderId = entry.OrderId, OrderEntryId = entry.OrderEntryId, FactoryId = "f2", Quantity = 1 };
            // Moving splits the quantity: the original line drops from 3 to 2 and a new f2 line
            // with quantity 1 is inserted, so the entry's total stays 3.
            service.MovePurchase(new OrderPurchaseEntity { OrderPurchaseId = line.OrderPurchaseId, Quantity = 2 }, moved);
            Assert.Equal(2, service.GetEntity(line.OrderPurchaseId).Quantity);
            Assert.Equal("f2", service.GetEntity(moved.OrderPurchaseId).FactoryId);
        }

        [Fact]
        public void LinesAreFoundByIdAndByOrderWithoutBag()
        {
            OrderEntryEntity entry = Seed.Entry(Seed.Order(Seed.Id()));
            // free is unbagged at f1, bagged carries a bag id, and other sits at f2; a deleted f1
            // line is added as well. Lookup by ids ignores bagging, while lookup by order skips
            // bagged and deleted lines.
            OrderPurchaseEntity free = Line(entry, "f1"), bagged = Line(entry, "f1", bagId: "bag"), other = Line(entry, "f2");
            Seed.Insert(new OrderPurchaseEntity { OrderPurchaseId = Seed.Id(), OrderId = entry.OrderId, FactoryId = "f1", EnabledMark = 1, DeleteMark = 1 });

            Assert.Equal(2, service.GetListByPurchaseId(new List<string> { free.OrderPurchaseId, bagged.OrderPurchaseId }).Count());
            // With factory f1 only free remains; a null factory adds other, giving 2.
            Assert.Equal(new[] { free.OrderPurchaseId }, service.GetListByCondition(new List<string> { entry.OrderId }, "f1").Select(x => x.OrderPurchaseId));
            Assert.Equal(2, service.GetListByCondition(new List<string> { entry.OrderId }, null).Count());
        }
    }
}
