/*
 * Builds the home screen for the signed-in user from SharedData. It shows a greeting and account
 * number, two main tiles for ordering and order status, three secondary tiles, platform-filtered
 * alerts and an add-medication button. The surgery's CCGRestricted flag decides whether ordering
 * leads to the repeats list or the restricted page; the constructor, RefreshScreen and
 * AddMedsAction each check it. RefreshScreen re-applies that choice to the first tile. For
 * restricted users with no live exemption and no unexpired card, it also pushes the do-you-pay
 * page. CheckFromPush opens a page queued by a push notification once and then clears it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Menu;
using RepeatsApp.UI.Views;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels
{
    public class Dashboard : ViewModelBase
    {
        private readonly Tracking.Tracking tracking;
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public ObservableCollection<DashButtonListItem> DashButtonList { get; } = new ObservableCollection<DashButtonListItem>();
        public ObservableCollection<AlertItem> AlertList { get; } = new ObservableCollection<AlertItem>();
        public RepeatsAppService.Models.Results.UserDetailsResult CurrentUserDetails { get; set; } = SharedData.Instance.CurrentUser;

        public SecondaryDashboard YourReminder { get; } = new SecondaryDashboard(new NextPage(typeof(UI.Views.Menu.Reminders)), false)
        {
            Text = "Reminders",
            TileIcon = ImageSource.FromFile("Images/reminders_blue.svg")
        };

        public SecondaryDashboard YourMessages { get; } = new SecondaryDashboard(new NextPage(typeof(UI.Views.Menu.NotificationInbox)), false)
        {
            Text = "Messages",
            TileIcon = ImageSource.FromFile("Images/messages_blue.svg")
        };

        public SecondaryDashboard TellYourFriends { get; } = new SecondaryDashboard(new NextPage(typeof(UI.Views.Menu.Share)), true)
        {
            Text = "Tell your friends",
            TileIcon = ImageSource.FromFile("Images/tell_your_friends_blue.svg")
        };


        private string titleText;
        private string patientidtext;

        public Button AddMedsButton { get; } = new Button("Get started! Add medication", Button.ButtonTypes.Green);

        public Dashboard()
        {
            tracking = new Tracking.Tracking(ToString());
            ((MyMenu)((FlyoutPage)Application.Current.MainPage).Flyout).UpdatePatientDetails();


            ScreenHeader.MyNav.PageHeader = "Main Menu";
            ScreenHeader.MyNav.HasBack = false;
            ScreenHeader.MyNav.HasTitle = false;
            ScreenHeader.MyNav.HasLogo = true;
            ScreenHeader.MyNav.NavTracking = tracking;

            // Both texts are built here. RefreshScreen rebuilds the greeting but not the account
            // number.
            TitleText = "Hello " + SharedData.Instance.CurrentUser.MyDetails.Firstname;
            PatientIdText = "Account number: " + SharedData.Instance.CurrentUser.MyDetails.PatientId;


            AddMedsButton.OnClick += AddMedsAction;
            // Shown only when the user has no repeat items, and hidden again below for a
            // restricted surgery. The constructor does not check IsEPMS; RefreshScreen does.
            AddMedsButton.IsVisible = SharedData.Instance.CurrentUser.MyRepeatItems.Count == 0;
            AddMedsButton.SetTracking(tracking, nameof(AddMedsButton));


            // By default the order tile leads to the repeats list, with false as the second
            // argument.
            NextPage nextpage = new NextPage(typeof(UI.Views.Order.RepeatsList), false);

            if (SharedData.Instance.CurrentUser.MyDetails.MySurgery.CCGRestricted)
            {
                nextpage = new NextPage(typeof(UI.Views.Order.CCGRestricted));
                AddMedsButton.IsVisible = false;
            }

            // Must be the first tile added, because RefreshScreen updates DashButtonList[0]
            // expecting this item.
            DashButtonListItem repeatsItem = new DashButtonListItem(nextpage, false)
            {
                DashButtonTitle = "Order medication", DashButtonImage = ImageSource.FromFile("Images/order_meds_blue.svg")
            };
            repeatsItem.SetTracking(tracking, nameof(repeatsItem));

            DashButtonListItem ordersItem =
                new DashButtonListItem(new NextPage(typeof(UI.Views.Menu.OrderHistory)), false)
                {
                    DashButtonTitle = "Order status",
                    DashButtonImage = ImageSource.FromFile("Images/order_status_blue.svg")
                };
            ordersItem.SetTracking(tracking, nameof(ordersItem));

            YourReminder.SetTracking(tracking, nameof(YourReminder));
            YourMessages.SetTracking(tracking, nameof(YourMessages));
            TellYourFriends.SetTracking(tracking, nameof(TellYourFriends));

            DashButtonList.Add(repeatsItem);
            DashButtonList.Add(ordersItem);

            foreach (Alert alert in SharedData.Instance.CurrentUser.Alerts)
            {
                // Any AlertPlatform value that no case matches leaves isValid false, so that alert
                // is skipped.
                bool isValid = false;
                switch (alert.AlertPlatform)
                {
                    case AlertPlatform.All:
                        isValid = true;
                        break;
                    case AlertPlatform.Android:
                        isValid = Device.RuntimePlatform == Device.Android;
                        break;
                    case AlertPlatform.iOS:
                        isValid = Device.RuntimePlatform == Device.iOS;
                        break;
                }

                if (isValid)
                {
                    AlertList.Add(new AlertItem(alert));
                    // Each shown alert sends a "shown" event under its own TrackingEvent category.
                    tracking.TrackEvent(new EventData(alert.TrackingEvent, "shown"));
                }
                
            }
            
            
            
            //Check to see if the cached data has an appversion higher then the current version, if it does, throw a warning needing an update
            if (SharedData.Instance.ShowVersionWarning && !SharedData.Instance.HasShownVersionWarning)
            {
                // Both flags change before the dialog is queued, so the warning appears at most
                // once while HasShownVersionWarning stays set, even if the dashboard is built
                // again.
                SharedData.Instance.ShowVersionWarning = false;
                SharedData.Instance.HasShownVersionWarning = true;
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Alert(StoredData.UpdateWarningMessage, StoredData.UpdateWarningTitle);
                });
            }
            ShareButton = new Command(() => { ShareButtonPress(); });
            // The patient id is handed to tracking before the first view is tracked.
            Tracking.Tracking.SetPatientId(SharedData.Instance.CurrentUser.MyDetails.PatientId);
            TrackView();
        }

        public ICommand ShareButton { get; }

        public string TitleText
        {
            get { return titleText; }
            set
            {
                titleText = value;
                OnPropertyChanged(nameof(TitleText));
            }
        }
        public string PatientIdText
        {
            get { return patientidtext; }
            set
            {
                patientidtext = value;
                OnPropertyChanged(nameof(PatientIdText));
            }
        }

        /// <summary>
        /// The getter always returns null and the setter ignores the value, raising only the change
        /// notification.
        /// </summary>
        public DashButtonListItem SelectedItem
        {
            get { return null; }
            set
            {
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// Re-applies the order-tile target and the button visibility from the current SharedData.
        /// Visibility is only ever switched off here, never back on.
        /// </summary>
        public void RefreshScreen()
        {
            SharedData sd = SharedData.Instance;
            TitleText = "Hello " + SharedData.Instance.CurrentUser.MyDetails.Firstname;

            
            NextPage nextpage = new NextPage(typeof(UI.Views.Order.RepeatsList), false);
            if (sd.CurrentUser.MyDetails.MySurgery.CCGRestricted)
            {
                nextpage = new NextPage(typeof(UI.Views.Order.CCGRestricted));
                AddMedsButton.IsVisible = false;
            }

            // IsEPMS surgeries and users who already have repeat items also lose the
            // add-medication button.
            if (SharedData.Instance.CurrentUser.MyDetails.MySurgery.IsEPMS)
            {
                AddMedsButton.IsVisible = false;
            }

            if (SharedData.Instance.CurrentUser.MyRepeatItems.Count > 0)
            {
                AddMedsButton.IsVisible = false;
            }

            // Whether the push should hide the loading dialog is looked up for the chosen page
            // type and handed to the first tile with its target.
            bool hideLoading = SharedFunctions.Instance.GetHideLoading(nextpage.PageType);
            DashButtonList[0].UpdateNextPage(nextpage, hideLoading);

            
            //Check to see if user is ccg and has cards, this is for year end so we can put strict rules during order process
            if (sd.CurrentUser.MyDetails.MySurgery.CCGRestricted)
            {
                // Cards are stored encrypted. They are decrypted with the session key and
                // deserialized into a list before their dates are checked.
                List<CardInfo> list = GenericFunctions.DeSerialize<List<CardInfo>>(Cryptography.AESDecrypt(sd.SessionKey, sd.CurrentUser.MyCards));
                //if no exemptions and no cards, push to do you pay page
                //Exemptions can expire and they will have cards
                //They could also have cards but have not exepmptions yet
                bool ValidExemption = SharedData.Instance.CurrentUser.MyExemptions.Any(b => !b.IsExpired && !b.IsDeleted);
                // A card counts when the date that ConvertCardDateToRealDate builds from its
                // expiry month and year is later than now.
                bool hasValidCard = list.Any(o=> SharedFunctions.Instance.ConvertCardDateToRealDate(o.ExpirationMonth, o.ExpirationYear) > DateTime.Now);

                if (!ValidExemption && !hasValidCard)
                {
                    // Dashboard is given as the page that follows DoYouPay.
                    MyNav.PushSync(new NextPage(typeof(UI.Views.DoYouPay), new NextPage(typeof(UI.Views.Dashboard))), false, false, false, true);
                }
                // Only restricted users are re-tracked by a refresh; for others RefreshScreen
                // sends no view event.
                TrackView();
            }
        }

        public void CheckFromPush()
        {
            // A non-null PushPage means a notification page is waiting to be opened.
            if (RepeatsApp.Globals.PushNotifications.PushPage != null)
            {
                RepeatsApp.Globals.PushNotifications.SetupBasket();
                tracking.TrackView(RepeatsApp.Globals.PushNotifications.TrackingName);
                MyNav.PushSync(RepeatsApp.Globals.PushNotifications.PushPage, false,false,false,true);
                // Cleared after the push so the same page is not opened again on the next call.
                RepeatsApp.Globals.PushNotifications.PushPage = null;
            }
        }

        private void TrackView()
        {
            // The first match wins, so a restricted user with no medication is tracked as
            // "/my-account/home/no-medication", not "/my-account/home/ccg".
            if (SharedData.Instance.CurrentUser.MyRepeatItems.Count == 0)
            {
                tracking.ViewName = "/my-account/home/no-medication";
            }
            else if (SharedData.Instance.CurrentUser.MyDetails.MySurgery.CCGRestricted)
            {
                tracking.ViewName = "/my-account/home/ccg";
            }
            else if (!SharedData.Instance.CurrentUser.MyDetails.MySurgery.EPSAvailable)
            {
                tracking.ViewName = "/my-account/home/non-eps";
            }
            else
            {
                tracking.ViewName = "/my-account/home";
            }

            tracking.TrackView();
        }

        private void AddMedsAction()
        {
            // Uses the same target choice as the constructor and RefreshScreen, and hideLoading
            // depends on the chosen page type.
            NextPage nextpage = new NextPage(typeof(UI.Views.Order.RepeatsList), false);
            if (SharedData.Instance.CurrentUser.MyDetails.MySurgery.CCGRestricted)
            {
                nextpage = new NextPage(typeof(UI.Views.Order.CCGRestricted));
                AddMedsButton.IsVisible = false;
            }
            bool hideLoading = SharedFunctions.Instance.GetHideLoading(nextpage.PageType);
            MyNav.PushSync(nextpage,false,false,false,hideLoading);
        }

        private void ShareButtonPress()
        {
            // The share start event is sent before the Share page is pushed.
            tracking.TrackEvent(new EventData("share", "start"));
            MyNav.PushSync(new NextPage(typeof(UI.Views.Menu.Share)),false,false,false,true);
        }
    }
}
