/*
 * Presents one order from its Order model, with the constructor doing nearly all the work. It
 * sorts the order's items into lead-time, ND, info and remaining groups and picks header colours,
 * status text, image and progress step from WMOStatus. It also decides whether splitting, RTS and
 * tracking are offered. Most display values are fixed there; only expansion state, the RTS and
 * split flags and a few texts raise change notifications. Clicks, the RTS command and the expand
 * command become events that hand the Order, or this item, to the owner. Split and RTS clicks are
 * also recorded through tracking.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService.Models.Data;
using Xamarin.Essentials;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;
using Command = Xamarin.Forms.Command;

namespace RepeatsApp.ViewModels.ListItems
{
    public class OrderListItem : PropertyChangeHandler
    {
        /// <summary>
        /// Raised with the underlying Order rather than this list item, so handlers work directly
        /// on the model.
        /// </summary>
        public delegate void Clicked(RepeatsAppService.Models.Data.Order sender);

        public delegate void Expanded(OrderListItem sender);

        private readonly Tracking.Tracking tracking;
        private bool isExpanded;
        private string issueH1;
        private bool canSplit;
        private bool canRTS;
        private bool displayRTSLinkAboveHelpText;
        private string leadTime;
        private string leadTimeFluff;
        private bool showRTSPopup;
        private string estimatedDespatchDate;
        /// <summary>
        /// Starts as the grey right arrow; the IsExpanded setter swaps in the non-grey down or
        /// right arrow on the first toggle.
        /// </summary>
        private ImageSource expandArrow = ImageSource.FromFile("Images/RightArrow_grey.png");
        private ImageSource orderIcon = ImageSource.FromFile("Images/menu_icon_order_grey.svg");

        private readonly string[] leadTimeComments =
        {
            "2 to 3", "4 to 5", "5 to 7", "7 to 10", "5-7", "8-14", "15-20"
        };

        public OrderListItem(RepeatsAppService.Models.Data.Order order, Tracking.Tracking tracking)
        {
            // The RTS link is a command rather than a Button; its handler reads the order only
            // when invoked, so wiring it before FullOrderItem is set is harmless.
            RTSLink = new Command(RTSLink_OnClick);
            FullOrderItem = order;
            // Exact, case-insensitive match of WMOStatus against a single contractor status
            // string; a null status gives false.
            ContractorOrder =  new List<string>
            {
                "prescription sent to ostomed"
            }.Contains(FullOrderItem.WMOStatus?.ToLower());
            // Falls back to the user's default address when the order has none or both Line1 and
            // Postcode are blank. This mutates the shared Order object, and FirstOrDefault can
            // leave it null, in which case the Address* properties return null.
            if (FullOrderItem.DeliveryAddress == null || (string.IsNullOrWhiteSpace(FullOrderItem.DeliveryAddress.Line1) && string.IsNullOrWhiteSpace(FullOrderItem.DeliveryAddress.Postcode)))
            {
                FullOrderItem.DeliveryAddress =
                    SharedData.Instance.CurrentUser.MyDetails.AddressList.FirstOrDefault(b => b.IsDefault);
            }
            this.tracking = tracking;

            foreach (var orderItem in FullOrderItem.Items)
            {
                // Items whose Description and Dosage are both blank are left out here, and so are
                // absent from every group built below.
                if (!string.IsNullOrWhiteSpace(orderItem.Description) || !string.IsNullOrWhiteSpace(orderItem.Dosage))
                {
                    OrderItems.Add(new OrderItemListItem(orderItem));
                }
            }

            foreach (var otcItem in FullOrderItem.OTCItems)
            {
                OTCItems.Add(new OrderItemOTCItem(otcItem));
            }

            // Groups are filled from OrderItems by flag. An item with several flags lands in
            // several of these lists, and RemainningItems gets only items with none of them.
            foreach (var orderItem in OrderItems.Where(b => b.IsLead))
            {
                LeadTimeItems.Add(orderItem);
            }

            foreach (var orderItem in OrderItems.Where(b => b.IsND))
            {
                NDItems.Add(orderItem);
            }

            foreach (var orderItem in OrderItems.Where(b => b.IsInfo))
            {
                InfoItems.Add(orderItem);
            }

            foreach (var orderItem in OrderItems.Where(b => !b.IsInfo && !b.IsLead && !b.IsND))
            {
                RemainningItems.Add(orderItem);
            }

            // Lazy query over OrderItems, evaluated again by each Any and Count call below.
            var awaitingStockItems = OrderItems.Where(b => b.FullItem.ItemStatus == "P");
            // Despite the name, this is true when any item with status "P" is an ordinary item
            // (not info, lead or ND), and that case rules out splitting below.
            bool onlyInfoItemsAwaitingStock = awaitingStockItems.Any(b => !b.IsInfo && !b.IsLead && !b.IsND);

            // RTS is offered only when the order allows it and has a non-blank MagicLink. The
            // link-above-help flag ignores MagicLink and instead requires the order to have no
            // issue.
            CanRTS = FullOrderItem.CanRTS && !string.IsNullOrWhiteSpace(FullOrderItem.MagicLink);
            DisplayRTSLinkAboveHelpText = !FullOrderItem.HasIssue && FullOrderItem.CanRTS;

            // Empty unless the order carries an estimated despatch date, in which case two line
            // breaks and a label precede the date.
            EstimatedDespatchDate = GetEstimatedDespatchDateText();
            if (HasLeadTime)
            {
                var largestLead = LeadTimeItems.OrderByDescending(b => b.DaysRemaining).FirstOrDefault();
                // The fluff text is set only when some lead-time item's issue comment contains
                // "update" or "reordered" in any case; otherwise LeadTimeFluff stays null.
                if (LeadTimeItems.Any(b =>
                    b.FullItem.IssueComment.ToLower().Contains("update")
                    || b.FullItem.IssueComment.ToLower().Contains("reordered")))
                {
                    LeadTimeFluff =
                        "Your item was not delivered as expected by our supplier, we are working hard to resolve this.";
                }
            }

            // Splitting needs at least one remaining item to send and at least one "P" item, and
            // every "P" item must be an info, lead or ND item. Two remaining items plus a lead
            // item with status "P" allow it; a remaining item with status "P" does not.
            CanSplit = RemainningItems.Count > 0 && awaitingStockItems.Count() > 0 &&
                       !onlyInfoItemsAwaitingStock;

            // DossettePatient users never get the split option, whatever the items say.
            if (SharedData.Instance.CurrentUser.MyDetails.DossettePatient)
            {
                CanSplit = false;
            }

            if (CanSplit)
            {
                IssueH1 = "We're currently waiting for below medication to arrive in stock";
                // The despatch suffix is appended to the backing field directly, after the setter
                // has already notified, so no second notification is raised.
                issueH1 += GetEstimatedDespatchDateText();
            }
            else
            {
                IssueH1 = "There's a delay with the below medication";
                issueH1 += GetEstimatedDespatchDateText();
            }

            OrderName = "Order No. " + FullOrderItem.OrderNumber;
            // Each button gets its click handler and a tracking name. The visibility set here is
            // only a default that the status branches below may override.
            CancelButton.OnClick += CancelButton_OnClick;
            CancelButton.IsVisible = true;
            CancelButton.SetTracking(tracking, "CancelButton");

            SplitButton.OnClick += SplitButton_OnClick;
            SplitButton.IsVisible = true;
            SplitButton.SetTracking(tracking, "SplitButton");

            TrackButton.OnClick += TrackButton_OnClick;
            TrackButton.IsVisible = false;
            TrackButton.SetTracking(tracking, "TrackButton");

            NeedHelp.OnClick += NeedHelp_OnClick;
            NeedHelp.SetTracking(tracking, "NeedHelp");

            // RequestStatus is lowercased with a null check here, like the similar test in
            // the PrescriptionRecieved branch below.
            if (new[] { "appliance contractor prescription", "appliance prescription rts for ostomed" }.Contains(FullOrderItem.RequestStatus?.ToLower()))
            {
                CancelledMessage = "Processing your order";
            }
            else
            {
                CancelledMessage = FullOrderItem.RequestStatus;
            }

            ContentTextColour = Color.Gray;
            BackgroundColour = Color.White;
            // Issue orders take warning colours from the application resources and log an
            // order_delay viewed event each time an item is built. The resources must define
            // WarningText and WarningBackground, or GreyDark and NotWhite when there is no issue.
            if (FullOrderItem.HasIssue)
            {
                HeaderTextColour = (Color) Application.Current.Resources["WarningText"];
                SubHeaderTextColour = (Color) Application.Current.Resources["WarningText"];
                HeaderBackground = (Color) Application.Current.Resources["WarningBackground"];
                // The dispensing and dispatched branches below overwrite this message.
                CancelledMessage = "Order Delayed";
                tracking.TrackEvent(new EventData("order_delay", "viewed"));
            }
            else
            {
                HeaderTextColour = (Color) Application.Current.Resources["GreyDark"];
                SubHeaderTextColour = (Color) Application.Current.Resources["GreyDark"];
                HeaderBackground = (Color) Application.Current.Resources["NotWhite"];
            }

            OrderIcon = ImageSource.FromFile("Images/menu_icon_order_grey.svg");
            // Progress stays 0 for cancelled orders and for any status that none of the branches
            // recognises.
            var progress = 0;
            // Branches are tried in this order and each matches exact WMOStatus values, so at most
            // one runs. ContractorOrder is reached only when the status matches none of the
            // earlier lists.
            if (Cancelled)
            {
                CancelButton.IsVisible = false;
                DeliveryImage = ImageSource.FromFile("Images/cancelled_order_status.svg");
                // Echoes the raw request status, upper-cased in the heading and lower-cased in the
                // sentence.
                DeliveryStatus = "ORDER " + FullOrderItem.RequestStatus?.ToUpper();
                DeliveryFluffText = "This request has been " + FullOrderItem.RequestStatus?.ToLower() +
                                   ", no further actions will be taken on this order.";
                OrderIcon = ImageSource.FromFile("Images/medication_cancelled.svg");
            }
            else if (OrderPlaced)
            {
                progress = 1;
                DeliveryImage = ImageSource.FromFile("Images/gp_stage.svg");
                DeliveryStatus = "ORDER PLACED";
                DeliveryFluffText =
                    "You've told us the medication you need and we'll order your prescription from your GP. Our team will make sure we receive this in good time.";
            }
            else if (PrescriptionRecieved)
            {
                // For these two request statuses the cancel and track buttons are hidden, even
                // though the order is only at the prescription stage.
                if (new[] { "appliance contractor prescription", "appliance prescription rts for ostomed" }.Contains(FullOrderItem.RequestStatus?.ToLower()))
                {
                    CancelButton.IsVisible = false; 
                    TrackButton.IsVisible = false;
                }

                progress = 2;
                DeliveryImage = ImageSource.FromFile("Images/approved_stage.svg");
                DeliveryStatus = "PRESCRIPTION RECEIVED";
                DeliveryFluffText =
                    "We have received your prescription from your doctor, which is now being checked by our pharmacists.";
                DeliveryFluffText += GetEstimatedDespatchDateText();
            }
            else if (Dispensing)
            {
                progress = 3;
                CancelButton.IsVisible = false;
                DeliveryImage = ImageSource.FromFile("Images/packing_stage.svg");
                CancelledMessage = "Packing your order";
                DeliveryStatus = "DISPENSING MEDICATION";
                DeliveryFluffText =
                    "Your prescription is now with our pharmacy team who are labelling and dispensing your medication.";
                DeliveryFluffText += GetEstimatedDespatchDateText();
            }
            else if (Dispatched)
            {
                progress = 4;
                CancelButton.IsVisible = false;
                // Track is shown only when a tracking id is present and does not contain the run
                // of zeros tested here.
                TrackButton.IsVisible = !string.IsNullOrWhiteSpace(FullOrderItem.TrackingId) &&
                                        !FullOrderItem.TrackingId.Contains("00000000");
                CancelledMessage = "Out for delivery";
                DeliveryImage = ImageSource.FromFile("Images/delivery_stage.svg");
                DeliveryStatus = "ORDER DISPATCHED";
                DeliveryFluffText =
                    "Your order has been packed and is now with Royal Mail for delivery, who will deliver your medication within 2-3 working days.";
                // Dispatched orders show the estimated delivery date instead of the despatch date.
                DeliveryFluffText += GetEstimatedDeliveryDateText();
            }
            else if (Delivered)
            {
                progress = 4;
                CancelButton.IsVisible = false;
                TrackButton.IsVisible = false;
                DeliveryImage = ImageSource.FromFile("Images/delivery_stage.svg");
                DeliveryStatus = "ORDER DELIVERED";
                DeliveryFluffText = "Royal Mail have confirmed your order has been delivered.";
            }
            else if (ContractorOrder)
            {
                // Contractor orders are drawn at the last step, and OrderStatusBar is also told
                // about the contractor case separately.
                progress = 4;
                CancelButton.IsVisible = false;
                TrackButton.IsVisible = false;
                DeliveryImage = ImageSource.FromFile("Images/packing_stage.svg");
                DeliveryStatus = "Your prescription has been passed to Ostomed";
                DeliveryFluffText =
                    "As your prescription order only contains dispensable appliances, we're passing the order to our third party specialist partner Ostomed Healthcare to fulfill. Ostomed are a dispensing appliance contractor and will dispense your appliance(s) with the usual care and attention you receive from BrivaNor. Delivery should be within 4-5 working days. A representative from Ostomed will be in touch at the earlier opportunity, should they need to discuss your order with you.";
            }

            OrderProgress = new OrderStatusBar(progress, FullOrderItem.HasIssue, ContractorOrder);

            ExpandClickCommand = new Command(() =>
            {
                ExpandClickAction();
            });
        }

        public event Clicked OnDeleteClick;
        public event Clicked OnSplitClick;
        public event Clicked OnRTSClick;
        public event Expanded OnExpandedClick;

        public RepeatsAppService.Models.Data.Order FullOrderItem { get; }

        public bool HasLeadTime => LeadTimeItems.Count > 0;
        public bool HasND => NDItems.Count > 0;
        public bool HasInfo => InfoItems.Count > 0;
        /// <summary>
        /// Reads the model's OTC list directly rather than the OTCItems wrappers; both have the
        /// same count after construction.
        /// </summary>
        public bool HasOTC => FullOrderItem.OTCItems.Count > 0;

        public bool OrderIsFine => !FullOrderItem.HasIssue;

        public string OrderName { get; }
        public string CancelledMessage { get; }

        public Color HeaderTextColour { get; }
        public Color SubHeaderTextColour { get; }
        public Color HeaderBackground { get; }
        public Color ContentTextColour { get; }
        public Color BackgroundColour { get; }

        /// <summary>
        /// Formatted with the current culture's long date pattern.
        /// </summary>
        public string OrderDate => FullOrderItem.CreationDate.ToLongDateString();
        public string AddressLine1 => FullOrderItem.DeliveryAddress?.Line1.Trim();
        public string AddressCity => FullOrderItem.DeliveryAddress?.City.Trim();
        public string AddressPostcode => FullOrderItem.DeliveryAddress?.Postcode.Trim();

        /// <summary>
        /// Totals above zero show in en-GB currency, e.g. 12.5 gives "£12.50"; zero or less shows
        /// FREE.
        /// </summary>
        public string OrderTotal => FullOrderItem.Total > 0 ? FullOrderItem.Total.ToString("C2",
            System.Globalization.CultureInfo.CreateSpecificCulture("en-GB")) : "FREE";


        /// <summary>
        /// These status checks lower-case WMOStatus before matching, so case is ignored, and a null
        /// status matches none of them.
        /// </summary>
        public bool Cancelled => (new List<string>
        {
            "cancelled",
            "rejected",
            "deleted"
        }.Contains(FullOrderItem.WMOStatus?.ToLower()));

        public bool OrderPlaced => (new List<string>
        {
            "order placed"
        }.Contains(FullOrderItem.WMOStatus?.ToLower()));
        public bool PrescriptionRecieved => (new List<string>
        {
            "prescription received"
        }.Contains(FullOrderItem.WMOStatus?.ToLower()));

        public bool Dispensing => (new List<string>
        {
            "dispensing medication"
        }.Contains(FullOrderItem.WMOStatus?.ToLower()));
        public bool Dispatched => (new List<string>
        {
            "order dispatched"
        }.Contains(FullOrderItem.WMOStatus?.ToLower()));
        public bool Delivered => (new List<string>
        {
            "order delivered"
       }.Contains(FullOrderItem.WMOStatus?.ToLower()));

        public bool ContractorOrder
        {
            get;
        }

        /// <summary>
        /// The please-note text is hidden only for delivered and cancelled orders.
        /// </summary>
        public bool PleaseNoteVisible => !Delivered && !Cancelled;


        public ImageSource DeliveryImage { get; }
        public string DeliveryStatus { get; }
        public string DeliveryFluffText { get; }

        public ICommand ExpandClickCommand { get; }

        /// <summary>
        /// Each set swaps the arrow image and notifies both ExpandArrow and IsExpanded, even when
        /// the value is unchanged.
        /// </summary>
        public bool IsExpanded
        {
            get => isExpanded;
            set
            {
                isExpanded = value;
                if (isExpanded)
                {
                    ExpandArrow = ImageSource.FromFile("Images/DownArrow.svg");
                }
                else
                {
                    ExpandArrow = ImageSource.FromFile("Images/RightArrow.svg");
                }

                OnPropertyChanged("IsExpanded");
            }
        }

        public bool CanSplit
        {
            get => canSplit;
            set
            {
                canSplit = value;
                OnPropertyChanged("CanSplit");
            }
        }

        public bool CanRTS
        {
            get => canRTS;
            set
            {
                canRTS = value;
                OnPropertyChanged("CanRTS");
            }
        }

        public string EstimatedDespatchDate
        {
            get => estimatedDespatchDate;
            set
            {
                estimatedDespatchDate = value;
                OnPropertyChanged(nameof(EstimatedDespatchDate));
            }
        }

        public bool DisplayRTSLinkAboveHelpText
        {
            get => displayRTSLinkAboveHelpText;
            set
            {
                displayRTSLinkAboveHelpText = value;
                OnPropertyChanged(nameof(DisplayRTSLinkAboveHelpText));
            }
        }

        public ImageSource ExpandArrow
        {
            get => expandArrow;
            set
            {
                expandArrow = value;
                OnPropertyChanged("ExpandArrow");
            }
        }

        public OrderStatusBar OrderProgress { get; set; }

        public ImageSource OrderIcon
        {
            get
            {
                return orderIcon;
            }
            set
            {
                orderIcon = value;
                OnPropertyChanged("OrderIcon");
            }
        }

        public ObservableCollection<OrderItemListItem> OrderItems { get; } = new();

        public ObservableCollection<OrderItemOTCItem> OTCItems { get; } = new();

        public ObservableCollection<OrderItemListItem> LeadTimeItems { get; } = new();

        public ObservableCollection<OrderItemListItem> NDItems { get; } = new();

        public ObservableCollection<OrderItemListItem> InfoItems { get; } = new();

        public ObservableCollection<OrderItemListItem> RemainningItems { get; } = new();

        public string IssueH1
        {
            get => issueH1;
            set
            {
                issueH1 = value;
                OnPropertyChanged("IssueH1");
            }
        }

        public string LeadTimeFluff
        {
            get => leadTimeFluff;

            set
            {
                leadTimeFluff = value;
                OnPropertyChanged("LeadTimeFluff");
            }
        }

        public string LeadTime
        {
            get => leadTime;
            set
            {
                leadTime = value;
                OnPropertyChanged("LeadTime");
            }
        }

        public Button SplitButton { get; } = new("Send me the rest of my order", Button.ButtonTypes.Green);

        public Button CancelButton { get; } = new("Cancel request", Button.ButtonTypes.Red);

        public Button TrackButton { get; } = new("Track", Button.ButtonTypes.Green);

        public LinkLabel NeedHelp { get; } = new("Need help?");

        public ICommand RTSLink { get; }


        /// <summary>
        /// Raises OnExpandedClick only when the toggle opens the item, not when it closes it.
        /// </summary>
        private void ExpandClickAction()
        {
            IsExpanded = !IsExpanded;
            if (IsExpanded)
            {
                OnExpandedClick?.Invoke(this);
            }
        }

        /// <summary>
        /// Async void handler: the delete event is raised only after the user confirms in the
        /// dialog.
        /// </summary>
        private async void CancelButton_OnClick()
        {
            if (await UserDialogs.Instance.ConfirmAsync("Are you sure you wish to cancel this order?"))
            {
                OnDeleteClick?.Invoke(FullOrderItem);
            }
        }

        private void SplitButton_OnClick()
        {
            tracking.TrackEvent(new EventData("order_delay", "split-clicked"));
            OnSplitClick?.Invoke(FullOrderItem);
        }

        /// <summary>
        /// Runs through the RTSLink command; records the click, then hands the order to the owner.
        /// </summary>
        private void RTSLink_OnClick()
        {
            tracking.TrackEvent(new EventData("order_delay", "rts-clicked"));
            OnRTSClick?.Invoke(FullOrderItem);
        }

        /// <summary>
        /// The launcher call is not awaited, and the raw TrackingId is appended to the tracking
        /// page query.
        /// </summary>
        private void TrackButton_OnClick()
        {
            _ = Xamarin.Essentials.Launcher.TryOpenAsync(
                new Uri("https://www.royalmail.com/track-your-item?trackNumber=" + FullOrderItem.TrackingId));
        }

        private void NeedHelp_OnClick()
        {
            _ = Xamarin.Essentials.Launcher.TryOpenAsync(
                new Uri("https://www.brivanor.example/help-and-support"));
        }

        /// <summary>
        /// Returns an empty string when there is no date. Otherwise it returns two line breaks and
        /// a label, followed by the date as day/month/four-digit year.
        /// </summary>
        private string GetEstimatedDespatchDateText()
        {
            var estDespatch = string.Empty;
            if (FullOrderItem.EstimatedDespatchDate != null)
            {
                estDespatch = Environment.NewLine + Environment.NewLine + "Estimated despatch: " +
                              FullOrderItem.EstimatedDespatchDate.Value.ToString("dd/MM/yyyy");
            }
            return estDespatch;
        }

        /// <summary>
        /// Same shape as the despatch text, but for the estimated delivery date.
        /// </summary>
        private string GetEstimatedDeliveryDateText()
        {
            var estDelivery = string.Empty;
            if (FullOrderItem.EstimatedDeliveryDate != null)
            {
                estDelivery = Environment.NewLine + Environment.NewLine + "Estimated delivery: " +
                              FullOrderItem.EstimatedDeliveryDate.Value.ToString("dd/MM/yyyy");
            }
            return estDelivery;
        }
    }
}
