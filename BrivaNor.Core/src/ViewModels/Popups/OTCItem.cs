/*
 * Backs a product popup with price and pack details, collapsible warnings and ingredients, and
 * plus and minus buttons that change Quantity. Each press raises OnAdded or OnRemoved and then
 * adjusts Quantity. When RestrictionQuantity is above zero, the plus button is disabled once
 * Quantity reaches it, with a notice shown through QuantityRestrictionInfo, and enabled again once
 * Quantity drops below it. InitRestrictions aligns the button with values set from outside, and
 * Dispose detaches both button handlers.
 */
using RepeatsApp.ViewModels.Controls;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Popups
{
    public class OTCItem : SimplePopup
    {
        public OTCItem()
        {
            IncrementButton.OnClick += IncrementButton_OnClick;
            DecrementButton.OnClick += DecrementButton_OnClick;
        }
        private string titleText;
        private string subText;
        private string wasPrice;
        private string offeredPrice;
        private string packSize;
        private string productImageURL;
        /// <summary>
        /// Backing field for Quantity; the decrement handler keeps button presses from taking it
        /// below zero.
        /// </summary>
        private int quantity;


        public event ClickEvent OnAdded;
        public event ClickEvent OnRemoved;

        public RatingBar RatingBar { get; } = new RatingBar(null)
        {
            StarSize = 20,
        };

        public CollapsibleBox WarningsBox { get; } = new CollapsibleBox("Warnings");
        public CollapsibleBox IngredientsBox { get; } = new CollapsibleBox("Ingredients");
        public QuantityRestriction QuantityRestrictionInfo { get; } = new QuantityRestriction();
        public Button IncrementButton { get; } = new Button("+", Button.ButtonTypes.GreenOnWhite)
        {
            FontSize = 26,
            Height = 40,
        };
        public Button DecrementButton { get; } = new Button("−", Button.ButtonTypes.GreenOnWhite)
        {
            FontSize = 26,
            Height = 40,
        };


        public string TitleText
        {
            get
            {
                return titleText;
            }
            set
            {
                titleText = value;
                OnPropertyChanged();
            }
        }

        public string SubText
        {
            get
            {
                return subText;
            }
            set
            {
                subText = value;
                OnPropertyChanged();
            }
        }

        public string WasPrice
        {
            get
            {
                return wasPrice;
            }
            set
            {
                wasPrice = value;
                OnPropertyChanged();
            }
        }

        public string OfferedPrice
        {
            get
            {
                return offeredPrice;
            }
            set
            {
                offeredPrice = value;
                OnPropertyChanged();
            }
        }

        public string PackSize
        {
            get
            {
                return packSize;
            }
            set
            {
                packSize = value;
                OnPropertyChanged();
            }
        }

        public string ProductImageURL
        {
            get
            {
                return productImageURL;
            }
            set
            {
                productImageURL = value;
                OnPropertyChanged();
            }
        }

        public int Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A value of zero or less means no limit, because the increment check and InitRestrictions
        /// both skip it.
        /// </summary>
        public int RestrictionQuantity { get; set; }
        public int Carousel { get; set; }


        public override void Dispose()
        {
            base.Dispose();
            IncrementButton.OnClick -= IncrementButton_OnClick;
            DecrementButton.OnClick -= DecrementButton_OnClick;

        }

        /// <summary>
        /// OnAdded fires before the increment, so handlers read the old Quantity. Example: with
        /// RestrictionQuantity 3 and Quantity 2, a press makes Quantity 3, and since 3 &gt;= 3 it
        /// disables the plus button and shows the notice.
        /// </summary>
        public void IncrementButton_OnClick()
        {
            OnAdded?.Invoke();
            Quantity++;

            HandleRestrictionIncrement();
        }
        /// <summary>
        /// At zero the press is ignored and OnRemoved is not raised. Example: from 3 with a limit
        /// of 3, a press gives 2, and since 2 &lt; 3 a disabled plus button is enabled again.
        /// </summary>
        public void DecrementButton_OnClick()
        {
            if (Quantity > 0)
            {
                OnRemoved?.Invoke();
                Quantity--;

                HandleRestrictionDecrement();
            }
        }

        /// <summary>
        /// Syncs the plus button with a Quantity and RestrictionQuantity assigned from outside. For
        /// example, Quantity 5 with a limit of 3 disables it and shows the notice at once, while
        /// Quantity 1 enables it again.
        /// </summary>
        public void InitRestrictions()
        {
            if (RestrictionQuantity > 0)
            {
                if (Quantity >= RestrictionQuantity)
                {
                    IncrementButton.IsDisabled = true;
                    QuantityRestrictionInfo.PresentPopup();
                }
                else
                {
                    if (IncrementButton.IsDisabled && Quantity < RestrictionQuantity)
                    {
                        IncrementButton.IsDisabled = false;
                    }
                }
            }
        }

        private void HandleRestrictionIncrement()
        {
            if (RestrictionQuantity > 0 && Quantity >= RestrictionQuantity)
            {
                IncrementButton.IsDisabled = true;
                QuantityRestrictionInfo.PresentPopup();
            }
        }

        private void HandleRestrictionDecrement()
        {
            // No limit check is needed here, because within this class the button is disabled only
            // when a limit above zero is set.
            if (IncrementButton.IsDisabled && Quantity < RestrictionQuantity)
            {
                IncrementButton.IsDisabled = false;
            }
        }
    }

}
