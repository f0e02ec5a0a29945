/*
 * Shows the medications grouped under one list item and, when the user taps one, adds it to the
 * user's repeat items through the web service. The tapped item is kept in `selectedItem`. The
 * chain runs Meds_OnClick, then AddMedication, then ProcessAddRepeatItemComplete, then
 * GetMedicationList, then ProcessGetRepeatsListComplete. That last step reloads the repeat list,
 * restores basket flags and returns to the repeats list page. Each service call subscribes to the
 * shared client's completion event just before the call, and the handler unsubscribes and hands
 * the result to the main thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Order;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Order
{
    public class SelectMedication : ViewModelBase
    {
        public MainHeader ScreenHeader { get; } = new MainHeader(true);

        private readonly Tracking.Tracking tracking;
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        /// <summary>
        /// Set by Meds_OnClick and read both when adding the item and after the refreshed list
        /// arrives, so it must still be the tapped item when ProcessGetRepeatsListComplete runs.
        /// </summary>
        private MedicationListItem selectedItem;

        public SelectMedication(MedicationListItem selectedItem)
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Select Your Medication";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.MyNav.NavTracking = tracking;

            // The screen binds to the tapped group's own item collection, and each item gets the
            // tap handler after ClearEvents, so handlers from an earlier subscription are not
            // stacked with this one.
            SearchResults = selectedItem.GroupItems;
            foreach (var medication in SearchResults)
            {
                medication.ClearEvents();
                medication.OnClick += Meds_OnClick;
            }

            tracking.TrackView("/checkout/medication-select");
        }

        private void Meds_OnClick(MedicationListItem sender)
        {
            // The "Meds_OnClick" action stays open across the whole asynchronous add, and it is
            // finished by the catch in AddMedication or by ProcessAddRepeatItemComplete.
            if (PerformAction("Meds_OnClick", false) == false) return;
            selectedItem = sender;
            AddMedication();
        }

        public ObservableCollection<MedicationListItem> SearchResults { get; set; }

        private void AddMedication()
        {
            if (PerformAction("AddMedication", true) == false) return;
            UserDialogs.Instance.ShowLoading();
            try
            {
                // The handler is attached before the call starts so the completion cannot be
                // missed; it removes itself when it fires.
                serviceClient.AddRepeatItemCompleted += ServiceClient_AddRepeatItemCompleted;
                serviceClient.AddRepeatItemAsync(SharedData.Instance.GetSecurity(), selectedItem.FullRepeatItem);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Add Medication", ex, "AddMedication");
                FinishAction("Meds_OnClick");
            }
        }

        private void ServiceClient_AddRepeatItemCompleted(object sender, AddRepeatItemCompletedEventArgs e)
        {
            // The service client is one shared instance, so the handler detaches at once, which
            // keeps later completions of the same event from reaching this screen. The rest runs
            // on the main thread because it touches UI and shared data.
            serviceClient.AddRepeatItemCompleted -= ServiceClient_AddRepeatItemCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessAddRepeatItemComplete(e));
        }

        private void ProcessAddRepeatItemComplete(AddRepeatItemCompletedEventArgs e)
        {
            // Checks run in order: transport error, empty result, then a failure reported by the
            // server; each one reports, closes the click action and stops.
            if (e.Error != null) { TriggerError("Add Medication Error", e.Error, "AddMedication"); FinishAction("Meds_OnClick"); return; }
            if (e.Result == null) { TriggerError("Add Medication Error", "No results returned", "-1", "AddMedication"); FinishAction("Meds_OnClick"); return; }
            if (e.Result.Success == false) { TriggerError("Add Medication Error", e.Result, "AddMedication"); FinishAction("Meds_OnClick"); return; }
            // The list reload starts while "AddMedication" is still open; both actions are
            // finished afterwards.
            GetMedicationList();
            FinishAction("AddMedication");
            FinishAction("Meds_OnClick");
        }

        private void GetMedicationList()
        {
            if (PerformAction("GetMedicationList", true) == false) return;
            try
            {
                serviceClient.GetRepeatsListCompleted += ServiceClient_GetRepeatsListCompleted;
                serviceClient.GetRepeatsListAsync(SharedData.Instance.GetSecurity());
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, "GetMedicationList");
            }
        }

        private void ServiceClient_GetRepeatsListCompleted(object sender, GetRepeatsListCompletedEventArgs e)
        {
            serviceClient.GetRepeatsListCompleted -= ServiceClient_GetRepeatsListCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessGetRepeatsListComplete(e));
        }

        private void ProcessGetRepeatsListComplete(GetRepeatsListCompletedEventArgs e)
        {
            if (e.Error != null) { TriggerError("Get Medication Error", e.Error, "GetMedicationList"); return; }
            if (e.Result == null) { TriggerError("Get Medication Error", "No results returned", "-1", "GetMedicationList"); return; }
            if (e.Result.Success == false) { TriggerError("Get Medication Error", e.Result, "GetMedicationList"); return; }

            // Basket flags are captured before the server list overwrites MyRepeatItems, and the
            // newly added item is included so it ends up in the basket too.
            var inBasket = SharedData.Instance.CurrentUser.MyRepeatItems.Where(b => b.InBasket).ToList();
            inBasket.Add(selectedItem.FullRepeatItem);

            SharedData.Instance.CurrentUser.MyRepeatItems = e.Result.Result;

            // Flags are matched by Dosage, and only the first match gets the flag. For example, if
            // the old basket held dosage "A" and the new item has dosage "B", the first refreshed
            // items with Dosage "A" and "B" get InBasket set.
            foreach (var basketItem in inBasket)
            {
                var item = SharedData.Instance.CurrentUser.MyRepeatItems.Where(b => b.Dosage == basketItem.Dosage).FirstOrDefault();
                if (item != null)
                    item.InBasket = true;
            }

            // The RepeatsList page already on the stack supplies its view model's IsComplete
            // value. A new RepeatsList page is then shown in its place, and the select and search
            // pages are taken off the stack.
            var viewsToRemove = new List<Type> { typeof(UI.Views.Order.SelectMedication), typeof(UI.Views.Order.SearchMedication)};
            var oldPage = (UI.Views.Order.RepeatsList)MyNav.Instance.Navigation.NavigationStack.Where(b => b.GetType().Equals(typeof(UI.Views.Order.RepeatsList))).FirstOrDefault();
            MyNav.ReplacePages(new Models.NextPage(typeof(UI.Views.Order.RepeatsList), ((RepeatsList)oldPage.MyViewModel).IsComplete ), viewsToRemove, replace: true);

            FinishAction("GetMedicationList");
        }
    }
}
