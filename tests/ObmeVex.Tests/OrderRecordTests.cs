/*
 * Covers the record services attached to an order: notes, shipments, tracking lines of a shipment,
 * and state records. Each test inserts through the service with an empty key, updates with a
 * sparse entity, lists by the parent id and deletes. The tests check that rows of other parents,
 * or rows with DeleteMark 1, stay out of the lists and that notes come back newest first.
 */
using ObmeVex.Application.Entity.CustomerManage;
using ObmeVex.Application.Service.CustomerManage;
using ObmeVex.Util.WebControl;
using System;
using System.Linq;
using System.Threading;
using Xunit;

namespace ObmeVex.Tests
{
    public class OrderRecordTests
    {
        [Fact]
        public void NotesOfAnOrderAreKeptNewestFirst()
        {
            var service = new OrderNoteService();
            string orderId = Seed.Id();
            var older = new OrderNoteEntity { OrderId = orderId, Note = "已付款" };
            service.SaveForm("", older);
            // Inserted directly with tomorrow's CreateDate, so it must sort ahead of the note just
            // saved.
            Seed.Insert(new OrderNoteEntity { OrderNoteId = Seed.Id(), OrderId = orderId, Note = "已发货", CreateDate = DateTime.Now.AddDays(1) });
            // Updating NoteType alone leaves the note text, which the ordering check below still
            // finds.
            service.SaveForm(older.OrderNoteId, new OrderNoteEntity { NoteType = 2 });

            Assert.Equal(new[] { "已发货", "已付款" }, service.GetList(orderId).Select(n => n.Note));
            Assert.Equal(2, service.GetEntity(older.OrderNoteId).NoteType);
            // Page 1 with one row per page returns exactly one note, however many exist.
            var pagination = new Pagination { page = 1, rows = 1 };
            Assert.Single(service.GetPageList(pagination, null));
            service.RemoveForm(older.OrderNoteId);
            Assert.Single(service.GetList(orderId));

            string burst = Seed.Id();
            foreach (string note in new[] { "第1条", "第2条", "第3条" })
            {
                service.SaveForm("", new OrderNoteEntity { OrderId = burst, Note = note });
                // The 10 ms pause keeps the three creation times apart, so newest-first order is
                // decidable: note 3 first, note 1 last.
                Thread.Sleep(10);
            }
            Assert.Equal(new[] { "第3条", "第2条", "第1条" }, service.GetList(burst).Select(n => n.Note));
        }

        [Fact]
        public void ShipmentsOfAnOrderLeaveOutDeletedOnes()
        {
            var service = new OrderExpressService();
            string orderId = Seed.Id();
            var express = new OrderExpressEntity { OrderId = orderId, ExpressNo = "SF001" };
            service.SaveForm("", express);
            // A deleted shipment of the same order; the Single below depends on it being left out.
            Seed.Insert(new OrderExpressEntity { OrderExpressId = Seed.Id(), OrderId = orderId, DeleteMark = 1 });
            service.SaveForm(express.OrderExpressId, new OrderExpressEntity { ExpressState = 1 });

            OrderExpressEntity read = service.GetList(orderId).Single();
            Assert.Equal("SF001", read.ExpressNo);
            Assert.Equal(1, read.ExpressState);
            // An empty order id is expected to list shipments across orders, including this one.
            Assert.Contains(service.GetList(""), e => e.OrderExpressId == express.OrderExpressId);
            service.RemoveForm(express.OrderExpressId);
            Assert.Null(service.GetEntity(express.OrderExpressId));
        }

        [Fact]
        public void TrackingLinesOfAShipmentAreListed()
        {
            var service = new OrderExpressEntryService();
            string expressId = Seed.Id();
            var entry = new OrderExpressEntryEntity { OrderExpressId = expressId, ExpressRemark = "已揽收" };
            service.SaveForm("", entry);
            // A tracking line under another shipment, which must not appear in this shipment's
            // list.
            service.SaveForm("", new OrderExpressEntryEntity { OrderExpressId = Seed.Id() });
            service.SaveForm(entry.OrderExpressEntryId, new OrderExpressEntryEntity { ExpressRemark = "已签收" });

            Assert.Equal("已签收", service.GetList(expressId).Single().ExpressRemark);
            service.RemoveForm(entry.OrderExpressEntryId);
            Assert.Empty(service.GetList(expressId));
        }

        [Fact]
        public void StateRecordsOfAnOrderAreListed()
        {
            var service = new OrderStateService();
            string orderId = Seed.Id();
            var state = new OrderStateEntity { OrderId = orderId, ActionType = "CancelledState" };
            service.SaveForm("", state);
            // A state record of a different order; the list for orderId must hold only the
            // cancelled one.
            service.SaveForm("", new OrderStateEntity { OrderId = Seed.Id(), ActionType = "CompleteState" });

            Assert.Equal("CancelledState", service.GetList(orderId).Single().ActionType);
            service.SaveForm(state.OrderStateId, new OrderStateEntity { ActionType = "CompleteState" });
            Assert.Equal("CompleteState", service.GetEntity(state.OrderStateId).ActionType);
            service.RemoveForm(state.OrderStateId);
            Assert.Empty(service.GetList(orderId));
        }
    }
}
