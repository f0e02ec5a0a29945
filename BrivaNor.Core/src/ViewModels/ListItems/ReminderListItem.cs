/*
 * Wraps one Reminder for editing with a date picker and a save button. Setup must be called before
 * use, to bind the reminder and wire both controls. Dates chosen in the picker are copied into the
 * reminder when the picker returns. The save action and a confirmed delete hand the reminder to
 * the owner through events.
 */
using System;
using Acr.UserDialogs;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService.Models.Data;
using RepeatsApp.Tracking;

namespace RepeatsApp.ViewModels.ListItems
{
    public class ReminderListItem : PropertyChangeHandler
    {
        public delegate void Item(Reminder sender);

        private Tracking.Tracking tracking;

        public event Item OnDeleteClick;

        public event Item OnSaveClick;

        public Reminder FullReminderItem { get; set; }

        /// <summary>
        /// A Date of DateTime.MaxValue is replaced by now plus eight days, the picker's earliest
        /// allowed date. Only reminders with a non-zero ReminderId push their date into the picker;
        /// others keep the picker's own default.
        /// </summary>
        public void Setup(Reminder reminder, Tracking.Tracking tracking)
        {
            FullReminderItem = reminder;
            if(FullReminderItem.Date == DateTime.MaxValue)
            {
                FullReminderItem.Date = DateTime.Now.AddDays(8);
            }
            this.tracking = tracking;

            if (FullReminderItem.ReminderId != 0)
            {
                ReminderDate.Date = FullReminderItem.Date;
            }

            ReminderDate.OnReturnCommand += ReminderDate_OnReturnCommand;
            ReminderDate.SetTracking(tracking, "ReminderDate");
            Save.OnClick += Save_OnClick;
            Save.SetTracking(tracking, "Save");
        }

        /// <summary>
        /// Async void handler: the delete event fires only if the user confirms the dialog.
        /// </summary>
        public async void Delete_OnClick()
        {
            if (await UserDialogs.Instance.ConfirmAsync("Are you sure you wish to delete this reminder?"))
            {
                OnDeleteClick?.Invoke(FullReminderItem);
            }
        }

        public Button Save { get; } = new("Save your reminder", Button.ButtonTypes.Green);

        /// <summary>
        /// The bounds are fixed when this item is created, running from eight days to three months
        /// after that moment.
        /// </summary>
        public DatePicker ReminderDate { get; } = new("Reminder Date")
        {
            MinDate = DateTime.Now.AddDays(8),
            MaxDate = DateTime.Now.AddMonths(3),
            AutoReturnLength = 1
        };

        /// <summary>
        /// This is the only path by which a date chosen in the picker reaches FullReminderItem.
        /// </summary>
        private void ReminderDate_OnReturnCommand()
        {
            FullReminderItem.Date = ReminderDate.Date;
        }

        private void Save_OnClick()
        {
            OnSaveClick?.Invoke(FullReminderItem);
        }
    }
}
