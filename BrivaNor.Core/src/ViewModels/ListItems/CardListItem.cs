/*
 * Shows one saved payment card as an expandable row with Delete and Set Default buttons. The
 * constructor derives the card image, name and default flag from CardInfo, opens the row when the
 * card is the default, and wires both buttons with tracking. Delete asks for confirmation before
 * raising OnDeleteClick, while Set Default raises OnDefaultClick at once; both pass the CardInfo,
 * whereas expanding passes this item.
 */
using System;
using System.Windows.Input;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using RepeatsApp.Models;

namespace RepeatsApp.ViewModels.ListItems
{
    public class CardListItem : PropertyChangeHandler
    {
        private readonly Tracking.Tracking tracking;

        private bool isExpanded;
        /// <summary>
        /// Starts as the right arrow, but the constructor's IsExpanded assignment replaces it
        /// straight away.
        /// </summary>
        private ImageSource expandArrow = ImageSource.FromFile("Images/RightArrow.svg");
        private Element parent;

        public Controls.Button Delete { get; } = new Controls.Button("Delete", Controls.Button.ButtonTypes.Red);

        public Controls.Button SetDefault { get; } = new Controls.Button("Set Default", Controls.Button.ButtonTypes.Green);

        public CardListItem(CardInfo card, Tracking.Tracking tracking)
        {
            FullCardDetails = card;
            this.tracking = tracking;

            // ImageUrl must be an absolute URI, since the Uri constructor throws otherwise and the
            // item is never built.
            CardTypeImage = ImageSource.FromUri(new Uri(FullCardDetails.ImageUrl));

            CardName = FullCardDetails.CardType;

            // Get-only and set here once, so a change of default card elsewhere is not reflected
            // by this item.
            IsNotDefault = !FullCardDetails.IsDefault;

            // The default card starts expanded and every other card starts collapsed.
            IsExpanded = FullCardDetails.IsDefault;

            ExpandClickCommand = new Command<object>(sender => { ExpandClickAction(sender); });

            Delete.OnClick += Delete_OnClick;
            Delete.SetTracking(this.tracking, nameof(Delete));

            SetDefault.OnClick += SetDefault_OnClick;
            SetDefault.SetTracking(this.tracking, nameof(SetDefault));
        }

        public delegate void Item(CardInfo sender);

        public delegate void Sender(CardListItem sender);

        public event Item OnDeleteClick;

        public event Item OnDefaultClick;

        public event Sender OnExpandedClick;

        public ICommand ExpandClickCommand { get; }

        public CardInfo FullCardDetails { get; }

        public string CardName { get; }

        public bool IsExpanded
        {
            get
            {
                return isExpanded;
            }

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

        public bool IsNotDefault { get; }

        public ImageSource ExpandArrow
        {
            get
            {
                return expandArrow;
            }

            set
            {
                expandArrow = value;
                OnPropertyChanged(nameof(ExpandArrow));
            }
        }

        public ImageSource CardTypeImage { get; }

        public Element Parent
        {
            get
            {
                return parent;
            }

            set
            {
                parent = value;
                OnPropertyChanged(nameof(Parent));
            }
        }

        private void ExpandClickAction(object sender)
        {
            // The command parameter must be a Button or the cast throws; its Parent is stored and
            // announced through PropertyChanged before the toggle.
            Parent = ((Button)sender).Parent;
            IsExpanded = !IsExpanded;

            // Only expanding raises OnExpandedClick; collapsing changes state silently.
            if (IsExpanded)
            {
                OnExpandedClick?.Invoke(this);
            }
        }

        private async void Delete_OnClick()
        {
            // Nothing is raised when the user cancels the dialog.
            bool confirm = await UserDialogs.Instance.ConfirmAsync("Are you sure you wish to delete this card?");
            if (confirm)
            {
                OnDeleteClick?.Invoke(FullCardDetails);
            }
        }

        private void SetDefault_OnClick()
        {
            OnDefaultClick?.Invoke(FullCardDetails);
        }
    }
}
