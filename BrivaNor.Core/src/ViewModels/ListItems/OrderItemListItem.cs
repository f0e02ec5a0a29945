/*
 * Exposes one repeat order line for display: its cost formatted as en-GB currency, its expected
 * delivery days and days left, and flags read from the issue comment text.
 */
using System;
using System.Globalization;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsAppService.Models.Data;
namespace RepeatsApp.ViewModels.ListItems
{
    public class OrderItemListItem : PropertyChangeHandler
    {
        public RepeatItem FullItem { get; }

        public string ItemCost { get; }

        public int DeliveryTime
        {
            get
            {
                // Add 2 to include weekends
                return FullItem.IssueLeadTime + 2;
            }
        }

        public bool IsLead
        {
            get
            {
                if (FullItem == null || string.IsNullOrWhiteSpace(FullItem.IssueComment))
                {
                    return false;
                }

                // The comment is lowercased before being checked against the lead-time phrases; a
                // null item or blank comment gives false.
                return FullItem.IssueComment.ToLower().ContainsAny(new[] { "2 to 3", "4 to 5", "5 to 7", "7 to 10", "5-7", "8-14", "15-20" });
            }
        }

        public bool IsInfo
        {
            get
            {
                if (FullItem == null || string.IsNullOrWhiteSpace(FullItem.IssueComment))
                {
                    return false;
                }

                return FullItem.IssueComment.ToLower().ContainsAny(new[] { "pending measurements" });
            }
        }

        public bool IsND
        {
            get { return false; }
        }

        public int DaysRemaining
        {
            get
            {
                // A missing comment date falls back to default(DateTime).
                var orderDate = FullItem.IssueCommentDate ?? default(DateTime);
                // For example, a lead time of 5 gives DeliveryTime 7; if BusinessDaysUntil returns
                // 3, the result is 4. The value can fall below zero.
                return DeliveryTime - orderDate.BusinessDaysUntil(DateTime.Now);
            }
        }

        public OrderItemListItem(RepeatItem orderItem)
        {
            FullItem = orderItem;
            // Only positive costs are formatted, so zero or negative becomes FREE; in en-GB a cost
            // of 3.5 shows as £3.50.
            ItemCost = orderItem.ItemCost > 0 ? orderItem.ItemCost.ToString(
                          "C2",
                          CultureInfo.CreateSpecificCulture("en-GB")) : "FREE";
        }
    }
}
