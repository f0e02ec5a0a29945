/*
 * Builds the list of the user's devices with the current device first, labelled "This Device". If
 * the current device is among the user's registered devices, that entry is used; otherwise an
 * entry is made from the locally stored details, with remembered account and push both off. The
 * remaining registered devices follow, and every item is wired to the same expand and edit
 * handlers: only one item stays expanded, and edit opens the EditDevice page for that device.
 */
using System.Collections.ObjectModel;
using System.Linq;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    public class NotificationPreferences : ViewModelBase
    {
        private readonly Tracking.Tracking tracking;

        private ObservableCollection<DeviceListItem> deviceList = new ObservableCollection<DeviceListItem>();

        public NotificationPreferences()
        {
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Notification Preferences";
            ScreenHeader.SubTitle = "Manage notifications on your devices";
            ScreenHeader.MyNav.NavTracking = tracking;

            // Registered device ids are compared as strings with the stored device id;
            // FirstOrDefault gives null when no registered device matches.
            RepeatsAppService.Models.Data.DeviceInfo localDevice = SharedData.Instance.CurrentUser.MyDetails.DeviceDetails.Where(b => b.DeviceId.ToString() == StoredData.Instance.DeviceDetails.DeviceId).FirstOrDefault();
            if (localDevice != null)
            {
                localDevice.Name = "This Device";
                DeviceListItem newListItem = new DeviceListItem(localDevice, tracking);
                newListItem.OnEdit += NewDeviceListItem_OnEdit;
                newListItem.OnExpand += ThisDevice_OnExpand;
                DeviceList.Add(newListItem);
            }
            else
            {
                // With no matching registered device, the entry shows this device as neither
                // remembered nor receiving push.
                localDevice = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo();
                localDevice.Name = "This Device";
                localDevice.AccountRemembered = false;
                localDevice.RecievePush = false;
                DeviceListItem newListItem = new DeviceListItem(localDevice, tracking);
                newListItem.OnEdit += NewDeviceListItem_OnEdit;
                newListItem.OnExpand += ThisDevice_OnExpand;
                DeviceList.Add(newListItem);
            }

            foreach (RepeatsAppService.Models.Data.DeviceInfo item in SharedData.Instance.CurrentUser.MyDetails.DeviceDetails)
            {
                // Skips the entry whose DeviceId equals this device's, so it isn't listed twice.
                if (localDevice == null || item.DeviceId != localDevice.DeviceId)
                {
                    DeviceListItem newListItem = new DeviceListItem(item, tracking);
                    newListItem.OnEdit += NewDeviceListItem_OnEdit;
                    newListItem.OnExpand += ThisDevice_OnExpand;
                    DeviceList.Add(newListItem);
                }
            }

            tracking.TrackView("/account/notification-preferences");
        }

        public ObservableCollection<DeviceListItem> DeviceList
        {
            get => deviceList; set
            {
                deviceList = value;
                OnPropertyChanged("DeviceList");
            }
        }

        public MainHeader ScreenHeader { get; } = new MainHeader(true);

        void ThisDevice_OnExpand(DeviceListItem sender)
        {
            // Expanding one item collapses any other open item; collapsing an item leaves the rest
            // unchanged.
            if (sender.IsExpanded)
            {
                DeviceListItem otherOpen = DeviceList.Where(b => b.IsExpanded && b != sender).FirstOrDefault();
                if (otherOpen != null)
                {
                    otherOpen.IsExpanded = false;
                }
            }

            // The view cell is resized to fit the new expanded or collapsed height; nothing is
            // resized when no cell is found.
            Cell myCell = SharedFunctions.Instance.GetViewCellFromParent(sender.Parent);
            myCell?.ForceUpdateSize();
        }

        void NewDeviceListItem_OnEdit(RepeatsAppService.Models.Data.DeviceInfo sender)
        {
            MyNav.PushSync(new NextPage(typeof(UI.Views.Menu.EditDevice), sender));
        }
    }
}
