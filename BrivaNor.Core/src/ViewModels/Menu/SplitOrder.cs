/*
 * Shows one order and lets the user confirm splitting it. A click sends the current security
 * details and the numeric order id to SplitOrderAsync, attaching the completion handler only for
 * that request. The handler moves to the main thread and, for any non-null result, pushes the
 * SplitResult page with it. The loading dialog shown on click is not hidden here on that path;
 * SplitResult's constructor hides it.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Menu
{
    public class SplitOrder : DisposableViewModel
    {
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button SplitButton { get; } = new Button("Confirm and split order", Button.ButtonTypes.Green);
        /// <summary>
        /// This wraps the order looked up from the current user's orders. It is built once in the
        /// constructor.
        /// </summary>
        public OrderListItem OrderDetails { get; }

        private readonly Tracking.Tracking tracking;
        private readonly int orderId;
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        public SplitOrder(string orderId)
        {
            // Convert.ToInt32 throws a FormatException on non-numeric text and turns null into 0.
            this.orderId = Convert.ToInt32(orderId);
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Order Status";
            ScreenHeader.SubTitle = "Split your order";
            ScreenHeader.MyNav.NavTracking = tracking;

            // The lookup compares against the string parameter orderId, not the int field. When no
            // order matches, null is passed into OrderListItem.
            var order = SharedData.Instance.CurrentUser.MyOrders.FirstOrDefault(b => b.OrderNumber == orderId);
            OrderDetails = new OrderListItem(order, tracking);

            SplitButton.OnClick += SplitButton_OnClick;
            SplitButton.SetTracking(tracking, "SplitButton");
            
            tracking.TrackView("/account/split-order");
        }

        public override void Dispose()
        {
            SplitButton.OnClick -= SplitButton_OnClick;
        }

        private void SplitButton_OnClick()
        {
            // Only the non-null-result path below releases this guard.
            if (!PerformAction(nameof(SplitButton_OnClick))) return;

            UserDialogs.Instance.ShowLoading();
            // The handler is attached for each request, and the completion handler detaches it
            // before doing anything else.
            serviceClient.SplitOrderCompleted += ServiceClient_SplitOrderCompleted;
            serviceClient.SplitOrderAsync(SharedData.Instance.GetSecurity(), orderId);

            tracking.TrackEvent(new EventData("order_delay", "split-attempted"));
        }

        private void ServiceClient_SplitOrderCompleted(object sender, SplitOrderCompletedEventArgs e)
        {
            serviceClient.SplitOrderCompleted -= ServiceClient_SplitOrderCompleted;

            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessSplitOrderCompleted(e);
            });
        }

        private void ProcessSplitOrderCompleted(SplitOrderCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Split Order Error", e.Error, nameof(SplitButton_OnClick));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Split Order Error", "No results returned", "-1", nameof(SplitButton_OnClick));
            }
            else
            {
                FinishAction(nameof(SplitButton_OnClick));
                MyNav.PushSync(new NextPage(typeof(UI.Views.Menu.SplitResult), e.Result));
            }
        }
    }
}
