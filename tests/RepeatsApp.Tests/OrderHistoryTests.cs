/*
 * Tests the order status pages, with orders put straight into the server store by AddOrder or
 * placed through checkout, and checks the cancel, collect-locally and split flows against the
 * stored orders. Two tests call app code directly instead of going through the phone: the
 * BusinessDaysUntil date extension and OrderItemListItem's classing of issue comments. The extern
 * alias core is how these app types are reached here, next to the server's types.
 */
extern alias core;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using core::RepeatsApp.Globals;
using core::RepeatsApp.ViewModels.ListItems;
using RepeatsAppServer;
using RepeatsAppService.Models.Data;
using Xunit;

namespace RepeatsApp.Tests
{
    // Track, cancel or re-time an order; split a delayed order, from the dashboard's Order status tile.
    public class OrderHistoryTests
    {
        /// <summary>An order made on 3 March 2025 of the seed's medicines (by index); one awaiting stock makes it delayed.</summary>
        static Order AddOrder(ServerHost server, Account account, string number, string status, params int[] medicines)
        {
            // Medicines are picked by their index in the seed list, not by item id as in
            // Patients.AddRepeats. They are cloned so the order does not share the seed's objects.
            var items = medicines.Select(m => Store.Clone(server.Store.Seed.Medicines[m].Item)).ToList();
            // HasIssue is set when any item's ItemStatus is "P". Order 5002, with medicines 1 and
            // 6, is shown as "Order Delayed" for this reason.
            var order = new Order
            {
                OrderNumber = number, XMLMsgId = Guid.NewGuid().ToString(), CreationDate = new DateTime(2025, 3, 3),
                RequestStatus = "Requested", WMOStatus = status, HasIssue = items.Any(i => i.ItemStatus == "P"), Total = 9.9,
                EstimatedDespatchDate = new DateTime(2025, 3, 7), EstimatedDeliveryDate = new DateTime(2025, 3, 8),
                DeliveryAddress = Store.Clone(account.Details.AddressList[0]),
                Items = new ObservableCollection<RepeatItem>(items), OTCItems = new ObservableCollection<OTCRequestItem>(),
            };
            // The store is locked while the account's orders change, as Patients does.
            lock (server.Store) account.Orders.Add(order);
            return order;
        }

        [Fact]
        public void OrdersShowTheirStatusAndDatesAndOneIsCancelledAfterTheConfirm()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            var placed = AddOrder(phone.Server, account, "5001", "Order Placed", 0);
            AddOrder(phone.Server, account, "5002", "Prescription Received", 1, 6);
            phone.Start();
            Patients.SignIn(phone);
            string screen = phone.Tap("Order status");
            // An order that is placed but not yet received shows its request status, "Requested".
            Assert.Matches(@"Order No\. 5001 .*Requested", screen);
            Assert.Matches(@"Order No\. 5002 .*Order Delayed", screen);
            // The detail page prints EstimatedDespatchDate, 7 March 2025, as "07/03/2025".
            Assert.Contains("Estimated despatch: 07/03/2025", phone.Tap("Order No. 5002"));
            Assert.Contains("ORDER PLACED", phone.Tap("Order No. 5001"));
            Assert.Contains("CONFIRM : Are you sure you wish to cancel this order?", phone.Tap("Cancel request"));
            // Confirming the cancel returns the list with 5001 marked "Cancelled". The next line
            // checks that the stored order changed as well.
            Assert.Matches(@"Order No\. 5001 .*Cancelled", phone.Run("yes"));
            Assert.Equal("Cancelled", placed.WMOStatus);
        }

        [Fact]
        public void DelayedOrderPlacedOffersCancelAndCollectLocallyUntilItIsCancelled()
        {
            using var phone = new PhoneSession();
            // The patient is exempt, so checkout reaches ConfirmOrder with no payment step.
            var account = Patients.AddRepeats(phone.Server, Patients.Add(phone.Server, exempt: true), 107); // awaiting stock
            phone.Start();
            Patients.SignIn(phone);
            Patients.Checkout(phone);
            phone.Tap("Place order");
            Assert.Contains("Order Delayed", phone.Tap("Order status"));
            phone.Tap("Order No.");
            phone.Tap("Cancel and collect locally");
            // "Visit My Account" opens the server's /rts/ page for this order's number.
            Assert.Contains($"OPEN {phone.Server.Url}/rts/{account.Orders[0].OrderNumber}", phone.Tap("Visit My Account"));
            phone.Tap("Cancel request");
            // Once the delayed order is cancelled, the list no longer shows any delayed order.
            Assert.DoesNotContain("Order Delayed", phone.Run("yes"));
        }

        [Fact]
        public void DelayedOrderIsSplitAndTheResultShowsSuccess()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            var delayed = AddOrder(phone.Server, account, "5002", "Prescription Received", 1, 6);
            phone.Start();
            Patients.SignIn(phone);
            phone.Tap("Order status");
            phone.Tap("Order No. 5002");
            // The split page lists Levothyroxine, the item to be sent on ahead of the delayed one.
            Assert.Contains("Levothyroxine 50microgram tablets", phone.Tap("Send me the rest of my order"));
            string screen = phone.Tap("Confirm and split order");
            Assert.Contains("=== SplitResult", screen);
            Assert.Contains("Order Split", screen);
            // The split adds a second order, and the delayed order keeps only Amlodipine.
            Assert.Equal(2, account.Orders.Count);
            Assert.Equal("Amlodipine 5mg tablets", Assert.Single(delayed.Items).Description);
        }

        [Fact]
        public void BusinessDaysLeaveOutTheWeekendAndABankHoliday()
        {
            var may = new DateTime(DateTime.Today.Year, 5, 1);
            // (8 − day of week) % 7 days on from 1 May gives the first Monday. For example, a
            // Thursday (4) adds 4 days to reach 5 May, and a Monday (1) adds 0.
            var holiday = may.AddDays((8 - (int)may.DayOfWeek) % 7); // the first Monday in May
            // Friday to Tuesday counts 2 in a week with no holiday, but 1 over the holiday Monday,
            // so the holiday is not counted. A Saturday or a Sunday up to Monday counts 1.
            Assert.Equal(2, holiday.AddDays(4).BusinessDaysUntil(holiday.AddDays(8)));  // Friday to Tuesday
            Assert.Equal(1, holiday.AddDays(-3).BusinessDaysUntil(holiday.AddDays(1))); // Friday to Tuesday over the holiday
            Assert.Equal(1, holiday.AddDays(5).BusinessDaysUntil(holiday.AddDays(7)));  // Saturday to Monday
            Assert.Equal(1, holiday.AddDays(6).BusinessDaysUntil(holiday.AddDays(7)));  // Sunday to Monday
        }

        [Fact]
        public void IssueCommentsAreClassedAsLeadTimeOrInfoInAnyCase()
        {
            // Each item wraps a RepeatItem that has only IssueComment set.
            OrderItemListItem Item(string comment) => new OrderItemListItem(new RepeatItem { IssueComment = comment });
            // The two lead-time cases differ only in wording and case, so the classing must ignore
            // case.
            Assert.True(Item("Awaiting stock, expected in 2 to 3 working days").IsLead);
            Assert.True(Item("DELAYED BY 8-14 DAYS").IsLead);
            var info = Item("Pending Measurements from your GP");
            Assert.True(info.IsInfo && !info.IsLead);
            var plain = Item("Out of stock");
            Assert.False(plain.IsLead || plain.IsInfo);
            // A null comment gives neither class and does not throw.
            Assert.False(Item(null).IsLead || Item(null).IsInfo);
        }
    }
}
