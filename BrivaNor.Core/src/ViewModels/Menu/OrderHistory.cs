/*
 * Shows the user's orders and handles the actions each order offers. The constructor requests the
 * order list; when it arrives on the main thread, it is stored on the current user and turned into
 * list items wired for cancel, split, expand and RTS clicks. A successful cancel reloads both the
 * orders and the repeat items. Each service call attaches its completion handler before the
 * request and removes it when the reply arrives, and each is guarded by a PerformAction key that
 * is passed to FinishAction on success. The RTS popup keeps the clicked order's link in magicLink
 * and opens it in the browser on confirm.
 */
using System;
using System.Collections.Generic;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsApp.ViewModels.Popups;
using RepeatsAppService;
using RepeatsAppService.Models.Results;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    public class OrderHistory : ViewModelBase
    {
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        private readonly Tracking.Tracking tracking;
        
        /// <summary>
        /// Bound visibility of the RTS popup: set on an RTS click, cleared on return or confirm.
        /// </summary>
        private bool showRTSPopup;

        /// <summary>
        /// Link of the order whose RTS popup was opened last; read when the popup is confirmed.
        /// </summary>
        private string magicLink = string.Empty;

        public OrderHistory()
        {
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Order Status";
            ScreenHeader.SubTitle = "Track and manage your orders anytime.";
            ScreenHeader.MyNav.NavTracking = tracking;

            GetLatestOrders();

            tracking.TrackView("/account/order-history");
        }

        public MainHeader ScreenHeader { get; } = new MainHeader(true);

        /// <summary>
        /// A plain List does not report changes, so it is replaced whole and the Orders change is
        /// raised after it is filled.
        /// </summary>
        public List<OrderListItem> Orders { get; set; } = new List<OrderListItem>();

        public RTS RTSPopup { get; } = new RTS
        {
            IsVisible = false
        };
        
        public bool ShowRTSPopup
        {
            get => showRTSPopup;
            set
            {
                showRTSPopup = value;
                OnPropertyChanged("ShowRTSPopup");
            }
        }

        void GetLatestOrders()
        {
            if (!PerformAction("GetLatestOrders")) return;
            UserDialogs.Instance.ShowLoading("Getting Orders");

            serviceClient.GetOrdersListCompleted += ServiceClient_GetOrdersListCompleted;
            serviceClient.GetOrdersListAsync(SharedData.Instance.GetSecurity(), true);
        }
        
        void ServiceClient_GetOrdersListCompleted(object sender, GetOrdersListCompletedEventArgs e)
        {
            serviceClient.GetOrdersListCompleted -= ServiceClient_GetOrdersListCompleted;

            Device.BeginInvokeOnMainThread(() => { ProcessGetOrdersListComplete(e); });
        }

        void ProcessGetOrdersListComplete(GetOrdersListCompletedEventArgs e)
        {
            // Failures stop here, before FinishAction, so only a successful load reaches it.
            if (e.Error != null)
            {
                TriggerError("Get Orders List Error", e.Error, "GetLatestOrders");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Orders List Error", "No results returned", "-1", "GetLatestOrders");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Orders List Error", e.Result, "GetLatestOrders");
                return;
            }

            // A fresh list for each load keeps a reload after a cancel from appending to the old
            // items.
            Orders = new List<OrderListItem>();

            SharedData.Instance.CurrentUser.MyOrders = e.Result.Result;
            foreach (RepeatsAppService.Models.Data.Order myOrder in SharedData.Instance.CurrentUser.MyOrders)
            {
                OrderListItem newOrder = new OrderListItem(myOrder, tracking);
                newOrder.OnDeleteClick += CancelRequest;
                newOrder.OnSplitClick += SplitOrder;
                newOrder.OnExpandedClick += NewOrder_OnExpandedClick;
                newOrder.OnRTSClick += DisplayRTSPopup;
                Orders.Add(newOrder);
            }

            // One change notice after all items are added makes the view rebind to the new list.
            OnPropertyChanged("Orders");
            UserDialogs.Instance.HideLoading();

            FinishAction("GetLatestOrders");
        }

        void GetRepeatList()
        {
            if (!PerformAction("GetRepeatList", true)) return;
            UserDialogs.Instance.ShowLoading("Updating Repeat Items");

            serviceClient.GetRepeatsListCompleted += ServiceClient_GetRepeatsListCompleted;
            serviceClient.GetRepeatsListAsync(SharedData.Instance.GetSecurity());
        }

        void ServiceClient_GetRepeatsListCompleted(object sender, GetRepeatsListCompletedEventArgs e)
        {
            serviceClient.GetRepeatsListCompleted -= ServiceClient_GetRepeatsListCompleted;

            Device.BeginInvokeOnMainThread(() => { ProcessGetRepeatListComplete(e); });
        }

        void ProcessGetRepeatListComplete(GetRepeatsListCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Repeat List Error", e.Error, "GetRepeatList");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Repeat List Error", "No results returned", "-1", "GetRepeatList");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Repeat List Error", e.Result, "GetRepeatList");
                return;
            }

            // Repeat items are stored on the current user only; nothing on this screen is rebuilt
            // from them.
            SharedData.Instance.CurrentUser.MyRepeatItems = e.Result.Result;

            UserDialogs.Instance.HideLoading();

            FinishAction("GetRepeatList");
        }

        void NewOrder_OnExpandedClick(OrderListItem sender)
        {
            // Clicking one order collapses every other order; the clicked item's own state is left
            // to the item.
            foreach (OrderListItem item in Orders)
            {
                if (item != sender)
                {
                    item.IsExpanded = false;
                }
            }
        }

        void CancelRequest(RepeatsAppService.Models.Data.Order sender)
        {
            if (!PerformAction("CancelRequest")) return;
            UserDialogs.Instance.ShowLoading(null);

            serviceClient.CancelOrderCompleted += ServiceClient_CancelOrderCompleted;
            // The order is identified to the service by its XMLMsgId; the loading dialog shows no
            // message.
            serviceClient.CancelOrderAsync(SharedData.Instance.GetSecurity(), sender.XMLMsgId);
        }

        void ServiceClient_CancelOrderCompleted(object sender, CancelOrderCompletedEventArgs e)
        {
            serviceClient.CancelOrderCompleted -= ServiceClient_CancelOrderCompleted;

            Device.BeginInvokeOnMainThread(() => { ProcessCancelRequestComplete(e); });
        }

        void ProcessCancelRequestComplete(CancelOrderCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Cancel Order Error", e.Error, "CancelRequest");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Cancel Order Error", "No results returned", "-1", "CancelRequest");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Cancel Order Error", e.Result, "CancelRequest");
                return;
            }

            FinishAction("CancelRequest");
            // After a successful cancel, the order list and the repeat items are both reloaded,
            // each as its own request with its own PerformAction key and completion handler.
            GetLatestOrders();
            GetRepeatList();
        }

        void SplitOrder(RepeatsAppService.Models.Data.Order sender)
        {
            // The split page receives only the order number.
            MyNav.PushSync(new NextPage(typeof(UI.Views.Menu.SplitOrder), sender.OrderNumber));
        }

        void DisplayRTSPopup(RepeatsAppService.Models.Data.Order sender)
        {
            tracking.TrackEvent(new EventData("order_delay", "rts-popup-show"));
            // Removing before adding keeps each handler attached once, however often the popup is
            // opened; removing a handler that is not attached does nothing.
            RTSPopup.OnRTS -= RTSPopup_OnRTS;
            RTSPopup.OnReturn -= RTSPopup_OnReturn;
            RTSPopup.OnRTS += RTSPopup_OnRTS;
            RTSPopup.OnReturn += RTSPopup_OnReturn;
            magicLink = sender.MagicLink;
            ShowRTSPopup = true;
        }

        void RTSPopup_OnReturn()
        {
            // Closing without confirming leaves magicLink as it is; the next popup overwrites it.
            ShowRTSPopup = false;
        }

        void RTSPopup_OnRTS()
        {
            tracking.TrackEvent(new EventData("order_delay", "rts-confirm"));
            ShowRTSPopup = false;
            // Every double-quote character is stripped from the link before it is opened; the
            // returned task is discarded, so the method does not wait for the browser.
            _ = Browser.OpenAsync(magicLink.Replace("\"", string.Empty));
        }
    }
}
