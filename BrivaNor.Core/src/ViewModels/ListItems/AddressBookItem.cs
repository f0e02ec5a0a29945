/*
 * Presents one saved delivery address as an expandable row with a select button and an edit link.
 * The constructor copies fields from the Address into change-notifying properties, wires the
 * button and link to private handlers, and registers each with the shared tracking object under
 * its property name. Selecting stores the full Address in SharedData.Instance.ActiveAddress and
 * then raises OnClick. The expand command flips IsExpanded, which also swaps the arrow image, and
 * raises OnExpand. The edit link raises OnEdit, and every event passes this item as sender.
 */
using System.Windows.Input;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Tracking;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.ListItems
{
    public class AddressBookItem : PropertyChangeHandler
    {
        public delegate void ItemClicked(AddressBookItem sender);

        public delegate void ExpandClick(AddressBookItem sender);

        public delegate void EditClick(AddressBookItem sender);

        /// <summary>
        /// Tracking object supplied by the caller; it is handed to both controls so their clicks
        /// are logged under it.
        /// </summary>
        private readonly Tracking.Tracking tracking;
        private string addressName;
        private string addressLine1;
        private string addressLine2;
        private string town;
        private string postcode;
        private bool isExpanded;
        /// <summary>
        /// Stays null until IsExpanded is first assigned, because the constructor never sets
        /// IsExpanded.
        /// </summary>
        private ImageSource expandArrow;

        /// <summary>
        /// Holds the whole Address so that selecting can publish it unchanged; the display
        /// properties below are copies taken once at construction.
        /// </summary>
        public Address FullAddressItem { get; set; } = new Address();

        public Controls.Button SelectAddress { get; set; } = new Controls.Button("Select Address", Controls.Button.ButtonTypes.Green);

        public Controls.LinkLabel EditLink { get; set; } = new Controls.LinkLabel("Edit") { IsVisible = true, UnderlineOption = LayoutOptions.Center };

        public event ItemClicked OnClick;

        public event ExpandClick OnExpand;

        public event EditClick OnEdit;

        public ICommand ExpandClickCommand { get; }

        public string AddressName
        {
            get
            {
                return addressName;
            }

            set
            {
                addressName = value;
                OnPropertyChanged(nameof(AddressName));
            }
        }

        public string AddressLine1
        {
            get
            {
                return addressLine1;
            }

            set
            {
                addressLine1 = value;
                OnPropertyChanged(nameof(AddressLine1));
            }
        }

        public string AddressLine2
        {
            get
            {
                return addressLine2;
            }

            set
            {
                addressLine2 = value;
                OnPropertyChanged(nameof(AddressLine2));
            }
        }

        public string Town
        {
            get
            {
                return town;
            }

            set
            {
                town = value;
                OnPropertyChanged(nameof(Town));
            }
        }

        public string Postcode
        {
            get
            {
                return postcode;
            }

            set
            {
                postcode = value;
                OnPropertyChanged(nameof(Postcode));
            }
        }

        public bool IsExpanded
        {
            get
            {
                return isExpanded;
            }

            // Each assignment also replaces ExpandArrow, down when true and right when false, so
            // the arrow matches the state after any set, even one that does not change the value.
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

        /// <summary>
        /// Worked out on every read from AddressLine2, so a blank or whitespace-only second line
        /// hides that row; it raises no change notification of its own.
        /// </summary>
        public bool ShowAddressLine2
        {
            get { return !string.IsNullOrWhiteSpace(AddressLine2); }
        }

        public bool ShowTown
        {
            get { return !string.IsNullOrWhiteSpace(Town); }
        }

        public AddressBookItem(Address addressItem, Tracking.Tracking tracking)
        {
            FullAddressItem = addressItem;
            this.tracking = tracking;

            AddressName = addressItem.Name;

            // Name is assigned first and then overwritten here, so a default address shows the
            // fixed label whatever its stored Name.
            if (addressItem.IsDefault)
            {
                AddressName = "Default Delivery Address";
            }

            AddressLine1 = addressItem.Line1;
            AddressLine2 = addressItem.Line2;
            Town = addressItem.City;
            Postcode = addressItem.Postcode;

            ExpandClickCommand = new Command(() => { ExpandClickAction(); });

            SelectAddress.OnClick += RaiseClickEvent;
            // Tracking ids are the property names, so every row's select button reports as
            // SelectAddress and its link as EditLink.
            SelectAddress.SetTracking(this.tracking, nameof(SelectAddress));

            EditLink.OnClick += RaiseEditEvent;
            EditLink.SetTracking(this.tracking, nameof(EditLink));
        }

        private void RaiseClickEvent()
        {
            // Published before OnClick fires, so handlers can already read the chosen address from
            // shared state.
            SharedData.Instance.ActiveAddress = FullAddressItem;
            OnClick?.Invoke(this);
        }

        private void ExpandClickAction()
        {
            // Toggle first, then notify, so OnExpand handlers see the new state; it fires on both
            // expand and collapse.
            IsExpanded = !IsExpanded;
            OnExpand?.Invoke(this);
        }

        private void RaiseEditEvent()
        {
            OnEdit?.Invoke(this);
        }
    }
}
