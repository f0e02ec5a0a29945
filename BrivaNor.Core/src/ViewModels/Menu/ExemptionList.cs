/*
 * Backs the exemption screen, splitting the current user's exemptions into one active exemption
 * and a list of the rest, with edit, delete and two link commands. If the user has no exemption
 * that is both unexpired and undeleted, the constructor replaces this page with the add-exemption
 * page and returns without filling anything. Delete follows a fixed sequence: confirm, show
 * loading, subscribe a one-shot completion handler, then process the result on the main thread. On
 * success the exemption is marked deleted locally, and the add-exemption page replaces this one.
 * Edit pushes the add-exemption page with the active exemption passed along.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService.Models.Data;
using Acr.UserDialogs;
using Xamarin.Essentials;
using Xamarin.Forms;
using NextPage = RepeatsApp.Models.NextPage;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Menu
{
    public class ExemptionList : DisposableViewModel
    {
        private readonly Tracking.Tracking tracking;

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button EditExemptionButton { get; } = new Button("Edit", Button.ButtonTypes.Green);
        public Button DeleteButton { get; } = new Button("Delete", Button.ButtonTypes.Red);
        public ObservableCollection<LocalExemption> OldExemptions { get; } = new ObservableCollection<LocalExemption>();
        private readonly RepeatsAppService.RepeatsAppSrvClient serviceClient = RepeatsAppService.RepeatService.Instance.ServiceClient;

        public ExemptionList()
        {
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Exemption Details";
            ScreenHeader.SubTitle = "View or update NHS exemption details";
            ScreenHeader.MyNav.NavTracking = tracking;

            EditExemptionButton.OnClick += EditExemption_OnClick;
            EditExemptionButton.SetTracking(tracking, "EditExemptionButton");

            DeleteButton.OnClick += Delete_OnClick;
            DeleteButton.SetTracking(tracking, "DeleteButton");

            EntitlementClickCommand = new Command(() => { Entitlement_OnClick(); });
            PolicyClickCommand = new Command(() => { Policy_OnClick(); });

            // For example, a user with only one expired and one deleted exemption matches nothing.
            // The add page is then shown with ExemptionList as its next page, and ActiveExemption
            // stays null.
            if (!SharedData.Instance.CurrentUser.MyExemptions.Any(b => !b.IsExpired && !b.IsDeleted))
            {
                var pagesToRemove = new List<System.Type> { typeof(RepeatsApp.UI.Views.Menu.ExemptionList) };
                MyNav.ReplacePages(new NextPage(typeof(RepeatsApp.UI.Views.AddExemption), new NextPage(typeof(RepeatsApp.UI.Views.Menu.ExemptionList))), pagesToRemove, false, true, true);
                return;
            }

            // The first exemption in list order that is neither deleted nor expired becomes
            // ActiveExemption; every other one, including later active ones, goes to
            // OldExemptions. With [expired A, active B, active C], B is active while A and C are
            // old.
            bool first = true;
            foreach (Exemption fullExemption in SharedData.Instance.CurrentUser.MyExemptions)
            {
                var exemption = new LocalExemption(fullExemption);
                if (first && !fullExemption.IsDeleted && !fullExemption.IsExpired)
                {
                    ActiveExemption = exemption;
                    first = false;
                    continue;
                }
                OldExemptions.Add(exemption);
            }

            tracking.TrackView("/account/exemption-list");
        }

        /// <summary>
        /// Assigned at most once, in the constructor loop; it is null when the constructor
        /// redirected early.
        /// </summary>
        public LocalExemption ActiveExemption { get; }

        public ICommand EntitlementClickCommand { get; }
        public ICommand PolicyClickCommand { get; }

        public override void Dispose()
        {
            EditExemptionButton.OnClick -= EditExemption_OnClick;
            DeleteButton.OnClick -= Delete_OnClick;
        }

        private async void Delete_OnClick()
        {
            if (!PerformAction("Delete_OnClick")) return;

            // Declining calls FinishAction directly, since no service call follows.
            var result = await UserDialogs.Instance.ConfirmAsync("Are you sure you wish to delete this exemption?");
            if (!result)
            {
                FinishAction("Delete_OnClick");
                return;
            }

            UserDialogs.Instance.ShowLoading();
            serviceClient.DeleteExemptionCompleted += ServiceClient_DeleteExemptionCompleted;
            // Only the active exemption is deleted, identified by its ExemptionId; the old
            // exemptions have no delete path here.
            serviceClient.DeleteExemptionAsync(SharedData.Instance.GetSecurity(), ActiveExemption.ExemptionId);
        }

        private void ServiceClient_DeleteExemptionCompleted(object sender, RepeatsAppService.DeleteExemptionCompletedEventArgs e)
        {
            serviceClient.DeleteExemptionCompleted -= ServiceClient_DeleteExemptionCompleted;

            // Processing is sent to the main thread because it changes navigation and the loading
            // dialog.
            Device.BeginInvokeOnMainThread(() => { ProcessDeleteExemptionCompelete(e); });
        }

        private void ProcessDeleteExemptionCompelete(RepeatsAppService.DeleteExemptionCompletedEventArgs e)
        {
            // As in the other service handlers, the order is a transport error, then a null
            // Result, then Success false. Each failure reports under the Delete_OnClick key and
            // returns before the exemption or navigation changes.
            if (e.Error != null)
            {
                TriggerError("Delete Exemption Error", e.Error, "Delete_OnClick");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Delete Exemption Error", "No results returned", "-1", "Delete_OnClick");
                return;
            }

            if (e.Result.Success == false)
            {
                TriggerError("Delete Exemption Error", e.Result, "Delete_OnClick");
                return;
            }

            // The exemption is flagged as deleted rather than removed from any collection; the
            // constructor's active check skips flagged exemptions.
            ActiveExemption.FullExemption.IsDeleted = true;

            // This page is popped first, then the add-exemption page is pushed with ExemptionList
            // as its next page.
            MyNav.PopSync(false);
            MyNav.PushSync(new NextPage(typeof(RepeatsApp.UI.Views.AddExemption), new NextPage(typeof(RepeatsApp.UI.Views.Menu.ExemptionList))), false, false, true, true);

            // The loading dialog is hidden after navigation and before the action is finished.
            UserDialogs.Instance.HideLoading();
            FinishAction("Delete_OnClick");
        }

        private void EditExemption_OnClick()
        {
            // No PerformAction guard is used here; the request carries ActiveExemption along with
            // the add-exemption page type and ExemptionList as the next page.
            MyNav.PushSync(new NextPage(typeof(RepeatsApp.UI.Views.AddExemption), new NextPage(typeof(RepeatsApp.UI.Views.Menu.ExemptionList)), ActiveExemption), false, false, true, true);
        }

        private async void Entitlement_OnClick()
        {
            // TryOpenAsync returns false when the link cannot be opened; that result is not
            // checked, so nothing is shown in that case.
            await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri("https://services.nhsbsa.nhs.uk/check-for-help-paying-nhs-costs/start-exempt"));
        }

        private async void Policy_OnClick()
        {
            await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri("https://www.online-pharmacy.example/terms.html#exemptionSection"));
        }
    }
}
