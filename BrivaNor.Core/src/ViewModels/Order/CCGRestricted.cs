/*
 * Shows the screen used when the user's surgery requires ordering directly with the surgery. It
 * offers the surgery's contact links plus links to the address book and to payment options. The
 * constructor reads the current user's surgery from SharedData once and puts its GP system,
 * website, email and telephone into link labels. It also sets a Has flag for each of those four,
 * true only when the text is not null or whitespace. Clicks open a tel: or mailto: link through
 * Launcher, open a web page through the system browser, or push the address book or payment
 * details view.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.Menu;
using Xamarin.Essentials;
using Xamarin.Forms;
using RepeatsApp.UI.Views.Menu;


namespace RepeatsApp.ViewModels.Order
{
    public class CCGRestricted : DisposableViewModel
    {
        private readonly Tracking.Tracking tracking;
        private readonly RepeatsAppService.Models.Data.Surgery mySurgery;
        public MainHeader ScreenHeader { get; } = new(true);

        /* Surgery Info */
        public LinkLabel GPSystem { get; } = new(string.Empty)
        {
            LinkColour = (Color)Application.Current.Resources["TORNEVANBlue"],
            FontSize = 14
        };

        public LinkLabel Website { get; } = new(string.Empty)
        {
            LinkColour = (Color)Application.Current.Resources["TORNEVANBlue"],
            FontSize = 14
        };

        public LinkLabel Email { get; } = new(string.Empty)
        {
            LinkColour = (Color)Application.Current.Resources["TORNEVANBlue"],
            FontSize = 14
        };

        public LinkLabel Telephone { get; } = new(string.Empty)
        {
            LinkColour = (Color)Application.Current.Resources["TORNEVANBlue"],
            FontSize = 14
        };

        public LinkLabel AddressBook { get; } = new("Address Book")
        {
            LinkColour = (Color)Application.Current.Resources["TORNEVANBlue"],
            FontSize = 14
        };

        public LinkLabel PaymentDetails { get; } = new("Payment Options")
        {
            LinkColour = (Color)Application.Current.Resources["TORNEVANBlue"],
            FontSize = 14
        };

        /* Booleans for XAML Control display */
        public bool HasGPSystem { get; }
        /// <summary>
        /// The Has flags are get-only and are set once in the constructor, so they raise no change
        /// notice and do not follow later changes to the surgery.
        /// </summary>
        public bool HasWebsite { get;}
        public bool HasEmail { get; }
        public bool HasTelephone { get; }

        public CCGRestricted()
        {
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Your Prescriptions";
            ScreenHeader.TitleText = "Place your order";
            ScreenHeader.SubTitle = "Your surgery needs you to order directly with them";
            ScreenHeader.MyNav.NavTracking = tracking;
            ScreenHeader.MyNav.HasMenu = false;

            #region Surgery Info Details
            // mySurgery is kept because the click handlers read the surgery values from it rather
            // than from the labels. MySurgery must be set on the current user, or the lines below
            // throw.
            mySurgery = SharedData.Instance.CurrentUser.MyDetails.MySurgery;
            GPSystem.Text = mySurgery.GPSystem;
            HasGPSystem = !string.IsNullOrWhiteSpace(GPSystem.Text);
            Website.Text = mySurgery.PracticeWS;
            HasWebsite = !string.IsNullOrWhiteSpace(Website.Text);
            Email.Text = mySurgery.Email;
            HasEmail = !string.IsNullOrWhiteSpace(Email.Text);
            Telephone.Text = mySurgery.Telephone;
            HasTelephone = !string.IsNullOrWhiteSpace(Telephone.Text);
            #endregion

            #region Control Event sign up

            GPSystem.OnClick += GPSystem_OnClick;
            Website.OnClick += Website_OnClick;
            Email.OnClick += Email_OnClick;
            Telephone.OnClick += Telephone_OnClick;
            AddressBook.OnClick += AddressBook_OnClick;
            PaymentDetails.OnClick += PaymentDetails_OnClick;

            #endregion

            tracking.TrackView("/checkout/ccg-restricted");

            // Hides the loading indicator once the screen is built; nothing in this class shows
            // it.
            UserDialogs.Instance.HideLoading();
        }

        #region IDisposable Implementation

        public override void Dispose()
        {
            GPSystem.OnClick -= GPSystem_OnClick;
            Website.OnClick -= Website_OnClick;
            Email.OnClick -= Email_OnClick;
            Telephone.OnClick -= Telephone_OnClick;
            AddressBook.OnClick -= AddressBook_OnClick;
            PaymentDetails.OnClick -= PaymentDetails_OnClick;
        }
        #endregion

        #region Events
        #region Telephone
        /// <summary>
        /// Builds a tel: URI from the stored number. A number that makes the URI invalid throws
        /// UriFormatException, which is reported through TriggerError.
        /// </summary>
        private async void Telephone_OnClick()
        {
            try
            {
                await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri($"tel:{mySurgery.Telephone}"));
            }
            catch(UriFormatException ex)
            {
                TriggerError("An error occurred while attempting to use the phone number", ex, nameof(Telephone_OnClick));
            }
        }

        #endregion
        #region Email
        /// <summary>
        /// Works like the telephone handler, but uses a mailto: URI built from the stored email
        /// address.
        /// </summary>
        private async void Email_OnClick()
        {
            try
            {
                await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri($"mailto:{mySurgery.Email}"));
            }
            catch (UriFormatException ex)
            {
                TriggerError("An error occurred while attempting to compose the email", ex, nameof(Email_OnClick));
            }
        }

        #endregion
        #region Browser
        private async void Website_OnClick()
        {
            await TryOpenBrowser(mySurgery.PracticeWS);
        }

        /// <summary>
        /// The GP system value is opened as a web address through TryOpenBrowser, the same way as
        /// the website.
        /// </summary>
        private async void GPSystem_OnClick()
        {
            await TryOpenBrowser(mySurgery.GPSystem);
        }
        #endregion
        #region Address Book & Payment Details
        private void PaymentDetails_OnClick()
        {
            MyNav.PushSync(new NextPage(typeof(UI.Views.Menu.PaymentDetails), Type.EmptyTypes),
              false, false, false, false);

        }

        /// <summary>
        /// This push and the payment details push differ only in the last flag passed to PushSync.
        /// </summary>
        private void AddressBook_OnClick()
        {
            MyNav.PushSync(new NextPage(typeof(UI.Views.Menu.AddressBook), Type.EmptyTypes),
               false, false, false, true);
        }

        #endregion
        #region Additional Methods
        private async Task TryOpenBrowser(string url)
        {
            try
            {
                await Browser.OpenAsync(new(url), BrowserLaunchMode.SystemPreferred);
            }
            catch (UriFormatException ex)
            {
                try
                {
                    await Browser.OpenAsync(new("https://" + url), BrowserLaunchMode.SystemPreferred);
                }
                catch
                {
                    TriggerError("An error occurred while attempting to open your browser", ex, nameof(TryOpenBrowser));
                }
            }
        }
        #endregion
        #endregion
    }
}
