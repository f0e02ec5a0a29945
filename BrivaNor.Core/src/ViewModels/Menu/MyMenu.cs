/*
 * Builds the side menu's entries and handles a tap on any of them. The constructor makes each
 * entry with Item (a page to push, keyed by a MenuButtonCommands value) or Link (an address to
 * open outside the app), and hands one shared command to all of them. A tap reaches
 * MenuItem_OnClick, which closes the flyout, records a tracking event with the entry's Uid, and
 * then logs out, opens the address or pushes the page. The flyout page's IsPresentedChanged event
 * feeds IsPresentedChanged, which records a menu view each time the menu opens.
 */
using System;
using System.Windows.Input;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    /// <summary>
    /// The side menu: each entry opens a page, opens an outside link, or logs out, as its
    /// MenuButtonCommands value says.
    /// </summary>
    public class MyMenu : LocalBusinessLogic.ViewModelBase
    {
        /// <summary>
        /// Tagged with this view model's ToString(). It is used both for the menu-view record in
        /// IsPresentedChanged and for the per-entry events in MenuItem_OnClick.
        /// </summary>
        private readonly Tracking.Tracking tracking;
        private string patientIdText;
        private string patientNameText;

        public MyMenu()
        {
            tracking = new Tracking.Tracking(ToString());
            // This one command instance is given to every entry, whether page, link or logout.
            // MenuItem_OnClick branches on the MainMenuItem it receives, so a new entry needs no
            // new handler.
            var itemCommand = new Command<MainMenuItem>(MenuItem_OnClick);
            CloseCommand = new Command(CloseMenu);

            // A page entry's Uid is its enum name, so tapping Exemptions is tracked as
            // "ExemptionDetails", not as its shown text.
            HomeButton = Item("Home", MenuButtonCommands.Home, itemCommand, "Images/home_grey.svg", typeof(UI.Views.Dashboard));
            PersonalDetails = Item("Personal details", MenuButtonCommands.PersonalDetails, itemCommand, "Images/menu_icon_personal.svg", typeof(UI.Views.Menu.PersonalDetails));
            Surgery = Item("Surgery", MenuButtonCommands.Surgery, itemCommand, "Images/pharmacy.svg", typeof(UI.Views.Menu.SurgeryDetails));
            ContactDetails = Item("Contact preferences", MenuButtonCommands.ContactDetails, itemCommand, "Images/phone_grey.svg", typeof(UI.Views.Menu.ContactPreferences));
            AddressBook = Item("Address book", MenuButtonCommands.AddressBook, itemCommand, "Images/menu_icon_delivery.svg", typeof(UI.Views.Menu.AddressBook));
            Exemptions = Item("Exemptions", MenuButtonCommands.ExemptionDetails, itemCommand, "Images/exemption_card.svg", typeof(UI.Views.Menu.ExemptionList));
            Payments = Item("Payment details", MenuButtonCommands.PaymentDetails, itemCommand, "Images/payment_card.svg", typeof(UI.Views.Menu.PaymentDetails));
            // A null image path leaves ItemImage null; ImageSource.FromFile is not called.
            SignInPin = Item("Sign in preferences", MenuButtonCommands.SignInPin, itemCommand, null, typeof(UI.Views.Menu.SignInPreferences));
            SignInDetails = Item("Change password", MenuButtonCommands.SignIn, itemCommand, null, typeof(UI.Views.Menu.ChangePassword));
            News = Item("News and services", MenuButtonCommands.News, itemCommand, null, typeof(UI.Views.Menu.NewsAndServicesPreferences));

            // Link entries set no CommandParam or PageToGoto, and their Uid is the property name,
            // e.g. "HealthandBeauty". The address string is parsed into a Uri here, so a malformed
            // one throws while the menu is being constructed.
            Help = Link("Help", nameof(Help), itemCommand, "https://www.brivanor.example/help-and-support");
            HealthandBeauty = Link("Health and beauty", nameof(HealthandBeauty), itemCommand, "https://www.brivanor.example/health-and-beauty");
            OnlineDoctor = Link("Online doctor", nameof(OnlineDoctor), itemCommand, "https://www.brivanor.example/online-doctor");
            WhatIsEPS = Link("What is EPS?", nameof(WhatIsEPS), itemCommand, "https://www.brivanor.example/what-is-eps");
            FAQ = Link("FAQ", nameof(FAQ), itemCommand, "https://www.brivanor.example/faq");
            TermsAndConditions = Link("Terms and conditions", nameof(TermsAndConditions), itemCommand, "https://www.brivanor.co.uk/terms.html");
            PrivacyPolicy = Link("Privacy policy", nameof(PrivacyPolicy), itemCommand, "https://www.brivanor.co.uk/privacy.html");
            Savers = Link("NHS savings", nameof(Savers), itemCommand, "https://www.prescriptions-online.example/mythbusters/nhs-savings-information");
            AboutUs = Link("About us", nameof(AboutUs), itemCommand, "https://www.brivanor.example/about-us");

            // Logout has no page. MenuItem_OnClick tests for Logout before anything else, so
            // PageToGoto is never read for it.
            Logout = Item("Logout", MenuButtonCommands.Logout, itemCommand, null, null);
        }

        public ICommand CloseCommand { get; }

        public MainMenuItem HomeButton { get; }
        public MainMenuItem PersonalDetails { get; }
        public MainMenuItem Surgery { get; }
        public MainMenuItem ContactDetails { get; }
        public MainMenuItem AddressBook { get; }
        public MainMenuItem Exemptions { get; }
        public MainMenuItem Payments { get; }
        public MainMenuItem SignInPin { get; }
        public MainMenuItem SignInDetails { get; }
        public MainMenuItem News { get; }
        public MainMenuItem Help { get; }
        public MainMenuItem HealthandBeauty { get; }
        public MainMenuItem OnlineDoctor { get; }
        public MainMenuItem WhatIsEPS { get; }
        public MainMenuItem FAQ { get; }
        public MainMenuItem TermsAndConditions { get; }
        public MainMenuItem PrivacyPolicy { get; }
        public MainMenuItem Savers { get; }
        public MainMenuItem AboutUs { get; }
        public MainMenuItem Logout { get; }

        public string PatientIdText
        {
            get => patientIdText;
            // Raises PropertyChanged on every set, even when the value is unchanged.
            set
            {
                patientIdText = value;
                OnPropertyChanged(nameof(PatientIdText));
            }
        }

        public string PatientNameText
        {
            get => patientNameText;
            set
            {
                patientNameText = value;
                OnPropertyChanged(nameof(PatientNameText));
            }
        }

        /// <summary>
        /// Raised by the flyout page each time the menu opens or closes; an opening counts as a
        /// view of the menu.
        /// </summary>
        public void IsPresentedChanged(object sender, EventArgs e)
        {
            // Nothing is recorded when the menu closes or when the sender isn't a FlyoutPage.
            if (sender is FlyoutPage flyout && flyout.IsPresented)
            {
                tracking.TrackView("/menu");
            }
        }

        /// <summary>
        /// Builds a page entry: its Uid comes from the enum, and its target page type is wrapped in
        /// a NextPage only when one is given.
        /// </summary>
        private static MainMenuItem Item(string text, MenuButtonCommands command, ICommand itemCommand, string image, Type page)
        {
            return new MainMenuItem
            {
                HeaderText = text,
                CommandParam = command,
                ItemCommand = itemCommand,
                ItemImage = image == null ? null : ImageSource.FromFile(image),
                PageToGoto = page == null ? null : new NextPage(page),
                Uid = command.ToString()
            };
        }

        private static MainMenuItem Link(string text, string uid, ICommand itemCommand, string uri)
        {
            return new MainMenuItem { HeaderText = text, ItemCommand = itemCommand, Uri = new Uri(uri), Uid = uid };
        }

        /// <summary>
        /// Acts only when the app's main page is a FlyoutPage; under any other root page it does
        /// nothing.
        /// </summary>
        private static void CloseMenu()
        {
            if (Application.Current.MainPage is FlyoutPage flyout)
            {
                flyout.IsPresented = false;
            }
        }

        private async void MenuItem_OnClick(MainMenuItem item)
        {
            // The menu closes before any navigation or link opening, and the tap is tracked once
            // for every kind of entry, logout included.
            CloseMenu();
            tracking.TrackEvent(new EventData("menu", item.Uid));

            // The branch order is logout, then address, then page. Item never sets Uri, so a page
            // entry falls through to the last branch.
            if (item.CommandParam == MenuButtonCommands.Logout)
            {
                // As ReAuth's logout: end the tracking session, forget the signed-in user and
                // start again from the splash screen.
                RepeatsApp.Tracking.Tracking.EndSession();
                SharedData.Instance.Clear();
                await MyNav.PushNewRootAsync(new UI.Views.Splash());
            }
            else if (item.Uri != null)
            {
                // The address opens outside the app and no page is pushed.
                Device.OpenUri(item.Uri);
            }
            else
            {
                // A Dashboard target pops to the root page (MyNav never pushes a second one).
                await MyNav.Push(item.PageToGoto, hideLoading: item.HideLoading);
            }
        }
    }
}
