/*
 * Process-wide singleton holding the session: the logged-in user, their login credentials, the
 * session id and key, order and questionnaire state, and basket items. GetSecurity turns the
 * credentials into the encrypted SecurityCredentials sent with service calls, such as the
 * Braintree token request. Clear resets all of it on logout.
 */
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsAppService.BusinessLogic;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using System;
using System.Collections.ObjectModel;
using Xamarin.Essentials;

namespace RepeatsApp.Globals
{
    public class SharedData : PropertyChangeHandler
    {
        private static SharedData instance;

        public bool FirstRun { get; set; } = true;

        public NewOrder NewOrder { get; set; } = new NewOrder();

        public WarfarinAnswers WarfarinAnswers { get; set; } = new WarfarinAnswers();
        public LithiumAnswers LithiumAnswers { get; set; } = new LithiumAnswers();

        public ObservableCollection<ReminderCycleOption> ReminderCycleOptions { get; set; } = new ObservableCollection<ReminderCycleOption>();

        public ObservableCollection<OTCRequestItem> OTCBasketItems { get; set; } = new ObservableCollection<OTCRequestItem>();

        private UserDetailsResult currentUser;
        private LoginCredentials currentUserCredentials;
        private Guid sessionId;
        private string sessionKey = string.Empty;


        public static string VersionNumber => VersionTracking.CurrentVersion;
        public static string Enviroment => string.Empty;

        public static SharedData Instance
        {
            get
            {
                // Created lazily on first access; the private constructor leaves this as the only
                // way to get an instance.
                return instance ?? (instance = new SharedData());
            }
        }

        public bool HasShownVersionWarning { get; set; }
        public bool ShowVersionWarning { get; set; }

        public UserDetailsResult CurrentUser
        {
            get { return currentUser; }
            set
            {
                currentUser = value;
                OnPropertyChanged("CurrentUser");
            }
        }

        public LoginCredentials CurrentUserCredentials
        {
            get { return currentUserCredentials; }
            set
            {
                currentUserCredentials = value;
                OnPropertyChanged("CurrentUserCredentials");
            }
        }

        public string SessionKey
        {
            get { return sessionKey; }
            set
            {
                sessionKey = value;
                OnPropertyChanged("SessionKey");
            }
        }

        /// <summary>
        /// Write-only; the value is read only inside GetSecurity.
        /// </summary>
        public Guid SessionId
        {
            set
            {
                sessionId = value;
                OnPropertyChanged("SessionId");
            }
        }

        public Tuple<string, DateTime> BraintreeToken { get; set; }

        public Address ActiveAddress { get; set; }
        public ReminderCycleOption SelectedReminderCycle { get; set; }

        // CrossSell
        public bool CrossSellEnabled { get; set; }

        public ObservableCollection<string> XSellCarousels { get; set; }

        private SharedData()
        {
        }

        /// <summary>
        /// Requires CurrentUserCredentials to be set. The credentials are serialized into a
        /// SessionData with a login type, that is serialized again, and the result is AES-encrypted
        /// with SessionKey and paired with the session id.
        /// </summary>
        public SecurityCredentials GetSecurity()
        {
            // Each call stamps the current device time into the credentials before they are
            // serialized.
            CurrentUserCredentials.DeviceDateTime = DateTime.Now;

            SessionData sessionData = new SessionData();

            // The comparison is on the exact runtime type, so a credential type not listed here
            // leaves LoginType at its default.
            if (currentUserCredentials.GetType() == typeof(LoginPassword))
            {

                sessionData.LoginType = RepeatsAppService.Models.Data.LoginTypes.Password;
            }
            else if (currentUserCredentials.GetType() == typeof(LoginPin))
            {
                sessionData.LoginType = RepeatsAppService.Models.Data.LoginTypes.Pin;
            }
            else if (currentUserCredentials.GetType() == typeof(TempSession))
            {
                sessionData.LoginType = RepeatsAppService.Models.Data.LoginTypes.TempSession;
            }
            else if (currentUserCredentials.GetType() == typeof(AutoLogin))
            {
                sessionData.LoginType = RepeatsAppService.Models.Data.LoginTypes.AutoLogin;
            }

            sessionData.LoginData = GenericFunctions.Serialize<LoginCredentials>(CurrentUserCredentials);

            string sessionDetails = GenericFunctions.Serialize<SessionData>(sessionData);

            return new SecurityCredentials() { Session = sessionId, Encrypt = Cryptography.AESEncrypt(SessionKey, sessionDetails) };
        }



        /// <summary>
        /// Resetting through the properties raises change notifications for the user, credentials
        /// and session values. The order, questionnaire answers and OTC basket are reset as well.
        /// </summary>
        public void Clear()
        {
            SessionId = Guid.Empty;
            SessionKey = string.Empty;
            CurrentUser = null;
            CurrentUserCredentials = null;
            BraintreeToken = null;
            ActiveAddress = null;
            NewOrder = new NewOrder();
            WarfarinAnswers = new WarfarinAnswers();
            LithiumAnswers = new LithiumAnswers();
            // The basket is cleared in place, so anything holding this collection sees it emptied
            // instead of keeping a stale one.
            Instance.OTCBasketItems.Clear();
        }
    }
}
