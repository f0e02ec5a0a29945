/*
 * Builds the order confirmation screen from the signed-in user's shared session data and submits
 * the order. The constructor copies basket repeat items and over-the-counter basket items into a
 * NewOrder and prices them against the user's exemptions. It also selects a payment card and wires
 * the Edit links, the Submit button and the popups. Submit adds the clinical answers and then
 * fires service calls whose completion handlers each detach themselves and finish on the main
 * thread. Only the create-order result hides the loading dialog, updates shared state and shows
 * the success or rating popup.
 */
using Acr.UserDialogs;
using OneSignalSDK.Xamarin;
using Plugin.StoreReview;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.UI.Views.Order;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.Popups;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using System.Globalization;

namespace RepeatsApp.ViewModels.Order
{
    /// <summary>
    /// View model for the checkout confirmation page; it holds event subscriptions on its own
    /// controls and popups, so Dispose must run to detach them.
    /// </summary>
    public class ConfirmOrder : DisposableViewModel
    {
        /// <summary>
        /// Tracker named after this instance's ToString(), shared by the header navigation, the
        /// buttons and both popups so their events report under one view.
        /// </summary>
        private readonly Tracking.Tracking tracking;
        
        //Service
        private readonly RepeatsAppSrvClient serviceClient;

        // Logged In User Stuff
        private NewOrder newOrder;
        /// <summary>
        /// Starts as an empty Address and is replaced in the constructor by the user's default
        /// address.
        /// </summary>
        private Address deliveryAddress;
        /// <summary>
        /// Readonly, so the card chosen by a constructor stays for the page's lifetime; null when
        /// no card matched, which the card display properties turn into empty strings.
        /// </summary>
        private readonly CardInfo defaultCard;
        /// <summary>
        /// Built as "Line1, [Line2, ]City, Postcode"; the constructor writes the field directly
        /// after the first assignment, so only the first piece goes through the notifying setter.
        /// </summary>
        private string addressString;
        /// <summary>
        /// Backing field for ShowPopups, which is set true only after a successful order.
        /// </summary>
        private bool showPopups;
        /// <summary>
        /// Backing fields for HasPrescriptions and HasOTC, whose setters also toggle the matching
        /// Edit links.
        /// </summary>
        private bool hasPrescriptions;
        private bool hasOTC;

        /// <summary>
        /// Used when returning from payment or delivery screens; the single-argument constructor
        /// runs first with the same nonce, and this body then chooses the card by its last four
        /// digits.
        /// </summary>
        public ConfirmOrder(string threeDSecureNonce = "", string lastFour = "") : this(threeDSecureNonce)
        {
            if (!string.IsNullOrEmpty(threeDSecureNonce))
            {
                NewOrder.PaymentNonce = threeDSecureNonce;
            }

            // The stored card list is decrypted with the session key before deserializing; a null
            // or empty result leaves defaultCard null.
            var cards = GenericFunctions.DeSerialize<List<CardInfo>>(Cryptography.AESDecrypt(SharedData.Instance.SessionKey, SharedData.Instance.CurrentUser.MyCards), true);
            if (cards != null && cards.Count > 0)
            {
                // Card choice: the card whose LastFour matches, else the default card. For
                // example, lastFour "4242" with no such card stored falls back to the IsDefault
                // card.
                if (!string.IsNullOrWhiteSpace(lastFour))
                {
                    defaultCard = cards.Where(b => b.LastFour == lastFour).FirstOrDefault();
                    if (defaultCard == null)
                    {
                        defaultCard = cards.Where(b => b.IsDefault).FirstOrDefault();
                    }
                }
                else
                {
                    defaultCard = cards.Where(b => b.IsDefault).FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Takes the nonce from the given card and shows that card without reading the stored card
        /// list.
        /// </summary>
        public ConfirmOrder(CardInfo cardInfo) : this(cardInfo.Nonce)
        {
            defaultCard = cardInfo;
        }

        /// <summary>
        /// Does all the screen setup and pricing; the other two constructors chain into it, so
        /// their bodies run after everything here, including a possible early return.
        /// </summary>
        public ConfirmOrder(string nonce)
        {
            //Service
            serviceClient = RepeatsAppService.RepeatService.Instance.ServiceClient;

            // NewOrder and its collections are created before anything reads them; the repeat and
            // OTC loops below add to these fresh collections.
            newOrder = new NewOrder();
            deliveryAddress = new Address();
            MedsEdit = new LinkLabel("Edit")
            {
                UnderlineOption = LayoutOptions.Center
            };
            OTCEdit = new LinkLabel("Edit")
            {
                UnderlineOption = LayoutOptions.Center
            };
            AddressEdit = new LinkLabel("Edit")
            {
                UnderlineOption = LayoutOptions.Center
            };
            DeliveryEdit = new LinkLabel("Edit")
            {
                UnderlineOption = LayoutOptions.Center
            };
            PaymentEdit = new LinkLabel("Edit")
            {
                UnderlineOption = LayoutOptions.Center,
                IsVisible = true
            };

            ScreenHeader = new MainHeader(true);
            TsAndCs = new InfoBox
            {
                InfoType = Models.Controls.InfoBoxTypes.Info,
                Text = $"I understand the BrivaNor service and EPS and would like to nominate BrivaNor Ltd to collect my prescriptions on my behalf{Environment.NewLine}{Environment.NewLine}I give permission for information about my repeat medication to be sent between my doctor and BrivaNor.{Environment.NewLine}{Environment.NewLine}I give permission for BrivaNor to access my Summary Care Record in order to identify me correctly and provide the best possible care",
            };
                
            Submit = new Controls.Button("Place order", Controls.Button.ButtonTypes.Green);

            // Each consent value is null when any part of the preference chain is missing, because
            // the null-conditional chain stops before BoolToString.
            DeliveryLetterboxConsent = SharedData.Instance.CurrentUser.MyDetails?.MarketingInfo?.DeliveryPreferences?.LetterBoxConsent.BoolToString();
            DeliverySafeplaceConsent = SharedData.Instance.CurrentUser.MyDetails?.MarketingInfo?.DeliveryPreferences?.UseSafePlace.BoolToString();
            // Comparing with true makes a missing preference count as false rather than throwing.
            ShowSafeplace = SharedData.Instance.CurrentUser.MyDetails?.MarketingInfo?.DeliveryPreferences?.UseSafePlace == true;

            SuccessPopup = new OrderSuccess
            {
                IsVisible = false
            };

            RatePopup = new RateApp
            {
                IsVisible = false
            };

            // Created before the header and button tracking below are set, since they receive this
            // instance.
            tracking = new Tracking.Tracking(ToString());

            var totalCost = 0.0;
            var otcTotalCost = 0.0;

            // Exemptions are split by type: the type with code "W" counts only for HRT items; any
            // other live exemption makes all prescriptions free.
            var hrtExemptionId =
                SharedData.Instance.CurrentUser.ExemptionTypes
                    .Where(x => x.Code == "W")
                    .FirstOrDefault().ExemptionId;

            // Counts only exemptions that are neither expired nor deleted.
            var hasExemption = SharedData.Instance.CurrentUser.MyExemptions
                .Any(b => !b.IsExpired && !b.IsDeleted && b.ExemptionTypeId != hrtExemptionId);

            var hasHRTExemption = SharedData.Instance.CurrentUser.MyExemptions
                .Any(b => !b.IsExpired && !b.IsDeleted && b.ExemptionTypeId == hrtExemptionId);

            var hrtItems = SharedData.Instance.CurrentUser.HrtItems;

            NewOrder.RepeatItems = new ObservableCollection<RepeatItem>();
            NewOrder.OTCItems = new ObservableCollection<OTCRequestItem>();

            if (!string.IsNullOrEmpty(nonce))
            {
                NewOrder.PaymentNonce = nonce;
            }

            ScreenHeader.MyNav.PageHeader = "Confirm Your Order";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.TitleText = "Confirm your order";
            ScreenHeader.MyNav.NavTracking = tracking;

            // Only repeat items flagged InBasket join the order, and they are the same objects
            // held in the user's repeat list.
            foreach (var repeatItem in SharedData.Instance.CurrentUser.MyRepeatItems.Where(b => b.InBasket))
            {
                NewOrder.RepeatItems.Add(repeatItem);
                // Spaces are stripped from both descriptions and case is ignored in the
                // comparison. For example, "Estradiol 1mg" becomes "estradiol1mg" and matches an
                // HRT entry "Estradiol 1mg Tablets".
                string description = repeatItem.Description.Replace(" ", string.Empty);
                // An HRT-listed item is free only when the user holds the HRT exemption; otherwise
                // its cost counts toward the prescription total.
                if (hasHRTExemption && hrtItems.Any(h => h.Description.ToLower().Replace(" ", string.Empty).Contains(description.ToLower())))
                {
                    totalCost += 0.0;
                    // Zeroing ItemCost changes the shared repeat item itself, so the zero stays on
                    // it after this page closes.
                    repeatItem.ItemCost = 0.0;
                }
                else
                {
                    totalCost += repeatItem.ItemCost;
                }
            }

            // OTC cost is quantity times price per line. For example, 2 × 3.50 plus 1 × 4.00 gives
            // 11.00.
            if (SharedData.Instance.OTCBasketItems.Count > 0)
            {
                HasOTC = true;

                OTCEdit.IsVisible = true;

                foreach (var otcRequestItem in SharedData.Instance.OTCBasketItems)
                {
                    NewOrder.OTCItems.Add(otcRequestItem);

                    otcTotalCost += (otcRequestItem.Quantity * otcRequestItem.Price);
                }
            }
            else
            {
                // With both baskets empty there is nothing to confirm, so the page pops to root
                // and returns; the totals, address and event handlers below are not set up.
                if (NewOrder.RepeatItems.Count == 0)
                {
                    MyNav.PopToRootSync();
                    return;
                }
            }

            // HasPrescriptions stays false when only OTC items are ordered, which hides the
            // medication Edit link.
            if (NewOrder.RepeatItems.Count > 0)
            {
                HasPrescriptions = true;
            }

            // Takes the first address marked IsDefault.
            var address = SharedData.Instance.CurrentUser.MyDetails.AddressList.Where(b => b.IsDefault).FirstOrDefault();

            DeliveryAddress = address;

            // Line2 is added only when it has text, so a blank Line2 leaves no empty ", " gap.
            AddressString = $"{address.Line1}, ";
            if (!string.IsNullOrWhiteSpace(address.Line2))
            {
                addressString = $"{addressString}{address.Line2}, ";
            }

            addressString = $"{addressString}{address.City}, {address.Postcode}";

            // Totals in en-GB currency. For example, prescriptions 9.65 and OTC 11.00 give
            // PrescriptionTotal "£9.65" and ItemsTotal "£20.65" without an exemption; with one
            // they give "Free" and "£11.00".
            if (!hasExemption)
            {
                IsPaying = true;
                PrescriptionTotal = totalCost.ToString("C2", CultureInfo.CreateSpecificCulture("en-GB"));
                ItemsTotal = (totalCost + otcTotalCost).ToString("C2", CultureInfo.CreateSpecificCulture("en-GB"));
            }
            else
            {
                // Exempt prescriptions cost nothing, so only OTC items can require payment.
                PrescriptionTotal = "Free";

                if (otcTotalCost > 0)
                {
                    IsPaying = true;
                    ItemsTotal = otcTotalCost.ToString("C2", CultureInfo.CreateSpecificCulture("en-GB"));
                }
                else
                {
                    // Nothing to pay, so the payment Edit link is hidden and IsPaying stays false.
                    ItemsTotal = "Free";
                    PaymentEdit.IsVisible = false;
                }
            }

            // Always formatted, so the OTC total reads "£0.00" when the OTC basket is empty.
            OTCTotal = otcTotalCost.ToString("C2", CultureInfo.CreateSpecificCulture("en-GB"));

            // Copies any existing request order id from the shared order; when it has a value,
            // Submit skips the clinical answers and early-order fields.
            NewOrder.ExistingRequestOrderId = SharedData.Instance.NewOrder.ExistingRequestOrderId;

            // Event wiring happens last, after every control exists; Dispose removes each of these
            // subscriptions.
            Submit.OnClick += Submit_OnClick;
            Submit.SetTracking(tracking, "Submit");

            SuccessPopup.Share.OnShare += SuccessPopup_OnShare;
            SuccessPopup.OnReturn += SuccessPopup_OnReturn;
            SuccessPopup.SetTracking(tracking, "SuccessPopup");

            RatePopup.OnRate += RatePopup_OnRate;
            RatePopup.OnReturn += RatePopup_OnReturn;
            RatePopup.SetTracking(tracking, "RatePopup");

            MedsEdit.OnClick += MedsEdit_OnClick;
            OTCEdit.OnClick += OTCEdit_OnClick;
            AddressEdit.OnClick += AddressEdit_OnClick;
            DeliveryEdit.OnClick += DeliveryEdit_OnClick;
            PaymentEdit.OnClick += PaymentEdit_OnClick;

            tracking.TrackView("/checkout/order-confirmation");
        }

        public LinkLabel MedsEdit { get; }

        public LinkLabel OTCEdit { get; }

        public LinkLabel AddressEdit { get; }

        public LinkLabel DeliveryEdit { get; }

        public LinkLabel PaymentEdit { get; }

        public MainHeader ScreenHeader { get; }

        /// <summary>
        /// Set only in the constructor: true when prescriptions are charged or OTC items cost more
        /// than zero.
        /// </summary>
        public bool IsPaying { get; }

        /// <summary>
        /// Setting either flag also shows or hides its Edit link, so the link always follows the
        /// flag.
        /// </summary>
        public bool HasOTC
        {
            get
            {
                return hasOTC;
            }
            set
            {
                hasOTC = value;
                OTCEdit.IsVisible = value;
            }
        }

        public bool HasPrescriptions
        {
            get
            {
                return hasPrescriptions;
            }
            set
            {
                hasPrescriptions = value;
                MedsEdit.IsVisible = value;
            }
        }

        public InfoBox TsAndCs { get; }

        public Controls.Button Submit { get; }

        public NewOrder NewOrder
        {
            get
            {
                return newOrder;
            }
            set
            {
                newOrder = value;
                OnPropertyChanged(nameof(NewOrder));
            }
        }

        public Address DeliveryAddress
        {
            get
            {
                return deliveryAddress;
            }
            set
            {
                deliveryAddress = value;
                OnPropertyChanged(nameof(DeliveryAddress));
            }
        }

        /// <summary>
        /// Null when no card was found; CardType, CardNumber and CardExpiry below guard against
        /// that.
        /// </summary>
        public CardInfo DefaultCard => defaultCard;

        public string DeliveryLetterboxConsent { get; }

        public string DeliverySafeplaceConsent { get; }

        public bool ShowSafeplace { get; }

        /// <summary>
        /// Read fresh from shared data on every get: returns the safe-place text when the
        /// preference converts to "yes" in any case, otherwise the converted string itself, which
        /// may be null.
        /// </summary>
        public string DeliverySafeplace
        {
            get
            {
                var bool_string = SharedData.Instance.CurrentUser.MyDetails?.MarketingInfo?.DeliveryPreferences?.UseSafePlace.BoolToString();
                if (string.Equals(bool_string, "yes", StringComparison.OrdinalIgnoreCase))
                {
                    return SharedData.Instance.CurrentUser.MyDetails?.MarketingInfo?.DeliveryPreferences?.SafePlace;
                }
                return bool_string;
            }
        }

        /// <summary>
        /// Each card display property returns an empty string when no card was selected, so the
        /// bindings never see null.
        /// </summary>
        public string CardType
        {
            get
            {
                if (defaultCard == null)
                {
                    return string.Empty;
                }

                return defaultCard.CardType;
            }
        }

        public string CardNumber
        {
            get
            {
                if (defaultCard == null)
                {
                    return string.Empty;
                }

                return defaultCard.MaskedNumber;
            }
        }

        public string CardExpiry
        {
            get
            {
                if (defaultCard == null)
                {
                    return string.Empty;
                }

                return defaultCard.ExpirationDate;
            }
        }

        public string PrescriptionTotal { get; }

        public string OTCTotal { get; }

        public string ItemsTotal { get; }

        /// <summary>
        /// Delivery is always free, so Total equals ItemsTotal.
        /// </summary>
        public string DeliveryTotal => "Free";

        public string Total => ItemsTotal;

        public string AddressString
        {
            get
            {
                return addressString;
            }
            set
            {
                addressString = value;
                OnPropertyChanged(nameof(AddressString));
            }
        }

        /// <summary>
        /// Set true after a successful order so the view can show whichever popup was made visible.
        /// </summary>
        public bool ShowPopups
        {
            get
            {
                return showPopups;
            }

            set
            {
                showPopups = value;
                OnPropertyChanged(nameof(ShowPopups));
            }
        }

        public OrderSuccess SuccessPopup { get; }

        public RateApp RatePopup { get; }

        /// <summary>
        /// Detaches the view-level handlers wired in the constructor; the service-client handlers
        /// detach themselves when their calls complete.
        /// </summary>
        public override void Dispose()
        {
            Submit.OnClick -= Submit_OnClick;

            SuccessPopup.Share.OnShare -= SuccessPopup_OnShare;
            SuccessPopup.OnReturn -= SuccessPopup_OnReturn;

            RatePopup.OnRate -= RatePopup_OnRate;
            RatePopup.OnReturn -= RatePopup_OnReturn;

            MedsEdit.OnClick -= MedsEdit_OnClick;
            OTCEdit.OnClick -= OTCEdit_OnClick;
            AddressEdit.OnClick -= AddressEdit_OnClick;
            DeliveryEdit.OnClick -= DeliveryEdit_OnClick;
            PaymentEdit.OnClick -= PaymentEdit_OnClick;

            SuccessPopup.Dispose();
        }

        /// <summary>
        /// Opens the repeats list with true as its argument so the user can change basket items.
        /// </summary>
        private async void MedsEdit_OnClick()
        {
            NextPage nextPage = new NextPage(typeof(UI.Views.Order.RepeatsList), new object[] { true });
            await MyNav.Push(nextPage, false, false, true, false);
        }

        /// <summary>
        /// Reuses the view model of an OTCList page already in the navigation stack, keeping its
        /// basket state; when no such page is found, the click does nothing.
        /// </summary>
        private async void OTCEdit_OnClick()
        {
            var basketPage = MyNav.FindPage(typeof(UI.Views.Order.OTCList)).Item1;
            if (basketPage is UI.Views.Order.OTCList oTCList)
            {
                var viewModel = oTCList.MyViewModel;
                NextPage nextPage = new NextPage(typeof(UI.Views.Order.OTCList), new object[] { viewModel });
                await MyNav.Push(nextPage, true, false, false, true);
            }
        }

        /// <summary>
        /// Opens address selection with true as its argument.
        /// </summary>
        private async void AddressEdit_OnClick()
        {
            NextPage nextPage = new NextPage(typeof(UI.Views.Order.SelectAddress), new object[] { true });
            await MyNav.Push(nextPage, false, false, true, true);
        }

        /// <summary>
        /// Passes DeliveryPreferences a follow-on page description so that it can rebuild this
        /// screen with the current nonce and card's last four digits, through the two-string
        /// constructor.
        /// </summary>
        private async void DeliveryEdit_OnClick()
        {
            string nonce = NewOrder?.PaymentNonce ?? string.Empty;
            string last_four = defaultCard?.LastFour ?? string.Empty;

            await MyNav.Push(new NextPage(typeof(UI.Views.DeliveryPreferences), new object[] { new NextPage(typeof(UI.Views.Order.ConfirmOrder), new object[] { nonce, last_four }) }), false, false, true, true);
        }

        /// <summary>
        /// Opens payment selection with no arguments.
        /// </summary>
        private void PaymentEdit_OnClick()
        {
            string nonce = NewOrder?.PaymentNonce ?? string.Empty;
            string last_four = defaultCard?.LastFour ?? string.Empty;

            MyNav.PushSync(new NextPage(typeof(UI.Views.Order.SelectPayment)));
        }

        /// <summary>
        /// Completes the order from shared data and then starts the service calls.
        /// </summary>
        private void Submit_OnClick()
        {
            // Warfarin, lithium, early-order and due-date details are added only for a fresh
            // order, not when resubmitting after an existing request order.
            if (!NewOrder.ExistingRequestOrderId.HasValue)
            {
                var warfarinAnswers = SharedData.Instance.WarfarinAnswers;
                bool hasWarfarin = NewOrder.RepeatItems.Any(b => b.IsWarfarin);
                // Answers are attached only when an answered appointment exists and at least one
                // ordered item is of that drug type.
                if (!string.IsNullOrWhiteSpace(warfarinAnswers.LastAppointment) && hasWarfarin)
                {
                    NewOrder.WarfarinAnswers = $"Warfarin: Last appt = { warfarinAnswers.LastAppointment}; Last INR = { warfarinAnswers.LastINR}; Target INR = { warfarinAnswers.TargetINR}; Next Appointment Date = { warfarinAnswers.NextAppointment}. Info from patient";
                }

                var lithiumAnswers = SharedData.Instance.LithiumAnswers;
                bool hasLithium = NewOrder.RepeatItems.Any(b => b.IsLithium);
                if (!string.IsNullOrWhiteSpace(lithiumAnswers.LastAppointment) && hasLithium)
                {
                    NewOrder.LithiumAnswers = $"Lithium: range = { lithiumAnswers.LevelHigh} (upper), { lithiumAnswers.LevelLow} (lower); Last level = { lithiumAnswers.LastLevel}; Date last check = { lithiumAnswers.LastAppointment}. Info from patient";
                }

                NewOrder.EarlyOrderReason = SharedData.Instance.NewOrder.EarlyOrderReason;
                NewOrder.PrescriptionDueDate = SharedData.Instance.NewOrder.PrescriptionDueDate;
            }

            // Resets OTC items to the live shared basket so any changes made after construction
            // are included.
            NewOrder.OTCItems = SharedData.Instance.OTCBasketItems;
            CreateOrderCall();
        }

        /// <summary>
        /// Starts three independent async calls; only the create-order completion ends the loading
        /// state.
        /// </summary>
        private void CreateOrderCall()
        {
            // Returns without calling the service when PerformAction reports false.
            if (!PerformAction(nameof(CreateOrderCall), false))
            {
                return;
            }

            UserDialogs.Instance.ShowLoading();
            try
            {
                // Each handler is subscribed before its async call starts so the completion cannot
                // be missed.
                serviceClient.UpdateDeliveryPreferencesCompleted += ServiceClient_UpdateDeliveryPreferencesCompleted;
                serviceClient.UpdateDeliveryPreferencesAsync(SharedData.Instance.GetSecurity(), SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences);

                // The reminder cycle is sent only when one has been selected.
                if (SharedData.Instance.SelectedReminderCycle != null)
                {
                    serviceClient.UpdatePatientReminderCycleCompleted += ServiceClient_UpdatePatientReminderCycleCompleted;
                    serviceClient.UpdatePatientReminderCycleAsync(SharedData.Instance.GetSecurity(), SharedData.Instance.SelectedReminderCycle);
                }

                // Creates the order with both repeat and OTC items; the result is handled in
                // ProcessCreateOrderComplete.
                serviceClient.CreateOrderWithOTCCompleted += ServiceClient_CreateOrderCompleted;
                serviceClient.CreateOrderWithOTCAsync(SharedData.Instance.GetSecurity(), NewOrder);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Add Medication", ex, nameof(CreateOrderCall));
            }
        }

        /// <summary>
        /// Unsubscribes before handling so each call is processed once, then moves to the main
        /// thread because the handler changes UI state.
        /// </summary>
        private void ServiceClient_CreateOrderCompleted(object sender, CreateOrderWithOTCCompletedEventArgs e)
        {
            serviceClient.CreateOrderWithOTCCompleted -= ServiceClient_CreateOrderCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessCreateOrderComplete(e));
        }
        
        /// <summary>
        /// Checks transport error, then a null result, then service failure; each error return
        /// skips the HideLoading and FinishAction at the end.
        /// </summary>
        private void ProcessCreateOrderComplete(CreateOrderWithOTCCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Create Order Error", e.Error, nameof(CreateOrderCall));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Create Order Error", "No results returned", "-1", nameof(CreateOrderCall));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Create Order Error", e.Result, nameof(CreateOrderCall));
                return;
            }

            var response = e.Result;
            // A returned ExistingRequestOrderId means prescriptions were sent but OTC payment
            // failed. The id is kept in shared data so a rebuilt confirmation page resubmits as
            // that order, and the user is sent back to retry payment.
            if (response.ExistingRequestOrderId.HasValue)
            {
                SharedData.Instance.CurrentUser.MyRepeatItems.Clear();
                SharedData.Instance.NewOrder.ExistingRequestOrderId = response.ExistingRequestOrderId;

                MyNav.PopSync(false);

                UserDialogs.Instance.Alert(
                    $"Your payment method was declined. Your prescription items have been sent to your GP for approval, but we are unable to process your over-the-counter items. Please use another payment method or try again.",
                    "Create Order Error",
                    null);
            }
            else
            {
                // Marks the ordered repeat items as requested and out of the basket, on the same
                // objects the user's repeat list holds.
                foreach (var repeatItem in NewOrder.RepeatItems)
                {
                    repeatItem.InBasket = false;
                    repeatItem.RequestStatus = "REQUESTED";
                }

                tracking.TrackEvent(new EventData("order", "finish"));
                Tracking.Tracking.TrackAdjustEvent("z1k6r3");
                Tracking.Tracking.TrackAdjustEvent("tw7r1d");

                // The review flag is cleared locally and on the server before the rating popup
                // opens, so the popup appears only once; otherwise the success popup is shown.
                if (SharedData.Instance.CurrentUser.MyDetails.ShowReviewPopup)
                {
                    tracking.TrackEvent(new EventData("rate", "start"));
                    SharedData.Instance.CurrentUser.MyDetails.ShowReviewPopup = false;
                    serviceClient.ShownPopupCompleted += ServiceClient_ShownPopupCompleted;
                    serviceClient.ShownPopupAsync(SharedData.Instance.GetSecurity());

                    RatePopup.IsVisible = true;
                }
                else
                {
                    SuccessPopup.IsVisible = true;
                }

                // Empties the OTC basket and clears any existing request id so the next order
                // starts fresh.
                SharedData.Instance.OTCBasketItems.Clear();
                SharedData.Instance.NewOrder.ExistingRequestOrderId = null;
                ShowPopups = true;
            }

            // Runs on both the declined-payment and the success paths.
            UserDialogs.Instance.HideLoading();
            FinishAction(nameof(CreateOrderCall));
        }

        /// <summary>
        /// Goes back to root first, then opens the share page on top of it.
        /// </summary>
        private void SuccessPopup_OnShare()
        {
            MyNav.PopToRootSync();

            NextPage nextPage = new NextPage(typeof(UI.Views.Menu.Share), new object[] { });
            MyNav.PushSync(nextPage, false, false, false, true);
        }

        private void SuccessPopup_OnReturn()
        {
            MyNav.PopToRootSync();
        }

        /// <summary>
        /// Both popups' return actions simply go back to the root page.
        /// </summary>
        private void RatePopup_OnReturn()
        {
            MyNav.PopToRootSync();
        }

        /// <summary>
        /// Navigates to root, marks the user as reviewed on the server, then asks the platform
        /// store for an in-app review.
        /// </summary>
        private void RatePopup_OnRate()
        {
            tracking.TrackEvent(new EventData("rate", "finish"));

            MyNav.PopToRootSync();
            
            serviceClient.ReviewedCompleted += ServiceClient_ReviewedCompleted;
            serviceClient.ReviewedAsync(SharedData.Instance.GetSecurity());

            try
            {
                // The returned task is not awaited, so this catch only sees exceptions thrown
                // before RequestReview returns.
                CrossStoreReview.Current.RequestReview(false).ConfigureAwait(false);
            }
            catch (Exception ex)
            {   
                TriggerError("Popup Error", ex, nameof(RatePopup_OnRate));
            }
        }

        #region Web Service Calls

        #region Update Delivery Preferences
        /// <summary>
        /// Same pattern as the create-order handler: detach once, then process on the main thread.
        /// </summary>
        private void ServiceClient_UpdateDeliveryPreferencesCompleted(object sender, UpdateDeliveryPreferencesCompletedEventArgs e)
        {
            serviceClient.UpdateDeliveryPreferencesCompleted -= ServiceClient_UpdateDeliveryPreferencesCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessUpdateDeliveryPreferences(e));
        }

        /// <summary>
        /// Reports transport errors or an unsuccessful result; success needs no further action.
        /// </summary>
        private void ProcessUpdateDeliveryPreferences(UpdateDeliveryPreferencesCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Error Updating Delivery Preferences", e.Error, nameof(ProcessUpdateDeliveryPreferences));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Error Updating Delivery Preferences", e.Result, nameof(ProcessUpdateDeliveryPreferences));
                return;
            }
        }
        #endregion

        #region Update Patient Reminder Cycle
        /// <summary>
        /// Detaches after one completion and marshals to the main thread before checking for
        /// errors.
        /// </summary>
        private void ServiceClient_UpdatePatientReminderCycleCompleted(object sender, UpdatePatientReminderCycleCompletedEventArgs e)
        {
            serviceClient.UpdatePatientReminderCycleCompleted -= ServiceClient_UpdatePatientReminderCycleCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessUpdatePatientReminderCycle(e));
        }

        private void ProcessUpdatePatientReminderCycle(UpdatePatientReminderCycleCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Error Updating Reminder Cycle", e.Error, nameof(ProcessUpdatePatientReminderCycle));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Error Updating Reminder Cycle", e.Result, nameof(ProcessUpdatePatientReminderCycle));
                return;
            }
        }
        #endregion

        #region Mark as Shown
        /// <summary>
        /// Completion of the call that records the review popup as shown; detaches and then checks
        /// the result on the main thread.
        /// </summary>
        private void ServiceClient_ShownPopupCompleted(object sender, ShownPopupCompletedEventArgs e)
        {
            serviceClient.ShownPopupCompleted -= ServiceClient_ShownPopupCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessShownPopupCompleted(e));
        }

        /// <summary>
        /// Checks for an error, a null result or failure in turn; a successful result needs no
        /// further action.
        /// </summary>
        private void ProcessShownPopupCompleted(ShownPopupCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Flag Show Review Error", e.Error, nameof(ProcessShownPopupCompleted));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Flag Show Review Error", "No results returned", "-1", nameof(ProcessShownPopupCompleted));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Flag Show Review Error", e.Result, nameof(ProcessShownPopupCompleted));
                return;
            }
        }
        #endregion

        #region MarkReviewed
        /// <summary>
        /// Completion of the call that records the review as given; it uses the same
        /// detach-then-marshal pattern as the other handlers.
        /// </summary>
        private void ServiceClient_ReviewedCompleted(object sender, ReviewedCompletedEventArgs e)
        {
            serviceClient.ReviewedCompleted -= ServiceClient_ReviewedCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessReviewedCompleted(e));
        }

        private void ProcessReviewedCompleted(ReviewedCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Flag Reviewed Error", e.Error, nameof(ProcessReviewedCompleted));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Flag Reviewed Error", "No results returned", "-1", nameof(ProcessReviewedCompleted));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Flag Reviewed Error", e.Result, nameof(ProcessReviewedCompleted));
                return;
            }
        }
        #endregion

        #endregion
    }
}
