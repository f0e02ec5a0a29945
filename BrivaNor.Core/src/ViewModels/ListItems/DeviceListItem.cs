/*
 * Shows one registered device as an expandable row with an edit link. The constructor turns the
 * DeviceInfo into fixed display strings and wires the link with tracking. The expand command
 * records the tapped button's parent, flips IsExpanded and raises OnExpand, while the edit link
 * raises OnEdit with the underlying DeviceInfo rather than this item.
 */
using System.Windows.Input;
using RepeatsApp.LocalBusinessLogic;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.ListItems
{
    public class DeviceListItem : PropertyChangeHandler
    {
        private readonly Tracking.Tracking tracking;

        private bool isExpanded;
        private ImageSource expandArrow = ImageSource.FromFile("Images/RightArrow.svg");
        private Element parent;

        public DeviceInfo FullDeviceItem { get; set; } = new DeviceInfo();

        public Controls.LinkLabel EditLink { get; } = new Controls.LinkLabel("Edit") { UnderlineOption = LayoutOptions.Center };

        public delegate void ExpandClick(DeviceListItem sender);

        public delegate void EditClicked(DeviceInfo sender);

        public event ExpandClick OnExpand;

        public event EditClicked OnEdit;

        public ICommand ExpandClickCommand { get; }

        public string DeviceId { get; }

        public string Platform { get; }

        public string RecievePush { get; }

        public string LastActiveDate { get; }

        public string DeviceName { get; }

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

        public DeviceListItem(DeviceInfo myDeviceItem, Tracking.Tracking tracking)
        {
            FullDeviceItem = myDeviceItem;
            this.tracking = tracking;

            // Display strings are computed once here; later changes to FullDeviceItem do not
            // update them.
            DeviceId = FullDeviceItem.DeviceId.ToString();
            // Platform and version are joined with a single space.
            Platform = FullDeviceItem.Platform + " " + FullDeviceItem.Version;
            // The push flag becomes the text Yes or No.
            RecievePush = FullDeviceItem.RecievePush ? "Yes" : "No";
            // Formatted with the current culture's long date pattern.
            LastActiveDate = FullDeviceItem.LastActiveDate.ToLongDateString();
            DeviceName = FullDeviceItem.Name;

            ExpandClickCommand = new Command<object>(sender => { ExpandClickAction(sender); });

            EditLink.OnClick += DeviceName_OnClick;
            EditLink.SetTracking(this.tracking, nameof(EditLink));
        }

        private void DeviceName_OnClick()
        {
            OnEdit?.Invoke(FullDeviceItem);
        }

        private void ExpandClickAction(object sender)
        {
            // The command parameter must be a Button or the cast throws; its Parent is stored
            // before the toggle.
            Parent = ((Button)sender).Parent;
            IsExpanded = !IsExpanded;
            // Raised on both expand and collapse, unlike the card row, which only raises on
            // expand.
            OnExpand?.Invoke(this);
        }
    }
}
