/*
 * Presents one CardInfo as an expandable row with a Select button. The constructor builds the card
 * image and name from the CardInfo and opens the row when the card is the default. Tapping the
 * header toggles the row and remembers the tapped button's parent. Pressing Select passes the
 * CardInfo to OnSelectClick subscribers.
 */
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.ListItems
{
    public class SelectCardList : PropertyChangeHandler
    {
        public delegate void Item(CardInfo sender);
        public event Item OnSelectClick;

        public delegate void Sender(SelectCardList sender);
        public event Sender OnExpandedClick;

        private readonly Tracking.Tracking tracking;

        public ICommand ExpandClickCommand { get; }
        public CardInfo FullCardDetails { get; }
        public Button SelectButton { get; } = new Button("Select", Button.ButtonTypes.Green);

        public string CardName { get; }

        private bool isExpanded;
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

                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        private ImageSource expandArrow = ImageSource.FromFile("Images/RightArrow.png");
        public ImageSource ExpandArrow
        {
            get => expandArrow;
            set
            {
                expandArrow = value;
                OnPropertyChanged(nameof(ExpandArrow));
            }
        }

        public ImageSource CardTypeImage { get; }

        private Element parent;
        public Element Parent
        {
            get => parent;
            set
            {
                parent = value;
                OnPropertyChanged(nameof(Parent));
            }
        }

        /// <summary>
        /// ImageUrl must be an absolute URI string, because new Uri throws for null or relative
        /// input. Setting IsExpanded here also picks the arrow: down for the default card and right
        /// for every other card.
        /// </summary>
        public SelectCardList(CardInfo card, Tracking.Tracking tracking)
        {
            FullCardDetails = card;
            this.tracking = tracking;

            CardTypeImage = ImageSource.FromUri(new Uri(FullCardDetails.ImageUrl));
            CardName = FullCardDetails.CardType;

            IsExpanded = FullCardDetails.IsDefault;

            ExpandClickCommand = new Command(sender =>
            {
                ExpandClickAction(sender);
            });

            SelectButton.OnClick += SelectButton_OnClick;
            SelectButton.SetTracking(tracking, "SelectButton");
        }

        /// <summary>
        /// The command parameter must be a Xamarin.Forms.Button, or the cast fails. OnExpandedClick
        /// is raised only when the row opens, so subscribers are told about openings but not about
        /// closings.
        /// </summary>
        private void ExpandClickAction(object sender)
        {
            Parent = ((Xamarin.Forms.Button)sender).Parent;
            IsExpanded = !IsExpanded;
            if (IsExpanded)
            {
                OnExpandedClick?.Invoke(this);
            }
        }

        /// <summary>
        /// Forwards the whole CardInfo rather than this row, so handlers get the card details
        /// directly.
        /// </summary>
        private void SelectButton_OnClick()
        {
            OnSelectClick?.Invoke(FullCardDetails);
        }
    }
}
