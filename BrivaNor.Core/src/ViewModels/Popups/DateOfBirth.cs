/*
 * Drives a date-of-birth popup whose OK button validates the picked date, hides the popup and
 * raises OnClose. If validation fails, the popup stays open and no event is raised. Dispose must
 * be called to detach the OK handler that the constructor attaches.
 */
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.UI.Controls;
using System;
using Button = RepeatsApp.ViewModels.Controls.Button;
using DatePicker = RepeatsApp.ViewModels.Controls.DatePicker;
using System.Collections.Generic;

namespace RepeatsApp.ViewModels.Popups
{
    public class DateOfBirth : ViewModelBase, IDisposablePage
    {
        public DateOfBirth()
        {
            OKButton.OnClick += SaveButton_OnClick;
        }

        private bool isVisible;


        public event ClickEvent OnClose;

        public delegate void ClickEvent();

        public Button OKButton { get; } = new Button("OK", Button.ButtonTypes.Green);
        /// <summary>
        /// Starts 25 years before the current date, and IsNotEmpty with an empty message argument
        /// is its only validation rule.
        /// </summary>
        public DatePicker ThisDate { get; set; } = new DatePicker("Date of birth", DateTime.Now.AddYears(-25))
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
            },
        };

        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                isVisible = value;
                OnPropertyChanged();
            }
        }

        public void Dispose()
        {
            OKButton.OnClick -= SaveButton_OnClick;
        }

        #region Private Methods
        /// <summary>
        /// Returns false when the date picker reports itself invalid; the date is the only checked
        /// input.
        /// </summary>
        private bool ValidateInputs()
        {
            bool isValid = true;
            if (!ThisDate.IsValid())
            {
                isValid = false;
            }

            return isValid;
        }
        #endregion

        #region Events

        /// <summary>
        /// IsVisible is cleared before OnClose runs, so handlers see the popup already hidden.
        /// </summary>
        private void SaveButton_OnClick()
        {

            if (!ValidateInputs())
            {
                return;
            }

            IsVisible = false;
            OnClose?.Invoke();
        }
        #endregion
    }
}
