/*
 * Shows the outcome of a split-order request passed in as a BaseResult, using Success to choose
 * the warning or done image, the texts and the tracking event. It also closes the loading dialog
 * left open by SplitOrder. It offers a command that opens the help and support web page and a
 * button that returns to the root page.
 */
using System;
using System.Windows.Input;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;
using Xamarin.Essentials;
using Acr.UserDialogs;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Menu
{
    public class SplitResult : DisposableViewModel
    {
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button ReturnButton { get; } = new Button("Back to account", Button.ButtonTypes.Green);
        /// <summary>
        /// This command is bound from the view and runs ContactLink.
        /// </summary>
        public ICommand ContactCS { get; }

        /// <summary>
        /// This is true when the result was not successful. It drives which image and texts are
        /// shown.
        /// </summary>
        private bool hasError;
        public bool HasError { get => hasError; set { hasError = value; OnPropertyChanged(nameof(HasError)); } }

        private ImageSource resultImage;
        public ImageSource ResultImage { get => resultImage; set { resultImage = value; OnPropertyChanged(nameof(ResultImage)); } }

        private string subText;
        public string SubText { get => subText; set { subText = value; OnPropertyChanged(nameof(SubText)); } }

        private string headerText;
        public string HeaderText { get => headerText; set { headerText = value; OnPropertyChanged(nameof(HeaderText)); } }

        private readonly Tracking.Tracking tracking;

        /// <summary>
        /// The results argument must not be null, because Success is read straight away. It is read
        /// only once, here.
        /// </summary>
        public SplitResult(BaseResult results)
        {
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Order Status";
            ScreenHeader.SubTitle = "Split order confirmation";
            ScreenHeader.MyNav.NavTracking = tracking;

            HasError = !results.Success;

            // On failure it shows the warning image and texts and tracks "split-failed". On
            // success it shows the done image and confirmation texts and tracks "split-success".
            if (HasError)
            {
                ResultImage = ImageSource.FromFile("Images/warning.svg");
                HeaderText = "Unable to split order";
                SubText = "Unfortunately, we were unable to split your order.";

                tracking.TrackEvent(new EventData("order_delay", "split-failed"));
            }
            else
            {
                ResultImage = ImageSource.FromFile("Images/done.svg");
                HeaderText = "Order Split";
                SubText = "Your order has now been split, you will receive a confirmation shortly.";

                tracking.TrackEvent(new EventData("order_delay", "split-success"));
            }

            ReturnButton.OnClick += ReturnButton_OnClick;
            ReturnButton.SetTracking(tracking, "ReturnButton");

            ContactCS = new Command(ContactLink);

            tracking.TrackView("/account/split-result");

            // This closes the loading dialog that the SplitOrder click opened, once this page's
            // content is ready.
            UserDialogs.Instance.HideLoading();
        }

        public override void Dispose()
        {
            ReturnButton.OnClick -= ReturnButton_OnClick;
        }

        /// <summary>
        /// This is async void because Command invokes it without awaiting. A false return from
        /// TryOpenAsync, when nothing can open the address, is ignored.
        /// </summary>
        private async void ContactLink()
        {
            Uri uri = new Uri("https://www.repeat-prescriptions.example/help-and-support");
            await Xamarin.Essentials.Launcher.TryOpenAsync(uri);
        }

        private void ReturnButton_OnClick()
        {
            // Popping to the root returns past the SplitOrder page as well.
            MyNav.PopToRootSync();
        }
    }
}
