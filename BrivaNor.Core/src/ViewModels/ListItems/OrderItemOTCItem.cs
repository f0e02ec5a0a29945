/*
 * Wraps one over-the-counter request line and formats its price once as en-GB currency.
 */
using System.Globalization;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsAppService.Models.Data;
namespace RepeatsApp.ViewModels.ListItems
{
    public class OrderItemOTCItem : PropertyChangeHandler
    {
        public OTCRequestItem FullItem { get; }

        public string ItemCost { get; }

        public OrderItemOTCItem(OTCRequestItem orderItem)
        {
            FullItem = orderItem;
            // There is no FREE case here, so a zero price shows as £0.00.
            ItemCost = orderItem.Price.ToString(
                "C2",
                CultureInfo.CreateSpecificCulture("en-GB"));
        }
    }
}
