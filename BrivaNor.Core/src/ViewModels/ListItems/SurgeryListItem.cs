/*
 * Holds one surgery's display fields and map coordinates for an expandable list row. The header
 * command toggles IsExpanded, which picks a down or right arrow; it also stores the tapped
 * button's parent and raises OnExpand. The "Select this surgery" button raises OnClick with the
 * row itself, so the owner reads the chosen surgery from it. The owner fills in the fields through
 * the public setters, because this class does not derive any of them from FullSurgeryItem.
 */
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService.Models.Data;
using System.Windows.Input;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.ListItems
{
    public class SurgeryListItem : PropertyChangeHandler
    {
        private readonly Tracking.Tracking tracking;

        public delegate void ItemClicked(SurgeryListItem sender);
        public event ItemClicked OnClick;

        public delegate void ExpandClick(SurgeryListItem sender);
        public event ExpandClick OnExpand;

        public ICommand ClickSurgeryCommand { get; }

        /// <summary>
        /// Starts as an empty Surgery, so it is never null unless a caller assigns null.
        /// </summary>
        public Surgery FullSurgeryItem { get; set; } = new Surgery();
        public Button SelectSurgery { get; } = new Button("Select this surgery", Button.ButtonTypes.Green);

        private int surgeryId;
        public int SurgeryId
        {
            get => surgeryId;
            set
            {
                surgeryId = value;
                OnPropertyChanged(nameof(SurgeryId));
            }
        }

        private string surgeryName;
        public string SurgeryName
        {
            get => surgeryName;
            set
            {
                surgeryName = value;
                OnPropertyChanged(nameof(SurgeryName));
            }
        }

        private string surgeryAddress;
        public string SurgeryAddress
        {
            get => surgeryAddress;
            set
            {
                surgeryAddress = value;
                OnPropertyChanged(nameof(SurgeryAddress));
            }
        }

        private bool surgeryNotSupported;
        public bool SurgeryNotSupported
        {
            get => surgeryNotSupported;
            set
            {
                surgeryNotSupported = value;
                OnPropertyChanged(nameof(SurgeryNotSupported));
            }
        }

        private bool surgeryCCG;
        public bool SurgeryCCG
        {
            get => surgeryCCG;
            set
            {
                surgeryCCG = value;
                OnPropertyChanged(nameof(SurgeryCCG));
            }
        }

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

        /// <summary>
        /// Null until IsExpanded is first assigned, because the row starts collapsed without
        /// running that setter.
        /// </summary>
        private ImageSource expandArrow;
        public ImageSource ExpandArrow
        {
            get => expandArrow;
            set
            {
                expandArrow = value;
                OnPropertyChanged(nameof(ExpandArrow));
            }
        }

        private double latitude;
        public double Latitude
        {
            get => latitude;
            set
            {
                latitude = value;
                OnPropertyChanged(nameof(Latitude));
            }
        }

        private double longitude;
        public double Longitude
        {
            get => longitude;
            set
            {
                longitude = value;
                OnPropertyChanged(nameof(Longitude));
            }
        }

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
        /// Hands the tracker and the id "SelectSurgery" to the select button, and routes its click
        /// to RaiseClickEvent.
        /// </summary>
        public SurgeryListItem(Tracking.Tracking tracking)
        {
            this.tracking = tracking;

            ClickSurgeryCommand = new Command(sender =>
            {
                OnClickAction(sender);
            });

            SelectSurgery.OnClick += RaiseClickEvent;
            SelectSurgery.SetTracking(this.tracking, "SelectSurgery");
        }

        /// <summary>
        /// Turns the button's parameterless click into an event that carries this row.
        /// </summary>
        private void RaiseClickEvent()
        {
            OnClick?.Invoke(this);
        }

        /// <summary>
        /// OnExpand fires on both opening and closing, after IsExpanded has flipped. The command
        /// parameter must be a Xamarin.Forms.Button for the cast to its Parent to succeed.
        /// </summary>
        private void OnClickAction(object sender)
        {
            Parent = ((Xamarin.Forms.Button)sender).Parent;
            IsExpanded = !IsExpanded;
            OnExpand?.Invoke(this);
        }
    }
}
