/*
 * Lets a user request a password reset by email address and date of birth. The reset button
 * validates the email box, starts a named action and calls ForgotPasswordAsync on the shared
 * service client. The completion event is handed to the main thread, where errors are reported. On
 * success an alert is shown and the stack is rebuilt as the root page plus the full login page.
 * The register button instead returns to the root and opens registration. Dispose removes the
 * three event subscriptions made in the constructor.
 */
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.UI.Views.Login;
using RepeatsApp.UI.Views.Registration;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;
using DatePicker = RepeatsApp.ViewModels.Controls.DatePicker;

namespace RepeatsApp.ViewModels.Login
{
    public class PasswordReset : DisposableViewModel
    {
        #region fields
        /// <summary>
        /// Shared through RepeatService.Instance with the other login pages, so the completion
        /// handler removes itself after one event.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        private readonly RepeatsApp.Tracking.Tracking tracking;
        #endregion fields

        #region constructor
        public PasswordReset()
        {
            tracking = new RepeatsApp.Tracking.Tracking(ToString());

            // commands
            ResetButton.OnClick += ForgotPasswordServiceCall;
            ResetButton.SetTracking(tracking, "ResetButton");
            RegisterButton.OnClick += RegisterAction;
            RegisterButton.SetTracking(tracking, "RegisterButton");
            // Pressing return in the email box moves focus to the date picker. Dispose removes the
            // same method group, which counts as equal to this delegate because its target and
            // method match.
            EmailAddress.OnReturnCommand += DateOfBirth.SetFocus;
            EmailAddress.SetTracking(tracking, "EmailAddress");
            DateOfBirth.SetTracking(tracking, "DateOfBirth");

            ScreenHeader.MyNav.PageHeader = "Log In";
            ScreenHeader.TitleText = "Password reset";
            ScreenHeader.SubTitle = "Please enter your email address and press the reset button.";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.MyNav.NavTracking = tracking;

            tracking.TrackView("/login/password-reset");
        }
        #endregion constructor

        #region properties
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button ResetButton { get; } = new Button("Reset Password", Button.ButtonTypes.Green);
        public Button RegisterButton { get; } = new Button("Register here", Button.ButtonTypes.Grey);
        /// <summary>
        /// The email box carries two rules, each with its own message; ValidateInputs relies on
        /// them.
        /// </summary>
        public TextBox EmailAddress { get; set; } = new TextBox("Email Address")
        {
            KeyboardType = Keyboard.Email,
            ValidationRules = new List<Models.Controls.IValidation>
            {
                new LocalBusinessLogic.ValidationRules.IsNotEmpty("Please enter your email address."),
                new LocalBusinessLogic.ValidationRules.IsEmail("Invalid email address.")
            }
        };

        public DatePicker DateOfBirth { get; set; } = new DatePicker("Date of Birth");
        #endregion properties

        #region methods

        public override void Dispose()
        {
            ResetButton.OnClick -= ForgotPasswordServiceCall;
            RegisterButton.OnClick -= RegisterAction;
            EmailAddress.OnReturnCommand -= DateOfBirth.SetFocus;
        }

        private void ForgotPasswordServiceCall()
        {
            // Validation runs before PerformAction, so invalid input returns before any action
            // begins and leaves nothing to finish.
            if (!ValidateInputs()) { return; }
            if (!PerformAction("ForgotPasswordServiceCall")) { return; }

            UserDialogs.Instance.ShowLoading();

            tracking.TrackEvent(new RepeatsApp.Tracking.EventData("login", "forgot-password"));

            try
            {
                serviceClient.ForgotPasswordCompleted += ServiceClient_ForgotPasswordCompleted;
                // The request carries the current security values from SharedData with the typed
                // email and the picked date.
                serviceClient.ForgotPasswordAsync(SharedData.Instance.GetSecurity(), EmailAddress.Text, DateOfBirth.Date);

            }
            catch (Exception e)
            {
                TriggerError("Error Calling Login", e, "ForgotPasswordServiceCall");
            }
        }

        private void ServiceClient_ForgotPasswordCompleted(object sender, ForgotPasswordCompletedEventArgs e)
        {
            // Removed first so this page does not handle ForgotPasswordCompleted events for later
            // calls made on the shared client.
            serviceClient.ForgotPasswordCompleted -= ServiceClient_ForgotPasswordCompleted;

            // Work is posted to the main thread because it shows dialogs and navigates.
            Device.BeginInvokeOnMainThread(() => {

                ProcessForgotPasswordComplete(e);

            });
        }

        private void ProcessForgotPasswordComplete(ForgotPasswordCompletedEventArgs e)
        {
            // The error and empty-result paths return through TriggerError with the action name
            // and do not call FinishAction or HideLoading here.
            if (e.Error != null)
            {
                TriggerError("Forgot Password Error", e.Error, "ForgotPasswordServiceCall");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Forgot Password Error", "No results returned", "-1", "ForgotPasswordServiceCall");
                return;
            }

            // A refused request ends the action and hides loading before TriggerError shows the
            // server's message, which is then recorded for tracking.
            if (!e.Result.Success)
            {
                FinishAction("ForgotPasswordServiceCall");
                UserDialogs.Instance.HideLoading();

                TriggerError("Forgot Password Error", e.Result.Message, "-1", "ForgotPasswordServiceCall");
                tracking.TrackEvent(new RepeatsApp.Tracking.EventData("login", "forgot-password-failed", new RepeatsApp.Tracking.EventParameter("error", e.Result.Message, "nhs")));
                return;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                UserDialogs.Instance.Alert("Reset email sent successfully", "Reset Password", "OK");
            });
            // reset stack
            MyNav.PopToRootSync();
            // After PopToRootSync the stack holds only its root, so the full login page, opened
            // with an empty message, becomes the single page above it.
            MyNav.PushSync(new NextPage(typeof(UI.Views.Login.LoginFull), new object[] { string.Empty }));

            // Loading is hidden and the action finished only after the stack has been rebuilt.
            UserDialogs.Instance.HideLoading();

            FinishAction("ForgotPasswordServiceCall");
        }

        private async void RegisterAction()
        {
            if (!PerformAction("RegisterAction")) { return; }

            // Returning to the root first means registration opens directly above it rather than
            // above this reset page.
            await MyNav.PopToRoot();
            await MyNav.Push(new NextPage(typeof(Register), new object[] { }));

            FinishAction("RegisterAction");
        }

        /// <summary>
        /// Only the email box is checked: its rules decide the result, and the date is sent as
        /// picked.
        /// </summary>
        private bool ValidateInputs()
        {
            var isValid = true;

            if (!EmailAddress.IsValid())
            {
                isValid = false;
            }

            return isValid;
        }
        #endregion methods
    }
}
