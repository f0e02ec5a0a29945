/*
 * Lets the signed-in user view and change four marketing contact choices (mail, SMS, post, phone)
 * and save them to a remote service. The checkbox properties read and write the current user's
 * shared marketing record directly, so toggling one changes shared state before anything is saved.
 * Tapping Save shows a loading dialog and sends that record through the service client's
 * event-based async call. The completion handler unsubscribes itself, then switches to the main
 * thread to report an error, or to hide the dialog and go to the dashboard.
 */
using Acr.UserDialogs;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.ViewModels.Controls;

namespace RepeatsApp.ViewModels.Menu
{
    public class NewsAndServicesPreferences : DisposableViewModel
    {
        #region Properties

        private readonly Tracking.Tracking tracking;
        /// <summary>
        /// The client comes from a shared service instance, so its completion event can have
        /// subscribers from elsewhere; this class adds and removes its own handler around each
        /// call.
        /// </summary>
        private readonly RepeatsAppService.RepeatsAppSrvClient serviceClient = RepeatsAppService.RepeatService.Instance.ServiceClient;

        public ICommand PrivacyLink { get; }

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Controls.Button Save { get; } = new Controls.Button("Save changes", Controls.Button.ButtonTypes.Green);

        /// <summary>
        /// Each toggle writes straight into the shared current-user record with no local copy, so
        /// an unsaved change stays in memory after leaving the screen.
        /// </summary>
        public bool EmailChecked
        {
            get => SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecieveMailings;
            set
            {
                SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecieveMailings = value;
                OnPropertyChanged(nameof(EmailChecked));
            }
        }

        public bool TextChecked
        {
            get => SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecieveSMS;
            set
            {
                SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecieveSMS = value;
                OnPropertyChanged(nameof(TextChecked));
            }
        }

        public bool PostChecked
        {
            get => SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecievePost;
            set
            {
                SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecievePost = value;
                OnPropertyChanged(nameof(PostChecked));
            }
        }

        public bool TelephoneChecked
        {
            get => SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecievePhone;
            set
            {
                SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecievePhone = value;
                OnPropertyChanged(nameof(TelephoneChecked));
            }
        }

        #endregion

        #region Construction

        public NewsAndServicesPreferences()
        {

            // The tracking object is passed to the header navigation and the Save button, so it
            // must exist before either is configured.
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Marketing Preferences";
            ScreenHeader.SubTitle = "Update how we keep you up to date";
            ScreenHeader.MyNav.NavTracking = tracking;

            Save.OnClick += Save_OnClick;
            Save.SetTracking(tracking, "Save");
            
            PrivacyLink = new Command(() => PrivacyLink_OnClick());

            tracking.TrackView("/account/marketing-preferences");
        }

        #endregion

        #region Destruction

        /// <summary>
        /// Only the Save click is detached here; the service completion handler removes itself once
        /// a reply arrives.
        /// </summary>
        public override void Dispose()
        {
            Save.OnClick -= Save_OnClick;
        }

        #endregion

        #region Load Data

        private void LoadData()
        {
            SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecieveMailings = EmailChecked;
            SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecieveSMS = TextChecked;
            SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecievePost = PostChecked;
            SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.RecievePhone = TelephoneChecked;
        }

        #endregion

        #region OnClick Methods

        private async void PrivacyLink_OnClick()
        {
            await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri("https://www.brivanor.co.uk/privacy"));
        }
        
        /// <summary>
        /// PerformAction gates the save by name, and FinishAction with the same name closes it on
        /// success.
        /// </summary>
        private void Save_OnClick()
        {
            if (!PerformAction(nameof(Save_OnClick)))
                return;

            UserDialogs.Instance.ShowLoading();
            LoadData();
            // The handler is attached before the async call starts, so a reply that arrives
            // quickly is not missed.
            serviceClient.UpdateNewsAndServicesCompleted += ServiceClient_UpdateNewsAndServicesCompleted;
            serviceClient.UpdateNewsAndServicesAsync(SharedData.Instance.GetSecurity(), SharedData.Instance.CurrentUser.MyDetails.MarketingInfo);
        }

        private void ServiceClient_UpdateNewsAndServicesCompleted(object sender, RepeatsAppService.UpdateNewsAndServicesCompletedEventArgs e)
        {
            // Detaching first means each save gets exactly one callback, and repeated saves do not
            // stack handlers on the shared client.
            serviceClient.UpdateNewsAndServicesCompleted -= ServiceClient_UpdateNewsAndServicesCompleted;
            // The event may be raised off the UI thread, so the dialog and navigation work is sent
            // to the main thread.
            Device.BeginInvokeOnMainThread(() => ProcessUpdateNewsAndServices(e));
        }

        private void ProcessUpdateNewsAndServices(RepeatsAppService.UpdateNewsAndServicesCompletedEventArgs e)
        {
            // A transport error is checked before Result, because Result is not read when the call
            // itself failed.
            if (e.Error != null)
            {
                TriggerError("Error Updating New and Service Preferences", e.Error, nameof(Save_OnClick));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Error Updating New and Service Preferences", e.Result, nameof(Save_OnClick));
                return;
            }

            UserDialogs.Instance.HideLoading();
            // The user is sent to the dashboard only after the service reports Success.
            MyNav.PushSync(new NextPage(typeof(UI.Views.Dashboard)) , false, false, false);
            FinishAction(nameof(Save_OnClick));
        }

        #endregion

    }
}
