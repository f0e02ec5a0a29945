/*
 * Shows the screen for an email address that already has an account and offers two ways out: open
 * the full login view or go back one page to try again. One tracking instance, named by this
 * class's ToString, is shared by the header navigation and both buttons. Their clicks and the page
 * view are therefore recorded under the same screen.
 */
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Login;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.Popups;

namespace RepeatsApp.ViewModels.Registration
{
    public class AlreadyRegistered
    {
        #region Local Variables

        readonly Tracking.Tracking tracking;

        #endregion

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button LoginButton { get; } = new Button("Sign In", Button.ButtonTypes.Green);
        public Button BackButton { get; } = new Button("Try again", Button.ButtonTypes.Grey);

        public AlreadyRegistered ()
        {
            tracking = new Tracking.Tracking(ToString());

            #region Nav Setup

            ScreenHeader.MyNav.PageHeader = "Registration";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.TitleText = "Already a patient?";
            ScreenHeader.SubTitle = "The provided email address is already registered with us";
            ScreenHeader.MyNav.NavTracking = tracking;

            #endregion

            LoginButton.OnClick += LoginButton_OnClick;
            LoginButton.SetTracking(tracking, "LoginButton");
            BackButton.OnClick += BackButton_OnClick;
            BackButton.SetTracking(tracking, "BackButton");

            tracking.TrackView("/register/already-registered");
        }

        void LoginButton_OnClick ()
        {
            // Popping to the root first makes the login view replace the whole registration flow
            // instead of being stacked on top of it.
            MyNav.PopToRootSync();

            MyNav.PushSync(new NextPage(typeof(LoginFull), new object[] { string.Empty }), false, false, false, true);
        }

        void BackButton_OnClick ()
        {
            // Goes back one page, to the screen where the email was entered.
            MyNav.PopSync(false);
        }

    }
}
