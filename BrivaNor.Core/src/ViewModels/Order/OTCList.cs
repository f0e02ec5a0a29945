/*
 * Loads over-the-counter items from the service client when constructed, sorts them into four
 * carousel lists, shows a shared detail popup for whichever item is tapped, and on continue copies
 * every in-basket item into SharedData.Instance.OTCBasketItems before navigating. The popup's
 * Carousel number is the shared state that links it back to the item it was opened for:
 * PopulateOTCPopup writes it, and UpdateSelectedItem reads it on close to choose which selection
 * to update. The constructor subscribes to GetOTCListCompleted before starting the request, and
 * the handler unsubscribes itself and moves the work to the main thread. Dispose undoes the event
 * wiring unless IsEditing is set.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Order;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsApp.ViewModels.Popups;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Order
{
    /// <summary>
    /// View model behind the OTC list page; it owns the item lists, the popup and their event
    /// wiring, and releases them in Dispose.
    /// </summary>
    public class OTCList : DisposableViewModel
    {
        /// <summary>
        /// Used to track google analytic
        /// </summary>
        private readonly Tracking.Tracking tracking;
        /// <summary>
        /// Creates the service client
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        /// <summary>
        /// Item indexes passed to CollectionView.ScrollTo by the matching Scroll…Right command; the
        /// class only reads them, and the default of 1 brings the second item (index 1) to the
        /// start of the carousel.
        /// </summary>
        public int LastRecommendedScrollPosition { get; set; } = 1;
        public int LastSeasonalScrollPosition { get; set; } = 1;
        public int LastOffersScrollPosition { get; set; } = 1;
        public int LastHealthScrollPosition { get; set; } = 1;

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public AddedItem AddedItem { get; } = new AddedItem();
        public Popups.OTCItem OTCItemPopup { get; } = new Popups.OTCItem() {IsVisible = false};
        public Button ContinueButton { get; } = new Button("Proceed to checkout",
            Button.ButtonTypes.Green);
        public QuantityRestriction QuantityRestrictionInfo { get; } = new QuantityRestriction();
        public ObservableCollection<OTCListItem> RecommendedItems { get; set; } =
            new ObservableCollection<OTCListItem>();
        public ObservableCollection<OTCListItem> SeasonalItems { get; set; } =
            new ObservableCollection<OTCListItem>();
        public ObservableCollection<OTCListItem> OfferItems { get; set; } =
            new ObservableCollection<OTCListItem>();
        public ObservableCollection<OTCListItem> HealthItems { get; set; } =
            new ObservableCollection<OTCListItem>();

        public ICommand ScrollRecommendedRight { get; }
        public ICommand ScrollSeasonalRight { get; }
        public ICommand ScrollOffersRight { get; }
        public ICommand ScrollHealthRight { get; }

        /// <summary>
        /// Carousel titles read from SharedData; reading any of them needs XSellCarousels to hold
        /// at least four entries, or an index exception is thrown. Index 0 is read for the
        /// recommended title, and 1–3 match the Carousel numbers that PopulateOTCCarousels routes
        /// to the seasonal, offer and health lists.
        /// </summary>
        public string RecommendedCarousel => SharedData.Instance.XSellCarousels[0];
        public string FirstCarousel => SharedData.Instance.XSellCarousels[1];
        public string SecondCarousel => SharedData.Instance.XSellCarousels[2];
        public string ThirdCarousel => SharedData.Instance.XSellCarousels[3];

        /// <summary>
        /// When true, Dispose only resets this flag and keeps all subscriptions, and continuing
        /// pops back to the previous page instead of pushing address selection.
        /// </summary>
        public bool IsEditing { get; set; }
        
        /// <summary>
        /// A non-null value opens the popup for that item without raising PropertyChanged; a null
        /// value, set by UpdateSelectedItem when the popup closes, raises it so bindings see the
        /// cleared selection. The other three selection properties follow the same rule.
        /// </summary>
        public OTCListItem SelectedRecommendedItem
        {
            get => selectedRecommendedItem;
            set
            {
                selectedRecommendedItem = value;
                if (value != null)
                {
                    PopulateOTCPopup(value);
                }
                else
                {
                    OnPropertyChanged(nameof(SelectedRecommendedItem));
                }
            }
        }

        public OTCListItem SelectedSeasonalItem
        {
            get => selectedSeasonalItem;
            set
            {
                selectedSeasonalItem = value;
                if (value != null)
                {
                    PopulateOTCPopup(value);
                }
                else
                {
                    OnPropertyChanged(nameof(SelectedSeasonalItem));
                }
            }
        }

        public OTCListItem SelectedOfferItem
        {
            get => selectedOfferItem;
            set
            {
                selectedOfferItem = value;
                if (value != null)
                {
                    PopulateOTCPopup(value);
                }
                else
                {
                    OnPropertyChanged(nameof(SelectedOfferItem));
                }
            }
        }

        public OTCListItem SelectedHealthItem
        {
            get => selectedHealthItem;
            set
            {
                selectedHealthItem = value;
                if (value != null)
                {
                    PopulateOTCPopup(value);
                }
                else
                {
                    OnPropertyChanged(nameof(SelectedHealthItem));
                }
            }
        }
        /// <summary>
        /// Backing fields for the selections; UpdateSelectedItem dereferences the one matching the
        /// popup's carousel, so it must still be set when the popup closes.
        /// </summary>
        private OTCListItem selectedRecommendedItem;
        private OTCListItem selectedSeasonalItem;
        private OTCListItem selectedOfferItem;
        private OTCListItem selectedHealthItem;

        
        /// <summary>
        /// Stays false until PopulateOTCCarousels adds at least one recommended item; nothing here
        /// sets it back to false.
        /// </summary>
        public bool DisplayRecommended
        {
            get => displayRecommended;
            set
            {
                displayRecommended = value;
                OnPropertyChanged(nameof(DisplayRecommended));
            }
        }
        private bool displayRecommended = false;

        /// <summary>
        /// Tracking is created first because the header, button and popup all receive it below.
        /// </summary>
        public OTCList()
        {
            tracking = new Tracking.Tracking(ToString());

            // Set up page header
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.MyNav.PageHeader = "Over the counter items";
            ScreenHeader.MyNav.NavTracking = tracking;

            // Fetch XSell items from web api
            serviceClient.GetOTCListCompleted += ServiceClient_GetOTCListCompleted;
            serviceClient.GetOTCListAsync(SharedData.Instance.GetSecurity());

            // Setup page button controls
            ContinueButton.OnClick += ContinueButton_OnClick;
            ContinueButton.SetTracking(tracking, "ContinueButton");

            // Setup popup
            OTCItemPopup.OnClose += UpdateSelectedItem;
            OTCItemPopup.OnAdded += AddedItem.PresentPopup;
            OTCItemPopup.OnRemoved += AddedItem.DismissPopup;
            OTCItemPopup.SetTracking(tracking, "OTCItemPopup");
            
            // Setup SwipeRight commands
            ScrollRecommendedRight = new Command<CollectionView>((carousel) =>
                carousel.ScrollTo(LastRecommendedScrollPosition, -1, ScrollToPosition.Start));
            ScrollSeasonalRight = new Command<CollectionView>((carousel) =>
                carousel.ScrollTo(LastSeasonalScrollPosition, -1, ScrollToPosition.Start));
            ScrollOffersRight = new Command<CollectionView>((carousel) =>
                carousel.ScrollTo(LastOffersScrollPosition, -1, ScrollToPosition.Start));
            ScrollHealthRight = new Command<CollectionView>((carousel) =>
                carousel.ScrollTo(LastHealthScrollPosition, -1, ScrollToPosition.Start));

            tracking.TrackView("/checkout/otc");
        }

        /// <summary>
        /// When editing, the page is being reused, so only the flag is cleared and every handler
        /// stays attached. Otherwise every handler added in the constructor and
        /// PopulateOTCCarousels is removed, and each item and the popup is disposed. This keeps
        /// long-lived popups and items from calling back into a page that is gone.
        /// </summary>
        public override void Dispose()
        {
            if (IsEditing)
            {
                IsEditing = false;
            }
            else
            {
                ContinueButton.OnClick -= ContinueButton_OnClick;
                OTCItemPopup.OnClose -= UpdateSelectedItem;
                OTCItemPopup.OnAdded -= AddedItem.PresentPopup;
                OTCItemPopup.OnRemoved -= AddedItem.DismissPopup;

                foreach (OTCListItem recommendedItem in RecommendedItems)
                {
                    recommendedItem.OnAdded -= AddedItem.PresentPopup;
                    recommendedItem.OnRemoved -= AddedItem.DismissPopup;
                    recommendedItem.QuantityRestricted -= QuantityRestrictionInfo.PresentPopup;
                    recommendedItem.Dispose();
                }

                foreach (OTCListItem seasonalItem in SeasonalItems)
                {
                    seasonalItem.OnAdded -= AddedItem.PresentPopup;
                    seasonalItem.OnRemoved -= AddedItem.DismissPopup;
                    seasonalItem.QuantityRestricted -= QuantityRestrictionInfo.PresentPopup;
                    seasonalItem.Dispose();
                }

                foreach (OTCListItem offerItem in OfferItems)
                {
                    offerItem.OnAdded -= AddedItem.PresentPopup;
                    offerItem.OnRemoved -= AddedItem.DismissPopup;
                    offerItem.QuantityRestricted -= QuantityRestrictionInfo.PresentPopup;
                    offerItem.Dispose();
                }

                foreach (OTCListItem healthItem in HealthItems)
                {
                    healthItem.OnAdded -= AddedItem.PresentPopup;
                    healthItem.OnRemoved -= AddedItem.DismissPopup;
                    healthItem.QuantityRestricted -= QuantityRestrictionInfo.PresentPopup;
                    healthItem.Dispose();
                }

                OTCItemPopup.Dispose();
            }
        }

        /// <summary>
        /// Collects in-basket items in list order (recommended, seasonal, offers, health) and
        /// stores them in SharedData before navigating. Price uses OfferPrice when it is not null
        /// and falls back to Price, so an item with no offer price and a Price of 4.99 is sent at
        /// 4.99. Description joins title and pack size with a space, so "A" and "B" become "A B".
        /// Because the method is async void, an exception during navigation is not returned to the
        /// button.
        /// </summary>
        private async void ContinueButton_OnClick()
        {
            // Build list of XSell items to pass onto confirm order page
            ObservableCollection<OTCRequestItem> xsellItems = new ObservableCollection<OTCRequestItem>();

            foreach (OTCListItem recommendedItem in RecommendedItems)
            {
                if (recommendedItem.InBasket)
                {
                    xsellItems.Add(new OTCRequestItem
                    {
                        XSellProductID = recommendedItem.OTCItem.XSellProductID,
                        Description = recommendedItem.TitleText +" "+ recommendedItem.PackSize,
                        Quantity = recommendedItem.Quantity,
                        Price = recommendedItem.OTCItem?.OfferPrice ?? recommendedItem.OTCItem.Price
                    });
                }
            }

            foreach (OTCListItem seasonalItem in SeasonalItems)
            {
                if (seasonalItem.InBasket)
                {
                    xsellItems.Add(new OTCRequestItem
                    {
                        XSellProductID = seasonalItem.OTCItem.XSellProductID,
                        Description = seasonalItem.TitleText +" "+ seasonalItem.PackSize,
                        Quantity = seasonalItem.Quantity,
                        Price = seasonalItem.OTCItem?.OfferPrice ?? seasonalItem.OTCItem.Price
                    });
                }
            }

            foreach (OTCListItem offerItem in OfferItems)
            {
                if (offerItem.InBasket)
                {
                    xsellItems.Add(new OTCRequestItem
                    {
                        XSellProductID = offerItem.OTCItem.XSellProductID,
                        Description = offerItem.TitleText +" "+ offerItem.PackSize,
                        Quantity = offerItem.Quantity,
                        Price = offerItem.OTCItem?.OfferPrice ?? offerItem.OTCItem.Price
                    });
                }
            }

            foreach (OTCListItem healthItem in HealthItems)
            {
                if (healthItem.InBasket)
                {
                    xsellItems.Add(new OTCRequestItem
                    {
                        XSellProductID = healthItem.OTCItem.XSellProductID,
                        Description = healthItem.TitleText + " " + healthItem.PackSize,
                        Quantity = healthItem.Quantity,
                        Price = healthItem.OTCItem?.OfferPrice ?? healthItem.OTCItem.Price
                    });
                }
            }

            // Pass through XSell selected items for passover
            SharedData.Instance.OTCBasketItems = xsellItems;

            // The stored basket replaces any earlier list entirely, even when no item was in the
            // basket and the list is empty.
            if (IsEditing)
            {
                // In edit mode the ConfirmOrder page is removed from the stack before popping.
                MyNav.RemovePage(typeof(UI.Views.Order.ConfirmOrder));
                await MyNav.Pop(false, true);
            }
            else
            {
                // Outside edit mode the address selection page is pushed with a single false
                // argument.
                await MyNav.Push(new NextPage(typeof(UI.Views.Order.SelectAddress), new object[] { false }), false, false, false, true);
            }
        }

        /// <summary>
        /// Fetch a list of XSell items to display on the page
        /// </summary>
        private void ServiceClient_GetOTCListCompleted(object sender, GetOTCListCompletedEventArgs e)
        {
            // Unsubscribing first means the handler runs once per request and the client no longer
            // holds a reference to this view model.
            serviceClient.GetOTCListCompleted -= ServiceClient_GetOTCListCompleted;

            // The completion may arrive off the UI thread, while the lists filled next are bound
            // to the UI, so processing is moved to the main thread.
            Device.BeginInvokeOnMainThread(() => ProcessGetOTCListCompleted(e));
        }
        
        /// <summary>
        /// The loading indicator is hidden before any check, so it goes away on failure as well as
        /// on success. A transport error, a null result and an unsuccessful result are each
        /// reported through TriggerError and end the method, leaving every list empty.
        /// </summary>
        private void ProcessGetOTCListCompleted(GetOTCListCompletedEventArgs e)
        {
            UserDialogs.Instance.HideLoading();

            if (e.Error != null)
            {
                TriggerError("Get OTC List Error", e.Error, "ProcessGetOTCListCompleted");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get OTC List", "No results returned", "-1", "ProcessGetOTCListCompleted");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get OTC List", e.Result, "ProcessGetOTCListCompleted");
                return;
            }

            // Populate OTC listing items
            PopulateOTCCarousels(e.Result);
        }

        /// <summary>
        /// Populates Over the Counter Listing items into various carousels
        /// </summary>
        private void PopulateOTCCarousels(OTCResult otcItems)
        {
            // Each API item gets its own list item and its own handlers, which Dispose later
            // removes. Carousel 1, 2 and 3 go to the seasonal, offer and health lists, and any
            // other value goes to recommended; for example, 2 goes to OfferItems, while 0 or 7 go
            // to RecommendedItems.
            foreach (RepeatsAppService.Models.Data.OTCItem itemFromApi in otcItems.Result)
            {
                OTCListItem OTCListItem = new OTCListItem(tracking, itemFromApi);
                OTCListItem.OnAdded += AddedItem.PresentPopup;
                OTCListItem.OnRemoved += AddedItem.DismissPopup;
                OTCListItem.QuantityRestricted += QuantityRestrictionInfo.PresentPopup;

                switch (itemFromApi.Carousel)
                {
                    case 1:
                        SeasonalItems.Add(OTCListItem);
                        break;
                    case 2:
                        OfferItems.Add(OTCListItem);
                        break;
                    case 3:
                        HealthItems.Add(OTCListItem);
                        break;
                    default:
                        RecommendedItems.Add(OTCListItem);
                        break;
                }
            }

            // Only the recommended carousel has a visibility switch; the other lists are shown
            // through their bindings alone.
            if (RecommendedItems.Count > 0)
            {
                DisplayRecommended = true;
            }
        }

        /// <summary>
        /// Copies one item's display data and current quantity into the single shared popup.
        /// Carousel is copied so UpdateSelectedItem can tell which selection to write back to.
        /// InitRestrictions runs after RestrictionQuantity and Quantity are assigned, and IsVisible
        /// is set last so the popup appears already filled in.
        /// </summary>
        private void PopulateOTCPopup(OTCListItem otcItem)
        {
            OTCItemPopup.RestrictionQuantity = otcItem.OTCItem.RestrictionQuantity;
            OTCItemPopup.TitleText = otcItem.TitleText;
            OTCItemPopup.SubText = otcItem.SubText;
            OTCItemPopup.WasPrice = otcItem.WasPrice;
            OTCItemPopup.OfferedPrice = otcItem.OfferedPrice;
            OTCItemPopup.Quantity = otcItem.Quantity;
            OTCItemPopup.ProductImageURL = otcItem.ProductImageURL;
            OTCItemPopup.PackSize = otcItem.PackSize;
            OTCItemPopup.RatingBar.InitStars(otcItem.OTCItem.Rating);
            OTCItemPopup.Carousel = otcItem.OTCItem.Carousel;
            OTCItemPopup.WarningsBox.ContentText = otcItem.OTCItem.Warning;
            OTCItemPopup.IngredientsBox.ContentText = otcItem.OTCItem.Ingredients;
            OTCItemPopup.InitRestrictions();
            OTCItemPopup.IsVisible = true;
        }

        /// <summary>
        /// Runs when the popup closes. It copies the popup's quantity onto the item selected in the
        /// popup's carousel, refreshes that item's picker, and then clears the selection through
        /// its setter. For example, with Carousel 2 and a popup Quantity of 3,
        /// SelectedOfferItem.Quantity becomes 3 and SelectedOfferItem becomes null. The default
        /// branch pairs with the recommended default in PopulateOTCCarousels.
        /// </summary>
        private void UpdateSelectedItem()
        {
            switch (OTCItemPopup.Carousel)
            {
                case 1:
                {
                    SelectedSeasonalItem.Quantity = OTCItemPopup.Quantity;
                    SelectedSeasonalItem.RefreshQuantityPicker();
                    SelectedSeasonalItem = null;
                    break;
                }
                case 2:
                {
                    SelectedOfferItem.Quantity = OTCItemPopup.Quantity;
                    SelectedOfferItem.RefreshQuantityPicker();
                    SelectedOfferItem = null;
                    break;
                }
                case 3:
                {
                    SelectedHealthItem.Quantity = OTCItemPopup.Quantity;
                    SelectedHealthItem.RefreshQuantityPicker();
                    SelectedHealthItem = null;
                    break;
                }
                default:
                {
                    SelectedRecommendedItem.Quantity = OTCItemPopup.Quantity;
                    SelectedRecommendedItem.RefreshQuantityPicker();
                    SelectedRecommendedItem = null;
                    break;
                }
            }
        }
    }
}
