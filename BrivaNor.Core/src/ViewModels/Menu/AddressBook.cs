/*
 * Shows the account's saved addresses, read from SharedData when the screen is built: the default
 * address on its own and the rest as expandable rows. Each row is wired for tap, expand and edit.
 * Tapping a row makes it the default, sends it with AddAddressAsync and moves to the dashboard on
 * success. Editing, adding and changing delivery preferences each push another screen, with this
 * address book as the page to return to. Dispose removes the handlers the constructor attached to
 * the three controls.
 */
using System.Linq;
using Acr.UserDialogs;
using System;
using System.Collections.ObjectModel;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Menu;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    public class AddressBook : DisposableViewModel
    {
        private readonly Tracking.Tracking tracking;
        private readonly RepeatsAppSrvClient serviceClient;
        /// <summary>
        /// The same collection object as SharedData's address list, so IsDefault changes made here
        /// change the shared copy.
        /// </summary>
        private readonly ObservableCollection<Address> addressList;
        /// <summary>
        /// The address chosen by a tap, kept for SelectAddressServiceCall.
        /// </summary>
        private Address myAddress;

        public Controls.MainHeader ScreenHeader { get; }

        public Controls.Button AddAddress { get; }
        public ObservableCollection<AddressBookItem> AddressList { get; set; }
        public AddressBookItem DefaultAddress { get; }
        public bool ShowDefaultTown => !string.IsNullOrWhiteSpace(DefaultAddress.Town);

        public bool ShowDefaultAddressLine2 => !string.IsNullOrWhiteSpace(DefaultAddress.AddressLine2);

        /// <summary>
        /// Computed on each read; it is false when the only saved address is the default.
        /// </summary>
        public bool ShowOtherAddresses => AddressList.Count >= 1;

        /// <summary>
        /// The getter always returns null, so after a row is picked the bound selection reads back
        /// as empty; row taps are handled through each item's own events.
        /// </summary>
        public AddressBookItem SelectedItem
        {
            get => null;
            set => OnPropertyChanged("SelectedItem");
        }

        public string DeliveryLetterboxConsent { get; }
        public string DeliverySafeplaceConsent { get; }
        public bool ShowSafeplace { get; }

        /// <summary>
        /// When BoolToString gives "yes" in any letter case, the safe place text is returned
        /// instead; otherwise the BoolToString text is shown.
        /// </summary>
        public string DeliverySafeplace
        {
            get
            {
                string result = GenericFunctions.BoolToString(SharedData.Instance.CurrentUser.MyDetails?.MarketingInfo?.DeliveryPreferences?.UseSafePlace);
                if (result.ToLower() == "yes")
                    return SharedData.Instance.CurrentUser.MyDetails?.MarketingInfo?.DeliveryPreferences?.SafePlace;
                return result;
            }
        }

        public Controls.LinkLabel EditDeliveryPreference { get; set; }
        public Controls.LinkLabel EditDefaultAddress { get; set; }

        /// <summary>
        /// The default address is shown on its own; every other saved address is a row of
        /// AddressList.
        /// </summary>
        public AddressBook()
        {
            tracking = new Tracking.Tracking(ToString());
            serviceClient = RepeatService.Instance.ServiceClient;
            ScreenHeader = new Controls.MainHeader(true);
            ScreenHeader.MyNav.PageHeader = "Your Account";
            ScreenHeader.SubTitle = "Address book";
            ScreenHeader.MyNav.NavTracking = tracking;

            // The list must hold at least one address: with no IsDefault entry the first is used,
            // and First throws on an empty list.
            addressList = SharedData.Instance.CurrentUser.MyDetails.AddressList;
            DefaultAddress = RemoteAddressToLocal(addressList.FirstOrDefault(b => b.IsDefault) ?? addressList.First());
            // Rows leave out only the entry that equals DefaultAddress.FullAddressItem. With three
            // addresses where the second is default, the first and third become rows.
            AddressList = new ObservableCollection<AddressBookItem>(addressList.Where(b => b != DefaultAddress.FullAddressItem).Select(RemoteAddressToLocal));

            var preferences = SharedData.Instance.CurrentUser.MyDetails.MarketingInfo?.DeliveryPreferences;
            DeliveryLetterboxConsent = GenericFunctions.BoolToString(preferences?.LetterBoxConsent);
            DeliverySafeplaceConsent = GenericFunctions.BoolToString(preferences?.UseSafePlace);
            // Null preferences give false here, because null == true is false.
            ShowSafeplace = preferences?.UseSafePlace == true;

            AddAddress = new Controls.Button("Add Address", Controls.Button.ButtonTypes.Green);
            AddAddress.OnClick += AddAddress_OnClick;
            AddAddress.SetTracking(tracking, "AddAddress");
            EditDeliveryPreference = new Controls.LinkLabel("Edit") { IsVisible = true, UnderlineOption = LayoutOptions.Center };
            EditDeliveryPreference.OnClick += EditDeliveryPreferenceClicked;
            EditDefaultAddress = new Controls.LinkLabel("Edit") { IsVisible = true, UnderlineOption = LayoutOptions.Center };
            EditDefaultAddress.OnClick += EditDefaultAddressClicked;

            tracking.TrackView("/account/address-book");
        }

        public override void Dispose()
        {
            AddAddress.OnClick -= AddAddress_OnClick;
            EditDeliveryPreference.OnClick -= EditDeliveryPreferenceClicked;
            EditDefaultAddress.OnClick -= EditDefaultAddressClicked;
        }

        /// <summary>
        /// Every item, including the default one, starts collapsed and has its three events wired
        /// to this view model.
        /// </summary>
        private AddressBookItem RemoteAddressToLocal(Address value)
        {
            AddressBookItem item = new AddressBookItem(value, tracking)
            {
                IsExpanded = false
            };
            item.OnClick += AddressItem_OnClick;
            item.OnExpand += AddressItem_OnExpand;
            item.OnEdit += AddressItem_OnEdit;
            return item;
        }

        /// <summary>
        /// Opening a row collapses one other expanded row, so at most one row stays open; the
        /// default address is not in AddressList and is never collapsed here.
        /// </summary>
        private void AddressItem_OnExpand(AddressBookItem sender)
        {
            if (sender.IsExpanded)
            {
                //Hide any others that are expanded
                AddressBookItem other = AddressList.Where(b => b.IsExpanded && b != sender).FirstOrDefault();
                if (other != null)
                    other.IsExpanded = false;
            }
        }

        /// <summary>
        /// IsDefault is cleared on every address in the shared list and set on the tapped one
        /// before the call, so the local flags change before the server answers.
        /// </summary>
        private void AddressItem_OnClick(AddressBookItem sender)
        {
            //Go through and set all the items to false
            foreach (Address item in addressList)
            {
                item.IsDefault = false;
            }

            myAddress = sender.FullAddressItem;
            myAddress.IsDefault = true;

            SelectAddressServiceCall();
        }

        /// <summary>
        /// Opens the edit screen with edit set to true and the address book as the page to return
        /// to after a save or delete.
        /// </summary>
        private void AddressItem_OnEdit(AddressBookItem sender)
        {
            NextPage nextPage = new NextPage(typeof(UI.Views.Menu.AddressBook));
            MyNav.PushSync(new NextPage(typeof(UI.Views.Menu.AddAddress), sender.FullAddressItem, nextPage, true));
        }

        /// <summary>
        /// Adding starts at the address search screen rather than the edit screen; the address book
        /// is again passed as the return page.
        /// </summary>
        private void AddAddress_OnClick()
        {
            NextPage nextPage = new NextPage(typeof(UI.Views.Menu.AddressBook));
            MyNav.PushSync(new NextPage(typeof(UI.Views.AddressSearch), nextPage));
        }

        /// <summary>
        /// Sends the whole tapped Address through AddAddressAsync, the same call the edit screen
        /// uses to save.
        /// </summary>
        private void SelectAddressServiceCall()
        {
            if (!PerformAction("SelectAddressServiceCall"))
                return;

            UserDialogs.Instance.ShowLoading();

            try
            {
                serviceClient.AddAddressCompleted += ServiceClient_AddAddressCompleted;
                serviceClient.AddAddressAsync(SharedData.Instance.GetSecurity(), myAddress);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Add Address", ex, "SelectAddressServiceCall");
            }
        }

        private void ServiceClient_AddAddressCompleted(object sender, AddAddressCompletedEventArgs e)
        {
            // Removed on the first completion so this page reacts once per call and does not
            // receive later completions from the shared client.
            serviceClient.AddAddressCompleted -= ServiceClient_AddAddressCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessAddAddressComplete(e);
            });
        }

        /// <summary>
        /// Uses the same three error checks as the edit screen; on success it goes to the dashboard
        /// rather than back to this list, then finishes the action.
        /// </summary>
        private void ProcessAddAddressComplete(AddAddressCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Add Address Error", e.Error, "SelectAddressServiceCall");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Add Address Error", "No results returned", "-1", "SelectAddressServiceCall");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Add Address Error", e.Result, "SelectAddressServiceCall");
                return;
            }

            UserDialogs.Instance.HideLoading();
            NextPage returnPage = new NextPage(typeof(UI.Views.Dashboard));
            MyNav.PushSync(returnPage);
            FinishAction("SelectAddressServiceCall");
        }

        private void EditDeliveryPreferenceClicked()
        {
            NextPage nextPage = new NextPage(typeof(UI.Views.Menu.AddressBook));
            MyNav.PushSync(new NextPage(typeof(UI.Views.Menu.DeliveryPreferences), nextPage));
        }

        /// <summary>
        /// Opens the edit screen in edit mode for the default address; that screen then offers
        /// neither delete nor a change of its default flag.
        /// </summary>
        private void EditDefaultAddressClicked()
        {
            NextPage nextPage = new NextPage(typeof(UI.Views.Menu.AddressBook));
            MyNav.PushSync(new NextPage(typeof(UI.Views.Menu.AddAddress), DefaultAddress.FullAddressItem, nextPage, true));
        }
    }
}
