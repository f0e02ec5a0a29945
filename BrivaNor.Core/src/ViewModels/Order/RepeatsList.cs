/*
 * Drives the repeat-medication screen of the order flow. The constructor asks the shared service
 * client for the user's repeat items and shows a loading dialog. The reply is handled on the main
 * thread: it rebuilds the shared repeat list and fills MedsList with list items. Clicking an item
 * toggles it in the basket, Order all adds every unrequested item, and each change recounts the
 * basket to refresh the counter text and the Continue button. A delete calls the service and
 * removes the item locally once the reply succeeds. Continue builds a chain of pages from the
 * basket contents and the early-order box, then navigates to it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Order;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsApp.ViewModels.Popups;
using RepeatsApp.Globals;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Order
{

    public class RepeatsList : DisposableViewModel
    {
        /// <summary>
        /// Created from this object's string form and handed to every button and list item, so
        /// their events are tracked against this screen.
        /// </summary>
        private readonly Tracking.Tracking tracking;
        /// <summary>
        /// Holds the item passed to the latest delete, so the completion handler knows what to
        /// remove from both lists.
        /// </summary>
        private RepeatsListItem selectedItem = null;
        private int basketCount = 0;
        private string itemsInBasket;
        /// <summary>
        /// A shared client instance, so completion handlers are attached just before each call and
        /// detach themselves when they run.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatsAppService.RepeatService.Instance.ServiceClient;

        public MainHeader ScreenHeader { get; } = new MainHeader(true);

        public PrescriptionDueDate PrescriptionDueDate { get; } = new PrescriptionDueDate();

        public AddedItem AddedItem { get; } = new AddedItem();

        /// <summary>
        /// Hidden for an IsEPMS surgery; this is read once, when the view model is created.
        /// </summary>
        public Button AddMedsButton { get; } = new Button(label: "Add new medication", buttonType: Button.ButtonTypes.Blue) { IsVisible = !SharedData.Instance.CurrentUser.MyDetails.MySurgery.IsEPMS };

        public Button SelectAllButton { get; } = new Button(label: "Order all", buttonType: Button.ButtonTypes.Green);

        public Button CheckoutButton { get; } = new Button(label: "Continue", buttonType: Button.ButtonTypes.Green);

        public CheckBox EarlyOrderBox { get; } = new CheckBox();

        /// <summary>
        /// Entries are replaced by clones when items expand or collapse, not edited in place, so
        /// references to old entries go stale.
        /// </summary>
        public ObservableCollection<RepeatsListItem> MedsList { get; set; } = new ObservableCollection<RepeatsListItem>();

        public RepeatsList(bool isComplete)
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.MyNav.PageHeader = "Your Medication";
            ScreenHeader.MyNav.NavTracking = tracking;

            // A restricted surgery is sent to the CCGRestricted page instead; the return skips the
            // service call, the button wiring and the loading dialog.
            if (SharedData.Instance.CurrentUser.MyDetails.MySurgery.CCGRestricted)
            {
                MyNav.ReplacePages(new NextPage(typeof(UI.Views.Order.CCGRestricted)), new System.Collections.Generic.List<Type>() { typeof(UI.Views.Order.RepeatsList) });
                return;
            }

            // Attached before the call starts, so the reply cannot arrive with no handler
            // listening.
            serviceClient.GetRepeatsListCompleted += ServiceClient_GetRepeatsListCompleted;
            serviceClient.GetRepeatsListAsync(SharedData.Instance.GetSecurity());

            AddMedsButton.OnClick += AddMedsButton_OnClick;
            AddMedsButton.SetTracking(tracking, "AddMedsButton");

            SelectAllButton.OnClick += SelectAllButton_OnClick;
            SelectAllButton.SetTracking(tracking, "SelectAllButton");

            CheckoutButton.OnClick += CheckoutButton_OnClick;
            CheckoutButton.SetTracking(tracking, "CheckoutButton");

            this.IsComplete = isComplete;
            // The due-date prompt appears only when no first prescription has been received and no
            // due date is stored.
            if (!SharedData.Instance.CurrentUser.MyDetails.FirstPrescriptionReceived)
            {
                if (!SharedData.Instance.CurrentUser.MyDetails.PrescriptionDueDate.HasValue)
                {
                    PrescriptionDueDate.IsVisible = true;
                }
            }

            // Reads the shared repeat list as it stands before the service reply replaces it.
            IsEPMS = SharedData.Instance.CurrentUser.MyDetails.MySurgery.IsEPMS && SharedData.Instance.CurrentUser.MyRepeatItems.Count == 0;

            // For example, with isComplete true the view is tracked as
            // /checkout/search-medication-edit.
            tracking.ViewName = "/checkout/search-medication";
            if (IsComplete)
            {
                tracking.ViewName += "-edit";
            }
            // Hidden by ProcessGetRepeatsListCompleted once the list has been built.
            UserDialogs.Instance.ShowLoading("Getting Medications");
            tracking.TrackView();
        }        

        public string ItemsInBasket
        {
            get => itemsInBasket;
            set
            {
                itemsInBasket = value;
                OnPropertyChanged(nameof(ItemsInBasket));
            }
        }

        /// <summary>
        /// Set from the constructor argument. When true, Continue goes to the secured confirm-order
        /// page and the tracked view name gets the -edit suffix.
        /// </summary>
        public bool IsComplete { get; }

        /// <summary>
        /// Stores nothing: reads always give null, and a set only raises the change notice.
        /// </summary>
        public RepeatsListItem SelectedListItem { get => null;
            set => OnPropertyChanged(nameof(SelectedListItem));
        }

        public int BasketCount { get => basketCount;
            set
            {
                basketCount = value;
                OnPropertyChanged(nameof(BasketCount));
            } 
        }

        public bool IsEPMS { get; }

        /// <summary>
        /// Detaches the three button click handlers that the constructor attached.
        /// </summary>
        public override void Dispose()
        {
            AddMedsButton.OnClick -= AddMedsButton_OnClick;
            SelectAllButton.OnClick -= SelectAllButton_OnClick;
            CheckoutButton.OnClick -= CheckoutButton_OnClick;
        }

        /// <summary>
        /// Wraps a service RepeatItem in a collapsed list item that keeps its basket flag, and
        /// subscribes this view model to its click, expand and delete events. It is expandable only
        /// when NotRequested is true and the surgery is not IsEPMS.
        /// </summary>
        RepeatsListItem RemoteRepeatItemToLocal(RepeatItem value)
        {
            var item = new RepeatsListItem(tracking)
            {
                FullRepeatItem = value,
                MedicationTitleText = value.Description,
                MedicationSubText = value.Dosage,
                InBasket = value.InBasket,
                IsExpanded = false
            };

            item.IsExpandable = item.NotRequested && !SharedData.Instance.CurrentUser.MyDetails.MySurgery.IsEPMS;
            item.OnClick += RepeatItem_OnClick;
            item.OnExpand += RepeatItem_OnExpand;
            item.OnDelete += RepeatItem_OnDelete;

            return item;
        }

        /// <summary>
        /// Builds a fresh item with the same data and expanded state, with its own event
        /// subscriptions, to take the place of an entry in MedsList.
        /// </summary>
        RepeatsListItem RepeatItemItemClone(RepeatsListItem value)
        {
            var item = new RepeatsListItem(tracking)
            {
                FullRepeatItem = value.FullRepeatItem,
                MedicationTitleText = value.MedicationTitleText,
                MedicationSubText = value.MedicationSubText,
                InBasket = value.InBasket,
                IsExpanded = value.IsExpanded
            };

            item.IsExpandable = item.NotRequested && !SharedData.Instance.CurrentUser.MyDetails.MySurgery.IsEPMS;
            item.OnClick += RepeatItem_OnClick;
            item.OnExpand += RepeatItem_OnExpand;
            item.OnDelete += RepeatItem_OnDelete;

            return item;
        }

        /// <summary>
        /// When sender opens, the first other expanded item is closed and swapped for a clone, then
        /// sender is swapped for a clone at its own index. Example: with item 0 open, opening item
        /// 2 collapses item 0 and replaces the entries at positions 0 and 2.
        /// </summary>
        void RepeatItem_OnExpand(RepeatsListItem sender)
        {
            if (sender.IsExpanded)
            {
                var obj = MedsList.Where(b => b.IsExpanded && b != (sender)).FirstOrDefault();
                if (obj != null)
                {
                    obj.IsExpanded = false;
                    int oldIndex = MedsList.IndexOf(obj);
                    MedsList[oldIndex] = RepeatItemItemClone((obj));
                }
            }
            int index = MedsList.IndexOf(sender);
            MedsList[index] = RepeatItemItemClone(sender);
        }

        /// <summary>
        /// Toggles the basket flag, shows the added popup when the item goes in and dismisses it
        /// when it comes out, then refreshes the counter.
        /// </summary>
        void RepeatItem_OnClick(RepeatsListItem sender)
        {
            sender.InBasket = !sender.InBasket;
            if (sender.InBasket)
            {
                AddedItem.PresentPopup();
            }
            else
            {
                AddedItem.DismissPopup();
            }
            UpdateCheckoutButton();
        }
        
        /// <summary>
        /// The destination is chosen first, and each condition below wraps the current page in a
        /// new one. Example: with warfarin and lithium in the basket and the box ticked, EarlyOrder
        /// wraps Lithium, which wraps Warfarin, which wraps the destination.
        /// </summary>
        void CheckoutButton_OnClick()
        {
            NextPage nextPage;

            var securityNeeded = true;

            if (IsComplete)
            {
                nextPage = SharedFunctions.Instance.GetSecuredConfirmOrder();
            }
            else if (SharedData.Instance.CrossSellEnabled)
            {
                nextPage = new NextPage(typeof(UI.Views.Order.OTCList));
            }
            else
            {
                nextPage = new NextPage(typeof(UI.Views.Order.SelectAddress), false);
            }
            
            var hasWarfarin = MedsList.Where(b=> b.FullRepeatItem.IsWarfarin && b.InBasket).Any();
            var hasLithium = MedsList.Where(b => b.FullRepeatItem.IsLithium && b.InBasket).Any();

            if (hasWarfarin)
            {
                nextPage = new NextPage(typeof(UI.Views.Order.Warfarin), nextPage);
            }

            if (hasLithium)
            {
                nextPage = new NextPage(typeof(UI.Views.Order.Lithium), nextPage);
            }

            if (EarlyOrderBox.IsChecked)
            {
                nextPage = new NextPage(typeof(UI.Views.Order.EarlyOrder), nextPage);
                securityNeeded = false;
            }
            else
            {
                // With the box unticked, any early-order reason on the shared new order is
                // cleared, so it is not sent with this order.
                SharedData.Instance.NewOrder.EarlyOrderReason = string.Empty;
            }

            tracking.TrackEvent(new EventData("order", "start"));
            MyNav.PushSync(nextPage, false, replace: true);
        }

        /// <summary>
        /// Adds only items whose NotRequested is true. Items already in the basket stay in, and
        /// nothing is removed.
        /// </summary>
        void SelectAllButton_OnClick()
        {
            foreach (var repeat in MedsList)
            {
                if(repeat.NotRequested)
                    repeat.InBasket = true;
            }
            UpdateCheckoutButton();
        }

        void AddMedsButton_OnClick()
        {
            MyNav.PushSync(new NextPage(typeof(UI.Views.Order.SearchMedication)), false);
        }

        void RepeatItem_OnDelete(RepeatsListItem sender)
        {
            // PerformAction gates the delete, and the matching FinishAction runs only after a
            // successful reply.
            if (!PerformAction(nameof(RepeatItem_OnDelete))) return;

            UserDialogs.Instance.ShowLoading();
            selectedItem = sender;

            try
            {
                serviceClient.DeleteRepeatItemCompleted += ServiceClient_DeleteRepeatItemCompleted;
                serviceClient.DeleteRepeatItemAsync(SharedData.Instance.GetSecurity(), sender.FullRepeatItem.ItemGuid);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Add Medication", ex, nameof(RepeatItem_OnDelete));
            }
        }

        void ServiceClient_DeleteRepeatItemCompleted(object sender, DeleteRepeatItemCompletedEventArgs e)
        {
            serviceClient.DeleteRepeatItemCompleted -= ServiceClient_DeleteRepeatItemCompleted;
            // Processing is posted to the main thread because it edits the bound MedsList and the
            // shared user data.
            Device.BeginInvokeOnMainThread(() => ProcessDeleteRepeatItemComplete(e));
        }

        /// <summary>
        /// An error, an empty result or an unsuccessful result each stop at TriggerError before
        /// anything is removed. On success the item leaves both the shared list and MedsList, and
        /// the counter is refreshed.
        /// </summary>
        void ProcessDeleteRepeatItemComplete(DeleteRepeatItemCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Add Medication Error", e.Error, nameof(RepeatItem_OnDelete));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Add Medication Error", "No results returned", "-1", nameof(RepeatItem_OnDelete));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Add Medication Error", e.Result, nameof(RepeatItem_OnDelete));
                return;
            }

            SharedData.Instance.CurrentUser.MyRepeatItems.Remove(selectedItem.FullRepeatItem);
            MedsList.Remove(selectedItem);
            UpdateCheckoutButton();
            UserDialogs.Instance.HideLoading();
            FinishAction(nameof(RepeatItem_OnDelete));
        }

        void ServiceClient_GetRepeatsListCompleted(object sender, GetRepeatsListCompletedEventArgs e)
        {
            serviceClient.GetRepeatsListCompleted -= ServiceClient_GetRepeatsListCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessGetRepeatsListCompleted(e));
        }

        void ProcessGetRepeatsListCompleted(GetRepeatsListCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Repeat List Error", e.Error, nameof(ProcessGetRepeatsListCompleted));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Repeat List", "No results returned", "-1", nameof(ProcessGetRepeatsListCompleted));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Repeat List", e.Result, nameof(ProcessGetRepeatsListCompleted));
                return;
            }

            // A new collection is built instead of editing the shared one, because the old list
            // must still be searched for basket flags inside the loop.
            var repeatItems = new ObservableCollection<RepeatItem>();
            foreach (var myRepeat in e.Result.Result)
            {
                // The server list replaces the local one, but the basket choices are carried over.
                // Items are matched by ItemGuid first, then by a non-blank DmdCode, then by
                // Description and Dosage together. The last match takes the first item with an
                // equal description and dosage.
                var existing = SharedData.Instance.CurrentUser.MyRepeatItems.FirstOrDefault(b => b.ItemGuid == myRepeat.ItemGuid);

                if (existing == null && !string.IsNullOrWhiteSpace(myRepeat.DmdCode))
                {
                    existing = SharedData.Instance.CurrentUser.MyRepeatItems.FirstOrDefault(b => !string.IsNullOrWhiteSpace(b.DmdCode) && b.DmdCode == myRepeat.DmdCode);
                }

                if (existing == null)
                {
                    existing = SharedData.Instance.CurrentUser.MyRepeatItems.FirstOrDefault(b => b.Description == myRepeat.Description && b.Dosage == myRepeat.Dosage);
                }

                if (existing != null)
                {
                    myRepeat.InBasket = existing.InBasket;
                }
                repeatItems.Add(myRepeat);
            }

            // Swapped in only after every server item has copied its basket flag from the old
            // list.
            SharedData.Instance.CurrentUser.MyRepeatItems = repeatItems;
            // MedsList starts empty and is only appended to here; this handler detaches itself on
            // its first run.
            foreach (RepeatItem repeatItem in SharedData.Instance.CurrentUser.MyRepeatItems)
            {
                MedsList.Add(RemoteRepeatItemToLocal(repeatItem));
            }
            // Order all is shown only when at least one item exists.
            SelectAllButton.IsVisible = MedsList.Count > 0;
            UpdateCheckoutButton();
            UserDialogs.Instance.HideLoading();
        }

        /// <summary>
        /// Recounts the basket from MedsList, so it must run after any change to InBasket or to the
        /// list. Example: a count of 1 gives "1 item added", while 0 or 3 give "0 items added" or
        /// "3 items added". Continue is disabled when the count is 0.
        /// </summary>
        void UpdateCheckoutButton()
        {
            BasketCount = MedsList.Count(b => b.InBasket);
            if (BasketCount == 1)
            {
                ItemsInBasket = BasketCount.ToString() + " item added";
            }
            else
            {
                ItemsInBasket = BasketCount.ToString() + " items added";
            }

            CheckoutButton.IsDisabled = !MedsList.Any(b => b.InBasket);
        }
    }
}
