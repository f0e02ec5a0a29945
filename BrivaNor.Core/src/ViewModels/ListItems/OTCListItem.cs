/*
 * Wraps one OTCItem for a shopping list, exposing display strings, a rating bar and a quantity
 * picker made of an add button and plus/minus buttons. The constructor wires the three buttons'
 * clicks to handlers that change Quantity, which writes through to the OTCItem, and raise OnAdded,
 * OnRemoved or QuantityRestricted for the owner. The add button shows while the quantity is zero
 * and hides once the item is in the basket. The plus button is disabled once a positive
 * RestrictionQuantity is reached. RefreshQuantityPicker re-derives those button states from the
 * current quantity, and Dispose detaches the click handlers.
 */
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService.Models.Data;

namespace RepeatsApp.ViewModels.ListItems
{
    public class OTCListItem : PropertyChangeHandler
    {
        public delegate void ClickEvent();

        private readonly Tracking.Tracking tracking;

        public OTCListItem(Tracking.Tracking tracking, OTCItem otcItem)
        {
            this.tracking = tracking;
            OTCItem = otcItem;
            // Handlers are attached here and removed only in Dispose, so the owner must call
            // Dispose to detach them.
            AddButton.OnClick += AddButton_OnClick;
            IncrementButton.OnClick += IncrementButton_OnClick;
            DecrementButton.OnClick += DecrementButton_OnClick;

            RatingBar = new RatingBar(OTCItem.Rating)
            {
                StarSize = 15
            };
        }

        public event ClickEvent OnAdded;
        public event ClickEvent OnRemoved;

        public event ClickEvent QuantityRestricted;

        public OTCItem OTCItem { get; set; }

        public RatingBar RatingBar { get; set; }

        public string TitleText => OTCItem.Name ?? string.Empty;

        public string SubText => OTCItem.Description ?? string.Empty;

        /// <summary>
        /// Empty when there is no offer; otherwise the regular price in en-GB currency, e.g. Price
        /// 3.5 gives "Was £3.50".
        /// </summary>
        public string WasPrice => OTCItem.OfferPrice == null ? string.Empty : "Was " +
            OTCItem.Price
                                                                                   .ToString("C2",
                                                                                       System.Globalization
                                                                                           .CultureInfo
                                                                                           .CreateSpecificCulture(
                                                                                               "en-GB"));

        /// <summary>
        /// Shows the offer price when one is set and the regular price otherwise, in the same en-GB
        /// currency format.
        /// </summary>
        public string OfferedPrice => (OTCItem?.OfferPrice ?? OTCItem.Price)
            .ToString("C2", System.Globalization.CultureInfo.CreateSpecificCulture("en-GB")) ?? "";

        public string PackSize => OTCItem.PackSize ?? string.Empty;

        public string ProductImageURL => OTCItem.ImageName ?? string.Empty;

        public int Quantity
        {
            get => OTCItem.Quantity;
            // Writes straight into OTCItem and notifies only Quantity, so InBasket changes have to
            // be raised separately, as the click handlers do.
            set
            {
                OTCItem.Quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        public bool InBasket => Quantity > 0;

        public Button AddButton { get; } =
            new Button("Add", Button.ButtonTypes.Green)
            {
                FontSize = 16,
                Height = 35,
                IsVisible = true
            };

        public Button IncrementButton { get; } =
            new("+", Button.ButtonTypes.GreenOnWhite)
            {
                FontSize = 24,
                Height = 31
            };

        public Button DecrementButton { get; } =
            new("−", Button.ButtonTypes.GreenOnWhite)
            {
                FontSize = 24,
                Height = 31
            };

        public void Dispose()
        {
            AddButton.OnClick -= AddButton_OnClick;
            IncrementButton.OnClick -= IncrementButton_OnClick;
            DecrementButton.OnClick -= DecrementButton_OnClick;
        }

        /// <summary>
        /// Goes through the increment handler so that OnAdded and the restriction check also run
        /// for the first unit. It then announces the new InBasket value and hides the add button.
        /// </summary>
        public void AddButton_OnClick()
        {
            IncrementButton_OnClick();
            OnPropertyChanged("InBasket");
            AddButton.IsVisible = false;
        }

        public void IncrementButton_OnClick()
        {
            Quantity++;
            OnAdded?.Invoke();
            // A RestrictionQuantity of zero or less means no limit. With a limit of 2, the click
            // that takes the quantity from 1 to 2 disables the plus button and raises
            // QuantityRestricted.
            if (OTCItem.RestrictionQuantity > 0 && Quantity >= OTCItem.RestrictionQuantity)
            {
                IncrementButton.IsDisabled = true;
                QuantityRestricted?.Invoke();
            }
        }

        public void DecrementButton_OnClick()
        {
            // Does nothing at zero, so this button never takes the quantity below zero.
            if (Quantity > 0)
            {
                Quantity--;
                // Dropping to zero takes the item out of the basket, so the add button comes back.
                if (Quantity == 0)
                {
                    OnPropertyChanged("InBasket");
                    AddButton.IsVisible = true;
                }

                OnRemoved?.Invoke();
                // Re-enables the plus button once the quantity falls below the limit again.
                if (IncrementButton.IsDisabled && Quantity < OTCItem.RestrictionQuantity)
                {
                    IncrementButton.IsDisabled = false;
                }
            }
        }

        /// <summary>
        /// Brings the button states in line with Quantity for when it was changed outside these
        /// click handlers, and raises InBasket unconditionally.
        /// </summary>
        public void RefreshQuantityPicker()
        {
            OnPropertyChanged("InBasket");
            if (Quantity == 0)
            {
                AddButton.IsVisible = true;
            }
            else if (Quantity > 0)
            {
                AddButton.IsVisible = false;
            }

            // Repeats the limit check from IncrementButton_OnClick but raises no
            // QuantityRestricted event.
            if (OTCItem.RestrictionQuantity > 0)
            {
                if (Quantity >= OTCItem.RestrictionQuantity)
                {
                    IncrementButton.IsDisabled = true;
                }
                else if (IncrementButton.IsDisabled && Quantity < OTCItem.RestrictionQuantity)
                {
                    IncrementButton.IsDisabled = false;
                }
            }
        }
    }
}
