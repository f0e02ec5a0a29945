/*
 * Collects extra details needed when an order includes Warfarin: last and next appointment dates,
 * last INR and target INR. It fills the fields from the shared WarfarinAnswers and writes them
 * back only when every control validates. It then pushes the page handed to the constructor. The
 * controls are kept in a list used for validation and are chained so that the return key moves
 * focus to the next field. An information popup is made visible as soon as the screen is built.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.Models;
using Xamarin.Forms;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.Popups;
using System;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using Button = RepeatsApp.ViewModels.Controls.Button;
using DatePicker = RepeatsApp.ViewModels.Controls.DatePicker;

namespace RepeatsApp.ViewModels.Order
{
    public class Warfarin : DisposableViewModel
    {
        private readonly Tracking.Tracking tracking;
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button ContinueButton { get; } = new Button("Continue", Button.ButtonTypes.Green);

        /// <summary>
        /// The date limits are worked out once, when the view model is created: from four years ago
        /// up to now.
        /// </summary>
        public DatePicker LastAppointment { get; set; } = new DatePicker("When was your last appointment")
            { MinDate = DateTime.Now.AddYears(-4), MaxDate = DateTime.Now };
        /// <summary>
        /// Both INR boxes must be non-empty and numeric, with "2.5" given as an example, and they
        /// start in the Info state showing that hint.
        /// </summary>
        public TextBox LastINR { get; set; } = new TextBox("What was your last INR?")
            { KeyboardType = Keyboard.Numeric, ValidationRules = new List<IValidation> { new IsNotEmpty("e.g. '2.5'"), new IsNumeric("e.g. '2.5'") }, ValidationMessage = "e.g. '2.5'", ValidationStatus  = ValidationState.Info };
        public TextBox TargetINR { get; set; } = new TextBox("What is your target INR?")
            { KeyboardType = Keyboard.Numeric, ValidationRules = new List<IValidation> { new IsNotEmpty("e.g. '2.5'"), new IsNumeric("e.g. '2.5'") }, ValidationMessage = "e.g. '2.5'", ValidationStatus  = ValidationState.Info };
        /// <summary>
        /// The next appointment can fall from now up to one year ahead.
        /// </summary>
        public DatePicker NextAppointment { get; set; } = new DatePicker("When is your next appointment?")
            { MinDate = DateTime.Now, MaxDate = DateTime.Now.AddYears(1) };

        public SimplePopup WarfarinMessage { get; } = new SimplePopup();

        /// <summary>
        /// Answers are read from and written to the answers object held in SharedData, so values
        /// entered here are there when the screen opens again.
        /// </summary>
        private readonly WarfarinAnswers warfarinAnswers = SharedData.Instance.WarfarinAnswers;
        /// <summary>
        /// The order of this list is the order in which controls are validated.
        /// </summary>
        private readonly List<CustomControlBase> controlsList = new List<CustomControlBase>();
        private NextPage nextPage;

        public Warfarin(NextPage nextPage)
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Your Prescriptions";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.TitleText = "Additional information required";
            ScreenHeader.SubTitle = "You are ordering a prescription including Warfarin, please enter the required information";
            ScreenHeader.MyNav.NavTracking = tracking;
            
            ContinueButton.OnClick += ContinueButton_OnClick;
            ContinueButton.SetTracking(tracking, "ContinueButton");

            this.nextPage = nextPage;
            SetupControls();

            SetTextBoxValues();
            WarfarinMessage.IsVisible = true;

            tracking.TrackView("/checkout/warfarin");
        }

        public override void Dispose()
        {
            ContinueButton.OnClick -= ContinueButton_OnClick;
            LastAppointment.OnReturnCommand -= LastINR.SetFocus;
            LastINR.OnReturnCommand -= TargetINR.SetFocus;
            TargetINR.OnReturnCommand -= NextAppointment.SetFocus;
        }

        /// <summary>
        /// The return key moves focus from LastAppointment to LastINR, then to TargetINR, then to
        /// NextAppointment; the last field has no next target, and Dispose removes these same three
        /// links.
        /// </summary>
        private void SetupControls()
        {
            controlsList.Add(LastAppointment);
            LastAppointment.OnReturnCommand += LastINR.SetFocus;
            LastAppointment.SetTracking(tracking, "LastAppointment");

            controlsList.Add(LastINR);
            LastINR.OnReturnCommand += TargetINR.SetFocus;
            LastINR.SetTracking(tracking, "LastINR");

            controlsList.Add(TargetINR);
            TargetINR.OnReturnCommand += NextAppointment.SetFocus;
            TargetINR.SetTracking(tracking, "TargetINR");

            controlsList.Add(NextAppointment);
            NextAppointment.SetTracking(tracking, "NextAppointment");
        }

        private void SetTextBoxValues()
        {
            LastAppointment.Text = warfarinAnswers.LastAppointment;
            LastINR.Text = warfarinAnswers.LastINR;
            TargetINR.Text = warfarinAnswers.TargetINR;
            NextAppointment.Text = warfarinAnswers.NextAppointment;
        }

        private void GetTextBoxValues()
        {
            warfarinAnswers.LastAppointment = LastAppointment.Text;
            warfarinAnswers.LastINR = LastINR.Text;
            warfarinAnswers.TargetINR = TargetINR.Text;
            warfarinAnswers.NextAppointment = NextAppointment.Text;
        }

        private bool ValidateInputs()
        {
            var valid = true;

            // The loop does not stop at the first failure, so every control is checked on each
            // Continue.
            foreach (CustomControlBase control in controlsList)
            {
                if (control.IsValid() == false) valid = false;
            }

            return valid;
        }

        private void ContinueButton_OnClick()
        {
            // The answers are saved and the next page opened only when all four controls are
            // valid.
            if (ValidateInputs() == false) return;
            GetTextBoxValues();
            
            tracking.TrackEvent(new EventData("order", "warfarin-info-entered"));
            MyNav.PushSync(nextPage, false, false, true, true);
        }
    }
}
