/*
 * Runs the share screen. One button opens the system share sheet, and a set of commands open a
 * social app, the browser or the mail composer with a prefilled recommendation. The app commands
 * each log a tracking event and then go through OpenUriAsync, which opens the app by its URI
 * scheme and turns a failed launch into an alert naming the target. Email goes through the mail
 * composer instead and catches its own failures, so no command lets an exception escape.
 */
using System;
using System.Windows.Input;
using Acr.UserDialogs;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Menu
{
    public class Share : DisposableViewModel
    {
        private readonly Tracking.Tracking tracking;

        public Share()
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Your Account";
            ScreenHeader.SubTitle = "Share our service";
            ScreenHeader.MyNav.NavTracking = tracking;

            ShareButton.OnClick += ShareButton_OnClickAsync;
            ShareButton.SetTracking(tracking, "ShareButton");

            // Each Command wraps an async Task method. Failures are shown as alerts inside those
            // methods rather than returned.
            ClickCommand = new Command(async () => await Link_OnClick());
            FacebookCommand = new Command(async () => await Facebook_OnClick());
            MessengerCommand = new Command(async () => await Messenger_OnClick());
            TwitterCommand = new Command(async () => await Twitter_OnClick());
            WhatsAppCommand = new Command(async () => await WhatsApp_OnClick());
            EmailCommand = new Command(async () => await Email_OnClick());
            
            tracking.TrackView("/account/share");
        }

        /// <summary>
        /// Opens the savings information page in the browser. It is the only command that logs no
        /// tracking event.
        /// </summary>
        public ICommand ClickCommand { get; }

        public ICommand FacebookCommand { get; }
        public ICommand MessengerCommand { get; }
        public ICommand TwitterCommand { get; }
        public ICommand WhatsAppCommand { get; }
        public ICommand EmailCommand { get; }

        public MainHeader ScreenHeader { get; } = new MainHeader(true);

        public Button ShareButton { get; } = new Button("Share now", Button.ButtonTypes.Green);

        public override void Dispose()
        {
            // ShareButton is the only event subscription, so it is the only one removed. The
            // commands hold no subscriptions.
            ShareButton.OnClick -= ShareButton_OnClickAsync;
        }

        /// <summary>
        /// Uses async void because it is attached to the button's OnClick event. The "finish" event
        /// is logged before the share sheet opens, so it is recorded whether or not the user
        /// completes the share.
        /// </summary>
        private async void ShareButton_OnClickAsync()
        {
            tracking.TrackEvent(new EventData("share", "finish"));
            var request = new ShareTextRequest()
            {
                Text = "This can make your life so much easier. BrivaNor delivers your NHS prescriptions for free. Take a look here https://www.prescriptions-online.example/sharing",
                Title = "BrivaNor"
            };
            await Xamarin.Essentials.Share.RequestAsync(request);
        }

        private async System.Threading.Tasks.Task Link_OnClick()
        {
            var uri = new Uri("https://www.prescriptions-online.example/mythbusters/nhs-savings-information");
            await OpenUriAsync(uri, "your web browser");
        }

        private async System.Threading.Tasks.Task WhatsApp_OnClick()
        {
            // App-scheme URIs open the named app directly with the text prefilled. If no app
            // handles the scheme, OpenUriAsync shows an alert.
            tracking.TrackEvent(new EventData("share", "whatsapp-clicked"));
            var uri = new Uri("whatsapp://send?text=This can make your life so much easier. BrivaNor deliver your NHS prescriptions for free. Take a look here https://www.prescriptions-online.example/sharing");
            await OpenUriAsync(uri, "WhatsApp");
        }

        private async System.Threading.Tasks.Task Messenger_OnClick()
        {
            tracking.TrackEvent(new EventData("share", "messenger-clicked"));
            var uri = new Uri("fb-messenger://share?link=https://www.prescriptions-online.example/recommended");
            await OpenUriAsync(uri, "Facebook Messenger");
        }

        private async System.Threading.Tasks.Task Facebook_OnClick()
        {
            tracking.TrackEvent(new EventData("share", "facebook-clicked"));
            var uri = new Uri("fb://facewebmodal/f?href=https://www.facebook.com/BrivaNorLtd");
            await OpenUriAsync(uri, "Facebook");
        }

        private async System.Threading.Tasks.Task Twitter_OnClick()
        {
            tracking.TrackEvent(new EventData("share", "twitter-clicked"));
            var uri = new Uri("twitter://post?message=This can make your life so much easier. BrivaNor deliver your NHS prescriptions for free. Take a look here https://www.prescriptions-online.example/sharing");
            await OpenUriAsync(uri, "Twitter");
        }

        private async System.Threading.Tasks.Task Email_OnClick()
        {
            tracking.TrackEvent(new EventData("share", "email-clicked"));
            try
            {
                var message = new EmailMessage
                {
                    Subject = "BrivaNor",
                    Body = "This can make your life so much easier. BrivaNor deliver your NHS prescriptions for free. Take a look here https://www.prescriptions-online.example/sharing",
                    To = new System.Collections.Generic.List<string>()
                };

                // Opens the device composer with the subject and body filled in. The empty
                // recipient list leaves the address for the user to enter.
                await Email.ComposeAsync(message);
            }
            catch (FeatureNotSupportedException)
            {
                // Raised when the device has no mail support. The general catch below shows the
                // same alert for any other failure.
                await UserDialogs.Instance.AlertAsync("Your device does not support this functionality", "Error");
                // Email is not supported on this device
            }
            catch (Exception)
            {
                await UserDialogs.Instance.AlertAsync("Your device does not support this functionality", "Error");
                // Some other exception occurred
            }
        }

        private async System.Threading.Tasks.Task OpenUriAsync(Uri uri, string uriSource)
        {
            // TryOpenAsync returns false rather than throwing when nothing can handle the URI.
            // uriSource only names the target, so "WhatsApp" produces "An error was encountered
            // when trying to open WhatsApp".
            var result = await Xamarin.Essentials.Launcher.TryOpenAsync(uri);
            if (!result)
                await UserDialogs.Instance.AlertAsync($"An error was encountered when trying to open {uriSource}", "Error");
        }
    }
}
