/*
 * Backs a popup where the user picks the date a prescription is due and a reminder cycle. Save
 * checks the date, then stores it both on the current user's details and on the new order. It then
 * looks up the chosen reminder option in SharedData and hides the popup. Each time the popup is
 * made visible, a page view is tracked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Popups
{
    public class PrescriptionDueDate : ViewModelBase
    {
        #region Data Vars

        private readonly Tracking.Tracking tracking;
        private bool isVisible;

        #endregion

        #region UI Controls

        public Button SaveButton { get; } = new("Save", Button.ButtonTypes.Green);
        /// <summary>
        /// MinDate and MaxDate are taken from DateTime.Now when the view model is built. A popup
        /// created at noon on a Monday therefore allows Thursday noon onward, up to three months
        /// ahead. The range is not recalculated while the popup stays alive.
        /// </summary>
        public DatePicker DueDate { get; set; } = new("Due date")
        {
            ValidationRules = new List<IValidation> { new IsNotEmpty(), new IsWorkingDay() },
            MinDate = DateTime.Now.AddDays(3),
            MaxDate = DateTime.Now.AddMonths(3)
        };
        /// <summary>
        /// Items is a snapshot of the option texts taken at construction; options added to
        /// SharedData later do not appear.
        /// </summary>
        public ComboBox ReminderCycle { get; set; } = new("Remind me...")
        {
            ValidationRules = new List<IValidation> { new IsNotEmpty("Please enter a reminder cycle") },
            Items = SharedData.Instance.ReminderCycleOptions.Select(b => b.OptionText).ToList()
        };

        #endregion

        #region Constructor

        public PrescriptionDueDate()
        {
            tracking = new Tracking.Tracking(ToString());

            SaveButton.OnClick += SaveButton_OnClick;

            SaveButton.SetTracking(tracking, "SaveButton");
            DueDate.SetTracking(tracking, "DueDate");
        }

        #endregion

        #region Props

        /// <summary>
        /// Setting true tracks a view every time, even if the popup is already visible. Setting
        /// false only raises the change notice.
        /// </summary>
        public bool IsVisible
        {
            get => isVisible;
            set
            {
                isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
                if (value)
                {
                    tracking.TrackView("/checkout/prescription-due-date");
                }
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Only DueDate is checked here; the ReminderCycle rules are not run by Save.
        /// </summary>
        private bool ValidateInputs()
        {
            var valid = true;

            if (!DueDate.IsValid())
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        #region Events

        private void SaveButton_OnClick()
        {
            if (!ValidateInputs())
            {
                return;
            }

            SharedData.Instance.CurrentUser.MyDetails.PrescriptionDueDate
                    = DueDate.Date;
            SharedData.Instance.NewOrder.PrescriptionDueDate = DueDate.Date;

            // Matches on OptionText, so with duplicate texts the first option is chosen. When
            // nothing is selected or nothing matches, SelectedReminderCycle becomes null.
            SharedData.Instance.SelectedReminderCycle
                    = SharedData.Instance.ReminderCycleOptions
                        .Where(b => b.OptionText == ReminderCycle.SelectedItem)
                        .FirstOrDefault();

            IsVisible = false;
        }

        #endregion

    }
}
