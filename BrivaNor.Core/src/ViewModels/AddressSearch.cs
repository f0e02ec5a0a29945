/*
 * Lets the user find an address by postcode through the service lookup, drill further into
 * results, then fetch the full address for the chosen entry and move on to an add-address page.
 * The constructor sets the header text, the tracking path and the EventFlow label from the page
 * that comes next, and that same page later decides where the chosen address is sent. Pressing
 * return in the search box starts a lookup. Picking a result either repeats the lookup with the
 * item's Line1 as an id, when its Name is "Find", or requests the full address by AddressId. Each
 * call subscribes to the shared client's completion event, detaches on arrival and handles the
 * reply on the main thread.
 */
using System;
using System.Collections.ObjectModel;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;
using TextBox = RepeatsApp.ViewModels.Controls.TextBox;
using View = RepeatsApp.UI.Views.Menu.AddressBook;

namespace RepeatsApp.ViewModels
{
    public class AddressSearch : ViewModelBase
    {
        /// <summary>
        /// The client is shared, so each lookup attaches its own completion handler just before its
        /// call.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        private readonly Tracking.Tracking tracking;
        /// <summary>
        /// The page reached after this one. The constructor and ProcessLookupAddressByIdComplete
        /// both branch on its PageType.
        /// </summary>
        private readonly NextPage nextPage;
        public MainHeader ScreenHeader { get; } = new MainHeader(true);


        public TextBox SearchBox { get; set; } = new TextBox("Search by postcode") { BorderVisible = false };


        /// <summary>
        /// Starts false, so the results list stays hidden until the first successful lookup.
        /// </summary>
        private bool isListVisible = false;


        public AddressSearch(NextPage nextPage)
        {
            tracking = new Tracking.Tracking(ToString());

            // Registration pages get the extra heading and sub text, which order and account flows
            // leave empty. Only registration and order set EventFlow, so account searches send no
            // search or select events.
            if (nextPage.PageType == typeof(UI.Views.Registration.ConfirmRegistration) ||
                nextPage.PageType == typeof(UI.Views.DeliveryPreferences) ||
                nextPage.PageType == typeof(UI.Views.Registration.AddAddress))
            {
                ScreenHeader.MyNav.PageHeader = "Find Your Home Address";
                EventFlow = "registration";
                tracking.ViewName = "/register/address-search";
                AddressSearchText = "Find your home address";
                // Sets the backing field directly, so no change notification is raised for it
                // here.
                addressSearchSubText = "This should be the address registered with your GP";
            }
            else if (nextPage.PageType == typeof(UI.Views.Order.ConfirmOrder) ||
                     nextPage.PageType == typeof(UI.Views.Order.SelectAddress))
            {
                ScreenHeader.MyNav.PageHeader = "Your Prescriptions";
                EventFlow = "order";
                tracking.ViewName = "/checkout/address-search";
            }
            else if (nextPage.PageType == typeof(View))
            {
                // View is the alias for the menu AddressBook page. No EventFlow is set for this
                // flow.
                ScreenHeader.MyNav.PageHeader = "Your Account";
                tracking.ViewName = "/account/address-search";
            }

            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.MyNav.NavTracking = tracking;
            // The return key in the search box is the only way a free-text lookup starts.
            SearchBox.OnReturnCommand += SearchBoxReturn;

            SearchBox.SetTracking(tracking, nameof(SearchBox));
            SearchBox.IsLabelVisible = false;

            // Nothing in the constructor body reads this field; the branches above use the
            // parameter.
            this.nextPage = nextPage;

            tracking.TrackView();
        }

        private string addressSearchText;
        public string AddressSearchText
        {
            get
            {
                return addressSearchText;
            }
            set
            {
                addressSearchText = value;
                OnPropertyChanged(nameof(AddressSearchText));
            }
        }


        private string addressSearchSubText;
        public string AddressSearchSubText
        {
            get
            {
                return addressSearchSubText;
            }
            set
            {
                addressSearchSubText = value;
                OnPropertyChanged(nameof(AddressSearchSubText));
            }
        }

        /// <summary>
        /// Stays null until the first successful lookup fills it.
        /// </summary>
        public ObservableCollection<AddressListItem> SearchResults { get; set; }
        /// <summary>
        /// The getter always returns null, so no selection is stored here; the setter only reacts
        /// to the item that was picked.
        /// </summary>
        public AddressListItem SelectedItem
        {
            get { return null; }
            set
            {
                if (value == null) return;
                // An item named "Find" starts another lookup, passing its Line1 as the id together
                // with the current search text. Any other item is resolved by its AddressId.
                if (value.FullAddressItem.Name == "Find")
                {
                    SearchAddresses(value.FullAddressItem.Line1);
                }
                else
                {
                    GetFullAddress(value);
                }
                // Raised after the request has started; the bound control reads back null.
                OnPropertyChanged(nameof(SelectedItem));
            }
        }
        public bool IsListVisible
        {
            get
            {
                return isListVisible;
            }
            set
            {
                isListVisible = value;
                OnPropertyChanged(nameof(IsListVisible));
            }
        }

        private void SearchBoxReturn()
        {
            // Blank or whitespace-only text is ignored, so no request or loading dialog appears.
            if (!string.IsNullOrWhiteSpace(SearchBox.Text))
            {
                SearchAddresses();
            }
        }

        /// <summary>
        /// The default empty id makes this a plain postcode search. A non-empty id comes from a
        /// "Find" item picked in SelectedItem.
        /// </summary>
        private void SearchAddresses(string id = "")
        {
            // When PerformAction declines, nothing is shown or sent.
            if (!PerformAction(nameof(SearchAddresses)))
                return;
            UserDialogs.Instance.ShowLoading();
            try
            {
                serviceClient.LookupAddressCompleted += ServiceClient_LookupAddressCompleted;
                // The current SearchBox text is sent both on the first search and on a "Find"
                // follow-up.
                serviceClient.LookupAddressAsync(SharedData.Instance.GetSecurity(), SearchBox.Text, id);
            }
            catch (Exception ex)
            {
                TriggerError("Error searching for address", ex, nameof(SearchAddresses));
            }
        }

        private void ServiceClient_LookupAddressCompleted(object sender, LookupAddressCompletedEventArgs e)
        {
            // Detaching here keeps one handler per request on the shared client.
            serviceClient.LookupAddressCompleted -= ServiceClient_LookupAddressCompleted;

            //Because were A) using UI components and B) push through messaging center to trigger the toast display in a project, we need to invoke it on the main thread
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessLookupAddressComplete(e);
            });
        }

        private void ProcessLookupAddressComplete(LookupAddressCompletedEventArgs e)
        {
            // Checks run in order: transport error, empty reply, expired or deactivated session,
            // then a failure reported by the service.
            if (e.Error != null)
            {
                TriggerError("Address Lookup Service Error", e.Error, nameof(SearchAddresses));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Address Lookup Service Error", "No results returned", "-1", nameof(SearchAddresses));
                return;
            }

            // Deactivated and expired sessions are treated alike: the user is asked to retry
            // and a temp session is created (after the error releases the action, which would block it).
            if (e.Result.MessageCode == (int)ErrorCodes.SessionAuthExpired || e.Result.MessageCode == (int)ErrorCodes.SessionAuthDeactivated)
            {
                TriggerError("Address Lookup Service Error", "Session expired, please try again.", "-1",
                    nameof(SearchAddresses));
                // No new lookup is issued here; the user has to search again.
                CreateTempSession(false);
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Address Lookup Service Error", e.Result, nameof(SearchAddresses));
                // Failure events are sent only in flows that set EventFlow, with the service
                // message as the error parameter.
                if (!string.IsNullOrWhiteSpace(EventFlow))
                {
                    tracking.TrackEvent(new EventData(EventFlow, "address-search-error",
                        new EventParameter("error", e.Result.Message)));
                }
                return;
            }

            if (!string.IsNullOrWhiteSpace(EventFlow))
            {
                // Success is tracked before the list is rebuilt, again only when EventFlow is set.
                tracking.TrackEvent(new EventData(EventFlow, "address-search-compelte"));
            }

            // A new collection replaces the old one, so change notification is needed for the view
            // to rebind. It is raised once after the items are added, even when there are no
            // results.
            SearchResults = new ObservableCollection<AddressListItem>();
            // Each Address becomes one list item, in the order the service returned them. An empty
            // result gives an empty list that is still made visible.
            foreach (Address address in e.Result.Result)
            {
                SearchResults.Add(new AddressListItem(address));
            }
            OnPropertyChanged(nameof(SearchResults));
            IsListVisible = true;
            UserDialogs.Instance.HideLoading();
            // This is reached only after the list is shown and loading is hidden.
            FinishAction(nameof(SearchAddresses));
        }

        /// <summary>
        /// Resolves one list item to its full address using the item's AddressId.
        /// </summary>
        private void GetFullAddress(AddressListItem selectedItem)
        {
            if (!PerformAction(nameof(GetFullAddress)))
                return;
            UserDialogs.Instance.ShowLoading();
            try
            {
                serviceClient.LookupAddressByIdCompleted += ServiceClient_LookupAddressByIdCompleted;
                serviceClient.LookupAddressByIdAsync(SharedData.Instance.GetSecurity(), selectedItem.AddressId);
            }
            catch (Exception ex)
            {
                TriggerError("Error getting full address", ex, nameof(GetFullAddress));
            }
        }

        private void ServiceClient_LookupAddressByIdCompleted(object sender, LookupAddressByIdCompletedEventArgs e)
        {
            serviceClient.LookupAddressByIdCompleted -= ServiceClient_LookupAddressByIdCompleted;

            //Because were A) using UI components and B) push through messaging center to trigger the toast display in a project, we need to invoke it on the main thread
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessLookupAddressByIdComplete(e);
            });
        }

        private void ProcessLookupAddressByIdComplete(LookupAddressByIdCompletedEventArgs e)
        {
            // Runs before the result checks, so every outcome below releases the action, including
            // errors and the session case.
            FinishAction(nameof(GetFullAddress));
            if (e.Error != null)
            {
                TriggerError("Full Address Lookup Service Error", e.Error, nameof(GetFullAddress));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Full Address Lookup Service Error", "No results returned", "-1", nameof(GetFullAddress));
                return;
            }

            // The action was already finished at the top of this method, so calling
            // CreateTempSession before TriggerError does not leave it blocked.
            if (e.Result.MessageCode == (int)ErrorCodes.SessionAuthExpired || e.Result.MessageCode == (int)ErrorCodes.SessionAuthDeactivated)
            {
                CreateTempSession(false);
                TriggerError("Full Address Lookup Service Error", "Session expired, please try again.", "-1",
                    nameof(GetFullAddress));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Full Address Lookup Service Error", e.Result, nameof(GetFullAddress));
                if (!string.IsNullOrWhiteSpace(EventFlow))
                {
                    tracking.TrackEvent(new EventData(EventFlow, "address-select-error",
                        new EventParameter("error", e.Result.Message)));
                }
                return;
            }

            // A select event is sent only when EventFlow was set by the constructor.
            if (!string.IsNullOrWhiteSpace(EventFlow))
            {
                tracking.TrackEvent(new EventData(EventFlow, "address-selected"));
            }

            NextPage nextpage;

            // The destination follows the page this search was opened for. Only Result[0] is
            // passed on as the address.
            if (nextPage.PageType == typeof(UI.Views.Menu.AddressBook))
            {
                // From the address book the menu AddAddress page is used, with false as the final
                // NextPage argument.
                nextpage = new NextPage(typeof(UI.Views.Menu.AddAddress), e.Result.Result[0], nextPage, false);
            }
            else if (nextPage.PageType == typeof(UI.Views.Order.SelectAddress) || nextPage.PageType == typeof(UI.Views.Order.ConfirmOrder))
            {
                // Order flows go to the order AddAddress page and keep the original next page for
                // after it.
                nextpage = new NextPage(typeof(UI.Views.Order.AddAddress), e.Result.Result[0], nextPage);
            }
            else if (nextPage.PageType == typeof(UI.Views.Registration.ConfirmRegistration))
            {
                // When confirming registration, the search page is popped before the push, so it
                // is not left on the stack beneath the registration AddAddress page.
                nextpage = new NextPage(typeof(UI.Views.Registration.AddAddress), e.Result.Result[0], nextPage);
                MyNav.PopSync();
                MyNav.PushSync(nextpage, true, false, false, true);
                return;
            }
            else
            {
                // Any other page type falls through to the registration AddAddress page, including
                // DeliveryPreferences and the registration AddAddress page itself.
                nextpage = new NextPage(typeof(UI.Views.Registration.AddAddress), e.Result.Result[0], nextPage);
            }

            // Every case except registration confirmation ends in this push, with its own flag
            // set.
            MyNav.PushSync(nextpage, false, false, true, true);
        }

    }
}
