/*
 * Shows the final review of the registration details, read from the shared current user, then
 * creates the account and signs the user in. Submitting chains three service calls: create
 * account, get salt, then log in with the hashed password. Each call first attaches a completed
 * handler that detaches itself when it fires and hands the result to the main thread. A successful
 * login replaces the shared user and session data and links push notifications. It then either
 * closes a visible modal or shows a success popup whose close makes the dashboard the new root.
 * The edit links push other screens, and their messages cause the bound details to be read again.
 */
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.Popups;
using RepeatsAppService;
using RepeatsAppService.BusinessLogic;
using RepeatsAppService.Models.Data;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Registration
{
    public class ConfirmRegistration : DisposableViewModel
    {
        #region Local Variables 

        /// <summary>
        /// The client comes from the service singleton, so these completed events live on a shared
        /// object; that is why each handler removes itself as soon as it fires.
        /// </summary>
        readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        readonly Tracking.Tracking tracking;
        /// <summary>
        /// Built in LoginServiceCall and kept between the salt and login steps. Its password is
        /// replaced by the salted hash before login, and the same object is stored as the session
        /// credentials.
        /// </summary>
        LoginPassword loginCredentials;

        #endregion

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public LinkLabel AddressDetailsEdit { get; } = new LinkLabel("Edit") { FontSize = 18, UnderlineOption = LayoutOptions.Center };
        public LinkLabel PersonalDetailsEdit { get; } = new LinkLabel("Edit") { FontSize = 18, UnderlineOption = LayoutOptions.Center };
        public Button Submit { get; } = new Button("Agree and Register", Button.ButtonTypes.Green) { IsDisabled = false };
        /// <summary>
        /// This property and the four surgery properties are read once, when the view model is
        /// built, unlike the getters below. Later edits are not reflected here.
        /// </summary>
        public string DeliveryLetterboxConsent { get; } = GenericFunctions.BoolToString(SharedData.Instance.CurrentUser.MyDetails?.MarketingInfo?.DeliveryPreferences?.LetterBoxConsent);
        public string SurgeryName { get; } = SharedData.Instance.CurrentUser.MyDetails?.MySurgery.Name;
        public string SurgeryAddress { get; } = SharedData.Instance.CurrentUser.MyDetails?.MySurgery.Address?.Line1;
        public string SurgeryPostcode { get; } = SharedData.Instance.CurrentUser.MyDetails?.MySurgery.Address?.Postcode;
        public string SurgeryTel { get; } = SharedData.Instance.CurrentUser.MyDetails?.MySurgery.Telephone;
        public string YourDetailsFullName
        {
            // A null part concatenates as empty text, so with no details this returns a dot
            // followed by spaces rather than null.
            get { return SharedData.Instance.CurrentUser.MyDetails?.Title + ". " + SharedData.Instance.CurrentUser.MyDetails?.Firstname + " " + SharedData.Instance.CurrentUser.MyDetails?.Surname; }
        }
        public string YourDetailsDOB
        {
            // Formatted as day/month/year. When there are no details the whole expression becomes
            // null.
            get { return SharedData.Instance.CurrentUser.MyDetails?.DateOfBirth.ToString("dd/MM/yyyy"); }
        }
        public string YourDetailsPostcode
        {
            // Only the first address in the list is used. If the details or the list are missing,
            // the result is an empty string.
            get { return (SharedData.Instance.CurrentUser.MyDetails?.AddressList?[ 0 ].Postcode) ?? ""; }
        }
        public string YourDetailsGender
        {
            get { return SharedData.Instance.CurrentUser.MyDetails?.Gender ?? ""; }
        }
        public string YourDetailsAge
        {
            // CalculateAge returns null when no birth date is known, and a null interpolates as
            // nothing, which leaves just "Age ".
            get { return $"Age {CalculateAge(SharedData.Instance.CurrentUser.MyDetails?.DateOfBirth)}"; }
        }
        public bool GenderMale
        {
            // This is an exact, case-sensitive comparison, so any other value leaves both gender
            // flags false.
            get { return SharedData.Instance.CurrentUser.MyDetails?.Gender == "Male"; }
        }
        public bool GenderFemale
        {
            get { return SharedData.Instance.CurrentUser.MyDetails?.Gender == "Female"; }
        }
        public string DeliverySafeplace
        {
            get
            {
                var safePlaceValue = GenericFunctions.BoolToString(SharedData.Instance.CurrentUser.MyDetails?.MarketingInfo?.DeliveryPreferences?.UseSafePlace);
                // When the safe-place flag converts to "yes" in any letter case, the free-text
                // safe place is shown instead of the word. Otherwise the converted flag text is
                // shown.
                return safePlaceValue.ToLower() == "yes" ? SharedData.Instance.CurrentUser.MyDetails?.MarketingInfo?.DeliveryPreferences?.SafePlace : safePlaceValue;
            }
        }
        public ICommand PrivacyClick { get; }
        public ICommand SummaryCareClick { get; }
        public ICommand TermsClick { get; }

        public SimplePopup SuccessPopup { get; } = new SimplePopup();

        public ConfirmRegistration ()
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Final Checks";
            ScreenHeader.MyNav.NavTracking = tracking;
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.SubTitle = "Please confirm your details";

            AddressDetailsEdit.OnClick += AddressDetailsEdit_OnClick;
            PersonalDetailsEdit.OnClick += PersonalDetailsEdit_OnClick;
            Submit.OnClick += Submit_OnClick;
            Submit.SetTracking(tracking, "Submit");
            SuccessPopup.OnClose += SuccessPopup_OnClose;

            // The personal-details edit screen sends this message. The getters recompute from
            // shared data on every read, so raising property changes is enough to refresh just the
            // personal fields.
            MessagingCenter.Subscribe<PatientDetails>(this, "UpdateDetails", (_ ) =>
            {
                OnPropertyChanged(nameof(YourDetailsFullName));
                OnPropertyChanged(nameof(YourDetailsDOB));
                OnPropertyChanged(nameof(YourDetailsGender));
                OnPropertyChanged(nameof(GenderMale));
                OnPropertyChanged(nameof(GenderFemale));
                OnPropertyChanged(nameof(YourDetailsAge));
            });

            // The address edit screen sends this message, and only the postcode binding depends on
            // the address.
            MessagingCenter.Subscribe<Address>(this, "UpdateAddress", (_ ) =>
            {
                OnPropertyChanged(nameof(YourDetailsPostcode));
            });

            // Wraps the link handlers as commands so the view can bind to them.
            PrivacyClick = new Command(() => { Privacy_OnClick(); });
            SummaryCareClick = new Command(() => { SummaryCare_OnClick(); });
            TermsClick = new Command(() => { Terms_OnClick(); });

            tracking.TrackView("/register/summary");
        }

        /// <summary>
        /// Removes the UpdateDetails subscription and the control and popup handlers added in the
        /// constructor.
        /// </summary>
        public override void Dispose ()
        {
            MessagingCenter.Unsubscribe<PatientDetails>(this, "UpdateDetails");

            AddressDetailsEdit.OnClick -= AddressDetailsEdit_OnClick;
            PersonalDetailsEdit.OnClick -= PersonalDetailsEdit_OnClick;
            Submit.OnClick -= Submit_OnClick;
            SuccessPopup.OnClose -= SuccessPopup_OnClose;
        }

        #region functions

        /// <summary>
        /// Subtracts the birth year from the current year, then removes one if this year's birthday
        /// is still ahead. Example: born in September of year Y and checked in June of year Y+24.
        /// The first result is 24. Today minus 24 years falls in June of Y, which is before the
        /// birth date, so the answer is 23.
        /// </summary>
        private int? CalculateAge (DateTime? dateOfBirth)
        {
            if (!dateOfBirth.HasValue) { return null; }

            var today = DateTime.Today;
            var age = today.Year - dateOfBirth?.Year;
            DateTime? dateOfBirthToTest = dateOfBirth?.Date;

            // The fallback to 0 never applies here, because the early return makes sure age has a
            // value.
            if (( dateOfBirthToTest ) > today.AddYears(( -age) ?? 0)) age--;

            return age;
        }

        #endregion

        #region Button Events

        void AddressDetailsEdit_OnClick ()
        {
            MyNav.PushSync(new NextPage(typeof(UI.Views.AddressSearch), new object[] { new NextPage(typeof(RepeatsApp.UI.Views.Registration.ConfirmRegistration)) }), true);
        }

        void PersonalDetailsEdit_OnClick ()
        {
            MyNav.PushSync(new NextPage(typeof(RepeatsApp.UI.Views.Registration.Register)), true);
        }

        void Submit_OnClick ()
        {
            // Stops when PerformAction declines. The same action name is later passed to
            // FinishAction on success and to TriggerError on failure.
            if (!PerformAction(nameof(Submit_OnClick))) { return; }

            // The loading indicator stays visible across the whole chain; here it is hidden only
            // at the end of ProcessLoginComplete.
            UserDialogs.Instance.ShowLoading();

            try
            {
                // The handler is attached before the call starts so the completion cannot be
                // missed.
                serviceClient.CreateAccountCompleted += ServiceClient_CreateAccountCompleted;
                serviceClient.CreateAccountAsync(SharedData.Instance.GetSecurity(), SharedData.Instance.CurrentUser.MyDetails);
            }
            catch (Exception ex)
            {
                TriggerError("Error getting full address", ex, nameof(Submit_OnClick));
            }
        }

        async void Terms_OnClick ()
        {
            await Xamarin.Essentials.Launcher.OpenAsync(new Uri("https://www.brivanor.co.uk/terms.html"));
        }

        async void Privacy_OnClick()
        {
            await Xamarin.Essentials.Launcher.OpenAsync(new Uri("https://www.brivanor.co.uk/privacy.html"));
        }

        async void SummaryCare_OnClick()
        {
            await Xamarin.Essentials.Launcher.OpenAsync(new Uri("https://www.brivanor.co.uk/terms.html#summarycarerecord"));
        }

        #endregion

        #region Service

        /// <summary>
        /// This runs on whichever thread raises the event. Processing moves to the main thread
        /// because it changes UI and navigation state.
        /// </summary>
        void ServiceClient_CreateAccountCompleted (object sender, CreateAccountCompletedEventArgs e)
        {
            serviceClient.CreateAccountCompleted -= ServiceClient_CreateAccountCompleted;

            Device.BeginInvokeOnMainThread(() => ProcessCreateAccountComplete(e));
        }


        /// <summary>
        /// Checks in order: transport error, missing result, expired or deactivated session, then
        /// an unsuccessful result. Only a successful result ends the submit action and starts the
        /// login.
        /// </summary>
        void ProcessCreateAccountComplete (CreateAccountCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Create Account Error", e.Error, nameof(Submit_OnClick));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Create Account Error", "No results returned", "-1", nameof(Submit_OnClick));
                return;
            }

            if (e.Result.MessageCode == (int)ErrorCodes.SessionAuthExpired || e.Result.MessageCode == (int)ErrorCodes.SessionAuthDeactivated)
            {
                TriggerError("Address Lookup Service Error", "Session expired, please try again.", "-1", nameof(Submit_OnClick));
                // Requests a new temporary session after reporting that the session expired.
                CreateTempSession(false);
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Create Account Error", e.Result, nameof(Submit_OnClick));
                tracking.TrackEvent(new EventData("registration", "registration-confirmation-error",
                    new EventParameter("error", e.Result.Message, "nhs")));
                return;
            }

            // The submit action is finished before LoginServiceCall calls PerformAction under its
            // own name.
            FinishAction(nameof(Submit_OnClick));
            LoginServiceCall();
        }

        #endregion

        #region Login Service

        /// <summary>
        /// Builds the login credentials from the details just registered, then asks for the
        /// account's salt. The flow continues from the salt result into the actual login.
        /// </summary>
        void LoginServiceCall ()
        {
            if (!PerformAction(nameof(LoginServiceCall))) { return; }

            try
            {
                loginCredentials = new LoginPassword
                {
                    DeviceDateTime = DateTime.Now,
                    DeviceDetails = StoredData.Instance.DeviceDetails.GetRemoteDeviceInfo(),
                    Email = SharedData.Instance.CurrentUser.MyDetails.Email,
                    PasswordData = SharedData.Instance.CurrentUser.MyDetails.Password,
                    DateOfBirth = SharedData.Instance.CurrentUser.MyDetails.DateOfBirth
                };

                loginCredentials.DeviceDetails.AccountRemembered = true;//this is important for login to populate patient details.

                serviceClient.GetSaltValueCompleted += ServiceClient_GetSaltValueCompleted;
                // The credentials object is passed as the first argument and null as the second.
                serviceClient.GetSaltValueAsync(loginCredentials, null);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, nameof(LoginServiceCall));
            }
        }

        void ServiceClient_GetSaltValueCompleted (object sender, GetSaltValueCompletedEventArgs e)
        {
            serviceClient.GetSaltValueCompleted -= ServiceClient_GetSaltValueCompleted;

            Device.BeginInvokeOnMainThread(() => ProcessGetSaltValueCompleted(e));
        }

        void ProcessGetSaltValueCompleted (GetSaltValueCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Salt Error", e.Error, nameof(LoginServiceCall));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Salt Error", "No results returned", "-1", nameof(LoginServiceCall));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Salt Error", e.Result, nameof(LoginServiceCall));
                return;
            }

            // When several accounts match, the flow continues only if the service also found the
            // matching account.
            if (e.Result.HasMultipleAccounts && !e.Result.FoundAccount)
            {
                TriggerError("Get Salt Error", "No account found", nameof(LoginServiceCall), nameof(ProcessGetSaltValueCompleted));
                return;
            }

            // If the service returns no salt, the stored password is sent unchanged.
            if (e.Result.SaltValue != null)
            {
                loginCredentials.PasswordData = Cryptography.HashPassword(loginCredentials.PasswordData, e.Result.SaltValue);
            }

            serviceClient.LoginCompleted += ServiceClient_LoginCompleted;
            serviceClient.LoginAsync(loginCredentials);
        }

        /// <summary>
        /// An async void event handler that waits until processing on the main thread is done.
        /// </summary>
        async void ServiceClient_LoginCompleted (object sender, LoginCompletedEventArgs e)
        {
            serviceClient.LoginCompleted -= ServiceClient_LoginCompleted;

            await Device.InvokeOnMainThreadAsync(async () => await ProcessLoginComplete(e));
        }

        async ValueTask ProcessLoginComplete (LoginCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Login Service Error", e.Error, nameof(LoginServiceCall));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Login Service Error", "No results returned", "-1", nameof(LoginServiceCall));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Login Service Error", e.Result, nameof(LoginServiceCall));
                return;
            }

            // The server's result replaces the current user, so later reads of MyDetails,
            // including the device lookup below, use the server's data.
            SharedData.Instance.CurrentUser = e.Result;
            // Records the signed-in user's email and birth date in local storage.
            await StoredData.Instance.AddUpdateLocalUser(e.Result.MyDetails.Email, e.Result.MyDetails.DateOfBirth, true);

            SharedData.Instance.CurrentUserCredentials = loginCredentials;
            SharedData.Instance.SessionKey = e.Result.SecurityDetails.Encrypt;
            SharedData.Instance.SessionId = e.Result.SecurityDetails.Session;
            SharedData.Instance.CrossSellEnabled = e.Result.CrossSellEnabled;
            SharedData.Instance.XSellCarousels = e.Result.XSellCarousels;

            // Links the push-notification account to this patient's id and email.
            await OneSignalSDK.Xamarin.OneSignal.Default.SetExternalUserId(e.Result.MyDetails.PatientId.ToString());
            await OneSignalSDK.Xamarin.OneSignal.Default.SetEmail(e.Result.MyDetails.Email);

            // This call is not awaited, so the push flag below is set no matter what its outcome
            // is.
            serviceClient.RegisterForNotificationsAsync(SharedData.Instance.GetSecurity(), StoredData.Instance.DeviceDetails.DeviceId, StoredData.Instance.DeviceDetails.PushKey, true);

            // Finds this device by comparing the string form of each listed DeviceId with the
            // stored id. The flag is changed only on the copy held in memory.
            var selectedDevice = SharedData.Instance.CurrentUser.MyDetails.DeviceDetails.FirstOrDefault(b => b.DeviceId.ToString().Equals(StoredData.Instance.DeviceDetails.DeviceId));
            if (selectedDevice != null)
            {
                selectedDevice.RecievePush = true;
            }

            // When a modal is visible, this step only closes it. Otherwise the success popup is
            // shown and the finish events and page view are recorded.
            if (MyNav.IsModalVisible)
            {
                MyNav.PopSync(false);
            }
            else
            {
                SuccessPopup.IsVisible = true;

                tracking.TrackEvent(new EventData("registration", "finish"));
                tracking.TrackEvent(new EventData("registration_finish"));
                tracking.TrackView("/register/complete");
                Tracking.Tracking.StartAdjustTracking("ADJUST_EVENT_TOKEN", true, true);
            }

            UserDialogs.Instance.HideLoading();
            FinishAction(nameof(LoginServiceCall));
        }

        /// <summary>
        /// Making the dashboard the new root removes the registration pages from the navigation
        /// stack.
        /// </summary>
        async void SuccessPopup_OnClose ()
        {
            await MyNav.PushNewRootAsync(new UI.Views.Dashboard());
        }

        #endregion
    }
}
