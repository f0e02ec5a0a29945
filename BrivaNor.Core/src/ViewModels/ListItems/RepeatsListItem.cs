/*
 * Wraps one RepeatItem as a list row that can be expanded, marked as in or out of a basket, and
 * deleted after confirmation. Assigning FullRepeatItem decides from its RequestStatus whether the
 * row is still orderable, and that drives NotRequested, the Add button's visibility and the greyed
 * styling. Setting InBasket restyles the row and also writes the flag back onto the RepeatItem. A
 * tap on Add does not change the basket state: it records a tracking event and raises OnClick,
 * leaving that decision to the owner, and OnExpand and OnDelete also report to the owner.
 */
using Acr.UserDialogs;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService.Models.Data;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.ListItems
{
    public class RepeatsListItem : PropertyChangeHandler
    {
        /// <summary>
        /// Used without a null check in OnAddClickAction and also handed to DeleteButton, so the
        /// constructor needs a non-null tracker.
        /// </summary>
        private readonly Tracking.Tracking tracking;

        public delegate void ItemClicked(RepeatsListItem sender);
        public event ItemClicked OnClick;

        public delegate void ExpandClick(RepeatsListItem sender);
        public event ExpandClick OnExpand;

        public delegate void DeleteClick(RepeatsListItem sender);
        public event DeleteClick OnDelete;

        private string medicationTitleText;
        private string medicationSubText;
        private bool isExpanded;
        private bool isExpandable;
        private bool inBasket;
        private ImageSource expandArrow;
        private ImageSource addImage;
        private ImageSource medsImage;
        private Color backgroundColour;
        private Color borderColour;
        private Color titleColour;
        private Color subtextColour;

        public ICommand ExpandCommand { get; }

        public ICommand AddToBasketCommand { get; }

        public Button DeleteButton { get; } = new Button("Delete", Button.ButtonTypes.Red);
        /// <summary>
        /// Reads GreyDark from Application.Current.Resources when the row is created, so the
        /// running Application and that resource must already exist.
        /// </summary>
        public Button AddButton { get; } = new Button("Add", Button.ButtonTypes.Transparent)
        {
            LabelColour = (Color)Application.Current.Resources["GreyDark"],
            BorderColour = (Color)Application.Current.Resources["GreyDark"],
            FontSize = 16,
            Height = 30
        };

        /// <summary>
        /// Connects the two commands to the private click handlers. It also routes the Delete
        /// button's click through a confirmation dialog before OnDelete is raised.
        /// </summary>
        public RepeatsListItem(Tracking.Tracking tracking)
        {
            this.tracking = tracking;

            ExpandCommand = new Command(() =>
            {
                OnExpandClickAction();
            });

            AddToBasketCommand = new Command(() =>
            {
                OnAddClickAction();
            });

            DeleteButton.OnClick += DeleteButton_OnClick;
            DeleteButton.SetTracking(tracking, "DeleteButton");
        }

        private RepeatItem fullRepeatItem;
        public RepeatItem FullRepeatItem
        {
            get => fullRepeatItem;
            // NotRequested is reset to true first, so a null item or a blank status counts as
            // orderable. Otherwise the status is compared after ToLower, so "Requested" or
            // "REQUESTED" gives NotRequested false, while a status such as "Pending" gives true.
            set
            {
                fullRepeatItem = value;
                OnPropertyChanged(nameof(FullRepeatItem));

                NotRequested = true;
                if (value == null || String.IsNullOrWhiteSpace(value.RequestStatus))
                    return;

                NotRequested = value.RequestStatus.ToLower() != "requested";
            }
        }

        private bool notRequested = false;
        public bool NotRequested
        {
            get => notRequested;
            // Only the false case restyles the row, with a yellow background and grey text and
            // icons. Setting true just shows the Add button and leaves the colours to InBasket.
            set
            {
                notRequested = value;
                OnPropertyChanged(nameof(NotRequested));
                AddButton.IsVisible = value;

                if (!value)
                {
                    BackgroundColour = (Color)Application.Current.Resources["YellowWhite"];
                    TitleColour = (Color)Application.Current.Resources["GreyDark"];
                    SubtextColour = (Color)Application.Current.Resources["GreyDark"];
                    MedsImage = ImageSource.FromFile("Images/menu_icon_pills_grey.svg");
                    AddImage = ImageSource.FromFile("Images/add_button.svg");
                }
            }
        }

        public bool Requested => !NotRequested;

        public string MedicationTitleText
        {
            get => medicationTitleText;
            set
            {
                medicationTitleText = value;
                OnPropertyChanged(nameof(MedicationTitleText));
            }
        }

        public string MedicationSubText
        {
            get => medicationSubText;
            set
            {
                medicationSubText = value;
                OnPropertyChanged(nameof(MedicationSubText));
            }
        }

        public bool IsExpanded
        {
            get => isExpanded;
            // Swaps the arrow between up and down. ExpandArrow stays null until this setter first
            // runs, because the field starts as false without calling it.
            set
            {
                isExpanded = value;

                if (isExpanded)
                {
                    ExpandArrow = ImageSource.FromFile("Images/UpArrow.svg");
                }
                else
                {
                    ExpandArrow = ImageSource.FromFile("Images/DownArrow.svg");
                }

                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool IsExpandable
        {
            get => isExpandable;
            set
            {
                isExpandable = value;
                OnPropertyChanged(nameof(IsExpandable));
            }
        }

        public bool InBasket
        {
            get => inBasket;
            // FullRepeatItem must be set before this runs, because the flag is also written onto
            // it. Rows in the basket get the green look and a Remove label, and rows out of the
            // basket that are still orderable get the plain white look and an Add label. A
            // requested row out of the basket keeps the styling that NotRequested applied.
            set
            {
                inBasket = value;
                FullRepeatItem.InBasket = value;

                if (inBasket)
                {
                    BackgroundColour = (Color)Application.Current.Resources["GreenWhite"];
                    BorderColour = (Color)Application.Current.Resources["Green"];
                    TitleColour = (Color)Application.Current.Resources["GreyDark"];
                    SubtextColour = (Color)Application.Current.Resources["GreyDark"];
                    MedsImage = ImageSource.FromFile("Images/check.svg");
                    AddImage = ImageSource.FromFile("Images/remove_button.svg");
                    AddButton.Label = "Remove";
                }
                else if (NotRequested)
                {
                    BackgroundColour = Color.White;
                    BorderColour = (Color)Application.Current.Resources["GreyLight"];
                    TitleColour = (Color)Application.Current.Resources["GreyDark"];
                    SubtextColour = (Color)Application.Current.Resources["GreyDark"];
                    MedsImage = ImageSource.FromFile("Images/menu_icon_pills_grey.svg");
                    AddImage = ImageSource.FromFile("Images/add_button.svg");
                    AddButton.Label = "Add";
                }

                OnPropertyChanged(nameof(InBasket));
            }
        }

        public ImageSource ExpandArrow
        {
            get => expandArrow;
            set
            {
                expandArrow = value;
                OnPropertyChanged(nameof(ExpandArrow));
            }
        }

        public ImageSource AddImage
        {
            get => addImage;
            set
            {
                addImage = value;
                OnPropertyChanged(nameof(AddImage));
            }
        }

        public ImageSource MedsImage
        {
            get => medsImage;
            set
            {
                medsImage = value;
                OnPropertyChanged(nameof(MedsImage));
            }
        }

        public Color BackgroundColour
        {
            get => backgroundColour;
            set
            {
                backgroundColour = value;
                OnPropertyChanged(nameof(BackgroundColour));
            }
        }

        public Color BorderColour
        {
            get => borderColour;
            set
            {
                borderColour = value;
                OnPropertyChanged(nameof(BorderColour));
            }
        }

        public Color TitleColour
        {
            get => titleColour;
            set
            {
                titleColour = value;
                OnPropertyChanged(nameof(TitleColour));
            }
        }

        public Color SubtextColour
        {
            get => subtextColour;
            set
            {
                subtextColour = value;
                OnPropertyChanged(nameof(SubtextColour));
            }
        }

        /// <summary>
        /// This is a constant, so every row reports the same id to tracking.
        /// </summary>
        public string Uid => "lstRepeatsListItem";

        /// <summary>
        /// Ignored for requested rows, which also have the Add button hidden. Otherwise it tracks a
        /// "clicked" event and hands the row to OnClick subscribers without changing InBasket.
        /// </summary>
        private void OnAddClickAction()
        {
            if (!NotRequested)
                return;

            tracking.TrackEvent(new EventData("clicked", null, new EventParameter("id", Uid, "nhs")));
            OnClick?.Invoke(this);
        }

        /// <summary>
        /// Does nothing unless IsExpandable is true. OnExpand fires after IsExpanded has flipped,
        /// so handlers see the new state.
        /// </summary>
        private void OnExpandClickAction()
        {
            if (!IsExpandable)
                return;

            IsExpanded = !IsExpanded;
            OnExpand?.Invoke(this);
        }

        /// <summary>
        /// Declared async void because it is attached to the button's click event. OnDelete is
        /// raised only if the user confirms the Acr.UserDialogs prompt; on cancel nothing happens.
        /// </summary>
        private async void DeleteButton_OnClick()
        {
            if (await UserDialogs.Instance.ConfirmAsync("Are you sure you wish to delete this item?"))
            {
                OnDelete?.Invoke(this);
            }
        }
    }
}
