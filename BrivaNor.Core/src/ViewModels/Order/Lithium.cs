/*
 * Collects the lithium blood-check details needed before a lithium prescription can be ordered.
 * The fields start from the answers held in shared data, and a popup is shown as the screen opens.
 * Pressing Return moves focus from the high level to the low level, then to the last level, then
 * to the date. On Continue every control is validated. Only if all pass are the entries written
 * back to the shared answers, an event tracked and the next page shown in place of this one.
 */
using System;
using System.Collections.Generic;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.Popups;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;
using DatePicker = RepeatsApp.ViewModels.Controls.DatePicker;

namespace RepeatsApp.ViewModels.Order
{
    public class Lithium : DisposableViewModel
    {
        #region Fields

        private readonly Tracking.Tracking tracking;

        private readonly NextPage nextPage;

        /// <summary>
        /// Read in SetTextBoxValues to prefill the fields and written in GetTextBoxValues after
        /// validation, so answers from an earlier visit reappear.
        /// </summary>
        private readonly LithiumAnswers lithiumAnswers = SharedData.Instance.LithiumAnswers;

        /// <summary>
        /// Filled by SetupControls in on-screen order and used only by ValidateInputs.
        /// </summary>
        readonly List<CustomControlBase> controlsList = new List<CustomControlBase>();
        #endregion


        #region Properties

        public MainHeader ScreenHeader { get; } = new MainHeader(true);

        /// <summary>
        /// Enabled from the start, unlike a toggled button; validation runs only when it is
        /// clicked.
        /// </summary>
        public Button ContinueButton { get; } = new Button("Continue", Button.ButtonTypes.Green);

        /// <summary>
        /// The range is fixed when the view model is created. It runs from four years before that
        /// moment up to that moment, so a later date cannot be picked.
        /// </summary>
        public DatePicker LastAppointment { get; set; } = new DatePicker("When was your last blood check?")
        {
            MinDate = DateTime.Now.AddYears(-4),
            MaxDate = DateTime.Now,
        };

        /// <summary>
        /// The info state shows the example text before any input. The same example is reused as
        /// the failure message for both empty and non-numeric input.
        /// </summary>
        public TextBox LevelHigh { get; set; } =
            new TextBox("Your blood level should not be above?")
            {
                KeyboardType = Keyboard.Numeric,
                ValidationRules = new List<IValidation>()
                {
                    new IsNotEmpty("e.g. '1.0 mmol/L'"),
                    new IsNumeric("e.g. '1.0 mmol/L'")
                },
                ValidationMessage = "e.g. '1.0 mmol/L'", ValidationStatus = ValidationState.Info
            };
        public TextBox LevelLow { get; set; } =
            new TextBox("Your blood level should not be below?")
            {
                KeyboardType = Keyboard.Numeric,
                ValidationRules = new List<IValidation>()
                {
                    new IsNotEmpty("e.g. '0.5 mmol/L'"), new IsNumeric("e.g. '0.5 mmol/L'")
                },
                ValidationMessage = "e.g. '0.5 mmol/L'", ValidationStatus = ValidationState.Info
            };

        public TextBox LastLevel { get; set; } =
            new TextBox("What was your checked blood level?")
            {
                KeyboardType = Keyboard.Numeric,
                ValidationRules = new List<IValidation>()
                {
                    new IsNotEmpty("e.g. '0.7 mmol/L'"),
                    new IsNumeric("e.g. '0.7 mmol/L'")
                },
                ValidationMessage = "e.g. '0.7 mmol/L'", ValidationStatus = ValidationState.Info
            };

        public SimplePopup LithiumMessage { get; } = new SimplePopup();

        #endregion


        #region Constructors

        public Lithium(NextPage nextPage)
        {
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Your Prescriptions";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.TitleText = "Additional information required";
            ScreenHeader.SubTitle = "You are ordering a prescription including Lithium, please enter the required information";
            ScreenHeader.MyNav.NavTracking = tracking;

            ContinueButton.OnClick += ContinueButton_OnClick;
            ContinueButton.SetTracking(tracking, "ContinueButton");

            this.nextPage = nextPage;
            // Runs after tracking is created and before SetTextBoxValues, because each control is
            // given its tracking here.
            SetupControls();
            SetTextBoxValues();
            // Shows the popup as soon as the screen is built, before the user touches any field.
            LithiumMessage.IsVisible = true;

            tracking.TrackView("/checkout/lithium");
        }

        #endregion


        #region Overrides

        public override void Dispose()
        {
            ContinueButton.OnClick -= ContinueButton_OnClick;
            // Method-group delegates compare equal by target and method, so these removals match
            // the additions made in SetupControls.
            LevelHigh.OnReturnCommand -= LevelLow.SetFocus;
            LevelLow.OnReturnCommand -= LastLevel.SetFocus;
            LastLevel.OnReturnCommand -= LastAppointment.SetFocus;
        }

        #endregion


        #region Helpers

        private void SetupControls()
        {
            controlsList.Add(LevelHigh);
            LevelHigh.OnReturnCommand += LevelLow.SetFocus;
            LevelHigh.SetTracking(tracking, "LevelHigh");

            controlsList.Add(LevelLow);
            LevelLow.OnReturnCommand += LastLevel.SetFocus;
            LevelLow.SetTracking(tracking, "LevelLow");

            controlsList.Add(LastLevel);
            LastLevel.OnReturnCommand += LastAppointment.SetFocus;
            LastLevel.SetTracking(tracking, "LastLevel");

            controlsList.Add(LastAppointment);
            LastAppointment.SetTracking(tracking, "LastAppointment");
        }

        private void SetTextBoxValues()
        {
            LastAppointment.Text = lithiumAnswers.LastAppointment;
            LevelHigh.Text = lithiumAnswers.LevelHigh;
            LevelLow.Text = lithiumAnswers.LevelLow;
            LastLevel.Text = lithiumAnswers.LastLevel;
        }

        private void GetTextBoxValues()
        {
            lithiumAnswers.LastAppointment = LastAppointment.Text;
            lithiumAnswers.LevelHigh = LevelHigh.Text;
            lithiumAnswers.LevelLow = LevelLow.Text;
            lithiumAnswers.LastLevel = LastLevel.Text;
        }

        private bool ValidateInputs()
        {
            bool ValidationPassed = true;

            // No early exit: IsValid runs on every control even after one has failed, so all four
            // are checked on each click.
            foreach (CustomControlBase ctrl in controlsList)
            {
                if (!ctrl.IsValid()) ValidationPassed = false;
            }
            return ValidationPassed;
        }

        #endregion


        #region Event Handlers

        private void ContinueButton_OnClick()
        {
            if (!ValidateInputs()) return;

            // Saved only after validation passes, so a failed click leaves the shared answers
            // unchanged.
            GetTextBoxValues();

            tracking.TrackEvent(new EventData("order", "lithium-info-entered"));

            // replace suggests this page is swapped out for the next one rather than stacked
            // under it.
            MyNav.PushSync(nextPage, replace: true);
        }
        #endregion


    }
}
