/*
 * Shows the user's saved addresses, lets them expand, edit or add one, sends the chosen address to
 * the service, and then routes to the next checkout step. The visible list is built from the
 * current user's shared address list, with the default address first and expanded. Tapping an
 * address marks it as default in the shared list and calls AddAddressAsync. On success, on the
 * main thread, the route is picked from valid exemptions, basket items and unexpired stored cards.
 * In edit mode the route goes straight to the secured confirm-order page.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RepeatsAppService.Models.Data;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Tracking;
using RepeatsApp.Models;
using RepeatsApp.Globals;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Order;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;
using Acr.UserDialogs;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Order
{
    public class SelectAddress : DisposableViewModel
    {
        private readonly RepeatsAppSrvClient serviceClient = RepeatsAppService.RepeatService.Instance.ServiceClient;
        private readonly Tracking.Tracking tracking;
        /// <summary>
        /// Passed to every page pushed from here that comes back to this screen, so the edit or
        /// non-edit mode survives the round trip.
        /// </summary>
        private readonly bool isComplete;
        /// <summary>
        /// A reference to the current user's list, so the IsDefault and Name changes made below are
        /// written into the shared user data.
        /// </summary>
        private readonly ObservableCollection<Address> addressList = SharedData.Instance.CurrentUser.MyDetails.AddressList;
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button AddAddress { get; } = new Button("Add new address", Button.ButtonTypes.Grey);
        public ObservableCollection<AddressBookItem> AddressList { get; set; } = new ObservableCollection<AddressBookItem>();
        private Address myAddress;

        public SelectAddress(bool isComplete)
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.MyNav.PageHeader = "Your Delivery Address";
            ScreenHeader.SubTitle = "Select or add a delivery address";
            ScreenHeader.MyNav.NavTracking = tracking;

            // Requires at least one address: with no default, the first entry is used, and an
            // empty list makes First throw.
            var selectedAddress = addressList.Where(b => b.IsDefault).FirstOrDefault();
            if (selectedAddress == null) { selectedAddress = addressList.First(); }
            AddressList.Add(RemoteAddressToLocal(selectedAddress));
            
            // Skips the selected address by reference and gives each other unnamed address a name
            // from its position. For example, with the selected address at index 0, an unnamed
            // second address becomes "Address 2", and that name is also written back to the model.
            foreach (var address in addressList)
            {
                if (address != selectedAddress)
                {
                    AddressList.Add(RemoteAddressToLocal(address));
                    if (string.IsNullOrWhiteSpace(AddressList.Last().AddressName))
                    {
                        AddressList.Last().AddressName = "Address " + AddressList.Count;
                        address.Name = AddressList.Last().AddressName;
                    }
                }
            }

            // The first entry is always the selected or default address, so it is the one shown
            // open.
            AddressList.First().IsExpanded = true;

            AddAddress.OnClick += AddAddress_OnClick;
            AddAddress.SetTracking(tracking, nameof(AddAddress));
            this.isComplete = isComplete;
            tracking.ViewName = "/checkout/select-address";
            // Edit mode is tracked as a separate view name with "-edit" appended.
            if (this.isComplete)
            {
                tracking.ViewName += "-edit";
            }

            tracking.TrackView();
        }

        public override void Dispose()
        {
            AddAddress.OnClick -= AddAddress_OnClick;
        }

        /// <summary>
        /// Wires all three item events; RepeatItemItemClone must wire the same set, because clones
        /// replace these items.
        /// </summary>
        private AddressBookItem RemoteAddressToLocal(Address value)
        {
            var result = new AddressBookItem(value, tracking) { IsExpanded = false };
            result.OnClick += AddressItem_OnClick;
            result.OnExpand += AddressItem_OnExpand;
            result.OnEdit += AddressItem_OnEdit;

            return result;
        }

        /// <summary>
        /// Builds a fresh item for the same address and expansion state. Assigning it into the
        /// collection raises a replace notification, so the list redraws that row.
        /// </summary>
        private AddressBookItem RepeatItemItemClone(AddressBookItem value)
        {
            var newItem = new AddressBookItem(value.FullAddressItem, tracking) { IsExpanded = value.IsExpanded };
            newItem.OnClick += AddressItem_OnClick;
            newItem.OnExpand += AddressItem_OnExpand;
            newItem.OnEdit += AddressItem_OnEdit;
            return newItem;
        }

        /// <summary>
        /// Keeps at most one address expanded. For example, if item 0 is open and the user expands
        /// item 2, item 0 is collapsed and replaced with a clone, then item 2 is replaced with an
        /// expanded clone.
        /// </summary>
        private void AddressItem_OnExpand(AddressBookItem sender)
        {
            if (sender.IsExpanded)
            {
                var expandedItem = AddressList.Where(b => b.IsExpanded && b != sender).FirstOrDefault();
                if (expandedItem != null)
                {
                    expandedItem.IsExpanded = false;
                    var expandedItemIndex = AddressList.IndexOf(expandedItem);
                    AddressList[expandedItemIndex] = RepeatItemItemClone(expandedItem);
                }
            }

            var senderIndex = AddressList.IndexOf(sender);
            AddressList[senderIndex] = RepeatItemItemClone(sender);
        }

        /// <summary>
        /// AddressItem_OnClick - Determines which Address is selected
        /// </summary>
        /// <param name="sender"></param>
        private void AddressItem_OnClick(AddressBookItem sender)
        {
            // Clearing every flag first leaves exactly one default, the tapped address.
            foreach (var address in addressList)
            {
                address.IsDefault = false;
            }

            // Stored in a field because SelectAddressServiceCall sends this address to the
            // service.
            myAddress = sender.FullAddressItem;
            myAddress.IsDefault = true;

            // Sending Address.
            SelectAddressServiceCall();
        }

        private void AddressItem_OnEdit(AddressBookItem sender)
        {
            // Edit opens AddAddress with the address and a return page back to this screen in the
            // same mode.
            var nextPage = new NextPage(typeof(UI.Views.Order.SelectAddress), isComplete);
            MyNav.PushSync(new NextPage(typeof(UI.Views.Order.AddAddress), sender.FullAddressItem, nextPage));
        }

        private void AddAddress_OnClick()
        {
            // Adding goes through AddressSearch, then back to this screen in the same mode.
            var nextPage = new NextPage(typeof(UI.Views.Order.SelectAddress), isComplete);
            MyNav.PushSync(new NextPage(typeof(UI.Views.AddressSearch), nextPage));
        }

        /// <summary>
        /// SelectAddressServiceCall - Call the service
        /// </summary>
        private void SelectAddressServiceCall()
        {
            if (!PerformAction(nameof(SelectAddressServiceCall)))
            {
                return;
            }

            UserDialogs.Instance.ShowLoading();
            try
            {
                // Subscribed before the call starts; the handler removes itself so each call is
                // handled once.
                serviceClient.AddAddressCompleted += ServiceClient_AddAddressCompleted;
                serviceClient.AddAddressAsync(SharedData.Instance.GetSecurity(), myAddress);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Add Medication", ex, nameof(SelectAddressServiceCall));
            }
        }

        /// <summary>
        /// Sending Address: Handling service responses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ServiceClient_AddAddressCompleted(object sender, AddAddressCompletedEventArgs e)
        {
            // Same once-only pattern as the lookup: unsubscribe, then continue on the main thread,
            // which navigates.
            serviceClient.AddAddressCompleted -= ServiceClient_AddAddressCompleted;
            Device.BeginInvokeOnMainThread(() => { ProcessAddAddressComplete(e); });
        }

        private void ProcessAddAddressComplete(AddAddressCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Add Address Error", e.Error, nameof(SelectAddressServiceCall));
            }
            else if (e.Result == null)
            {
                TriggerError("Add Address Error", "No results returned", "-1",
                    nameof(SelectAddressServiceCall));
            }
            else if (!e.Result.Success)
            {
                TriggerError("Add Address Error", e.Result, nameof(SelectAddressServiceCall));
            }
            else
            {
                UserDialogs.Instance.HideLoading();
                FinishAction(nameof(SelectAddressServiceCall));
                tracking.TrackEvent(new EventData("order", "address-selected"));

                // Edit mode skips the payment routing and goes to the secured confirm-order page.
                if (isComplete)
                {
                    MyNav.PushSync(SharedFunctions.Instance.GetSecuredConfirmOrder(), false, false, true);
                }
                else
                {
                    // True when any exemption is neither expired nor deleted. With such an
                    // exemption and an empty basket, the order goes straight to ConfirmOrder with
                    // two empty strings.
                    var repeatsPaid = SharedData.Instance.CurrentUser.MyExemptions.Any(b => !b.IsExpired && !b.IsDeleted);
                    if (repeatsPaid && SharedData.Instance.OTCBasketItems.Count == 0)
                    {
                        MyNav.PushSync(new NextPage(typeof(UI.Views.Order.ConfirmOrder), string.Empty, string.Empty));
                    }
                    else if (GenericFunctions.DeSerialize<System.Collections.Generic.List<CardInfo>>(Cryptography.AESDecrypt(SharedData.Instance.SessionKey, SharedData.Instance.CurrentUser.MyCards), true).Any(o => SharedFunctions.Instance.ConvertCardDateToRealDate(o.ExpirationMonth, o.ExpirationYear) > DateTime.Now))
                    {
                        // With a usable card, no valid exemption, but the user still flagged as
                        // exempt, the flag is first set to false on the service, and SelectPayment
                        // follows in ProcessUpdateIsExemptCompleted.
                        if (!repeatsPaid && SharedData.Instance.CurrentUser.MyDetails.IsExempt)
                        {
                            serviceClient.UpdateIsExemptCompleted += ServiceClient_UpdateIsExemptCompleted;
                            serviceClient.UpdateIsExemptAsync(SharedData.Instance.CurrentUser.MyDetails.PatientId,
                                false);
                        }
                        else
                        {
                            MyNav.PushSync(new NextPage(typeof(UI.Views.Order.SelectPayment)), false, false, false, false);
                        }
                    }
                    else if (SharedData.Instance.OTCBasketItems.Count > 0)
                    {
                        // With no usable card but basket items, payment is needed. Users with a
                        // valid exemption go to SelectPayment, and others answer DoYouPay first.
                        if (repeatsPaid)
                        {
                            MyNav.PushSync(new NextPage(typeof(UI.Views.Order.SelectPayment)));
                        }
                        else
                        {
                            MyNav.PushSync(new NextPage(typeof(UI.Views.DoYouPay),
                                new NextPage(typeof(UI.Views.Order.SelectPayment))));
                        }
                    }
                    else
                    {
                        // With no usable card and an empty basket, the user answers DoYouPay
                        // before ConfirmOrder.
                        MyNav.PushSync(new NextPage(typeof(UI.Views.DoYouPay),
                            new NextPage(typeof(UI.Views.Order.ConfirmOrder), string.Empty, string.Empty)));
                    }
                }
            }
        }

        private void ServiceClient_UpdateIsExemptCompleted(object sender,
            UpdateIsExemptCompletedEventArgs e)
        {
            // Removes itself before continuing on the main thread, like the other completion
            // handlers here.
            serviceClient.UpdateIsExemptCompleted -= ServiceClient_UpdateIsExemptCompleted;
            Device.BeginInvokeOnMainThread(() => { ProcessUpdateIsExemptCompleted(e); });
        }

        private void ProcessUpdateIsExemptCompleted(UpdateIsExemptCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Update Exemption Status Error", e.Error, nameof(ProcessUpdateIsExemptCompleted));
            }
            else if (e.Result == null)
            {
                TriggerError("Update Exemption Status", "No results returned", "-1",
                    nameof(ProcessUpdateIsExemptCompleted));
            }
            else if (!e.Result.Success)
            {
                TriggerError("Update Exemption Status", e.Result, nameof(ProcessUpdateIsExemptCompleted));
            }
            else
            {
                //User is exempt but di not select medicines with a cost (ie OTC only), and payment was needed.  Update exemption and move to payment screen

                SharedFunctions.Instance.RefreshRepeatsListForExemptions(e);
                UserDialogs.Instance.HideLoading();
                MyNav.PushSync(new NextPage(typeof(UI.Views.Order.SelectPayment)), false, false, false, false);
            }
        }
    }
}
