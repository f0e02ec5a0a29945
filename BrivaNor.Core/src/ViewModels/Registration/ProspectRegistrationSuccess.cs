/*
 * Shows a registration end screen saying the chosen surgery allows no electronic prescriptions,
 * with menu and back hidden so Continue is the only way on. Continue pops navigation to the root
 * page.
 */
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using SuaveControls.DynamicStackLayout;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Xaml;
using RepeatsApp.Tracking;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Registration
{
    public class ProspectRegistrationSuccess : DisposableViewModel
    {
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button ContinueButton { get; } = new Button("Continue", Button.ButtonTypes.Green);
        private readonly Tracking.Tracking tracking;
        public ProspectRegistrationSuccess()
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Registration";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.MyNav.HasBack = false;
            ScreenHeader.TitleText = "Service not available at this time.";
            ScreenHeader.SubTitle = "This surgery does not allow any electronic prescriptions at this time.";
            ScreenHeader.MyNav.NavTracking = tracking;

            // Subscribed here and removed in Dispose, so a disposed view model no longer navigates
            // on click.
            ContinueButton.OnClick += LoginButton_OnClick;
            ContinueButton.SetTracking(tracking, nameof(ContinueButton));
            tracking.TrackView("/register/non-eps");
        }

        public override void Dispose()
        {
            ContinueButton.OnClick -= LoginButton_OnClick;
        }

        private void LoginButton_OnClick()
        {
            // Unwinds the whole registration stack back to the first page.
            MyNav.PopToRootSync();
        }
    }
}
