/*
 * Loads and edits the signed-in user's re-order cycle and their first reminder by calling the
 * shared service client in a fixed chain: the constructor fetches the cycle, its completion
 * fetches the reminder list, and that completion runs SetupScreen to bind FirstReminder. Saving or
 * deleting a reminder also ends by fetching the list again, so every change is redrawn from the
 * server's copy. Each request attaches its completion handler just before the call. Each handler
 * detaches itself and then moves to the main thread before touching bound properties.
 * PerformAction and FinishAction bracket every request, and a false PerformAction cancels the
 * request before any loading dialog appears.
 */
using System;
using System.Linq;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Menu
{
    public class Reminders : DisposableViewModel
    {
        /// <summary>
        /// Handed to the header navigation and to FirstReminder on each Setup, so page views,
        /// navigation and the reminder item all report under the name from this instance's
        /// ToString().
        /// </summary>
        private readonly Tracking.Tracking tracking;

        /// <summary>
        /// Comes from the shared service singleton, so its completion events are shared objects.
        /// That is why each handler here unsubscribes on its first completion.
        /// </summary>
        private readonly RepeatsAppService.RepeatsAppSrvClient serviceClient =
            RepeatsAppService.RepeatService.Instance.ServiceClient;

        private readonly string reminderDate = string.Empty;

        private bool noReminders;

        public Reminders()
        {
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Your Reminders";
            ScreenHeader.SubTitle = "Manage your reminders to re-order";
            ScreenHeader.MyNav.NavTracking = tracking;
            // Starts the load chain of cycle, then reminders, then SetupScreen. Results arrive
            // later, so the screen first shows the empty state set below.
            GetReminderCycle();

            tracking.TrackView("/account/reminders");

            SaveCycle.OnClick += SaveCycle_OnClick;
            AddReminderButton.OnClick += AddReminderButton_OnClick;
            EditButton.OnClick += EditButton_OnClick;
            DeleteButton.OnClick += DeleteButton_OnClick;
            // Shows the empty state until ProcessGetRemindersComplete runs SetupScreen.
            NoReminders = true;
            var newReminder = new Reminder
            {
                Date = DateTime.MaxValue,
                ReminderId = 0,
                RepeatItems = new System.Collections.ObjectModel.ObservableCollection<int>()
            };
            // Gives the bindings and ReminderDate an object to read. SetupScreen later calls Setup
            // on this same instance instead of replacing it.
            FirstReminder = new ReminderListItem();
            OnPropertyChanged(nameof(FirstReminder));
            OnPropertyChanged(nameof(ReminderDate));
        }

        /// <summary>
        /// Lists each shared cycle option's display text. SaveCycle_OnClick maps the chosen text
        /// back to its option object by string equality, so the texts act as keys.
        /// </summary>
        public ComboBox ReminderCycle { get; set; } = new ComboBox("I normally re-order...")
        {
            Items = Globals.SharedData.Instance.ReminderCycleOptions.Select(b => b.OptionText).ToList()
        };

        public MainHeader ScreenHeader { get; } = new MainHeader(true);

        public Button SaveCycle { get; } = new Button("Save your frequency", Button.ButtonTypes.Green);

        public Button AddReminderButton { get; } = new Button("Add a reminder", Button.ButtonTypes.Green);

        public LinkLabel EditButton { get; } = new LinkLabel("Edit")
        {
            FontSize = 20,
            LinkColour = (Color)Application.Current.Resources["TORNEVANBlue"]
        };

        public LinkLabel DeleteButton { get; } = new LinkLabel("Delete")
        {
            FontSize = 20,
            LinkColour = (Color)Application.Current.Resources["Red"]
        };

        /// <summary>
        /// The setter also raises HasReminder, so views bound to the inverse flag switch at the
        /// same time.
        /// </summary>
        public bool NoReminders
        {
            get => noReminders;
            set
            {
                noReminders = value;
                OnPropertyChanged(nameof(NoReminders));
                OnPropertyChanged(nameof(HasReminder));
            }
        }

        public bool HasReminder => !NoReminders;

        public ReminderListItem FirstReminder { get; set; }

        /// <summary>
        /// Gives the short date of the item's date field in the current culture, or an empty string
        /// when FirstReminder or its date field is null. Because this value is computed, its change
        /// notice is raised by hand wherever FirstReminder changes.
        /// </summary>
        public string ReminderDate => FirstReminder?.ReminderDate?.Date.ToShortDateString() ?? string.Empty;

        /// <summary>
        /// Detaches the handlers attached by the constructor and by SetupScreen, so the buttons and
        /// the reminder item stop calling into this page.
        /// </summary>
        public override void Dispose()
        {
            SaveCycle.OnClick -= SaveCycle_OnClick;
            AddReminderButton.OnClick -= AddReminderButton_OnClick;
            EditButton.OnClick -= EditButton_OnClick;
            DeleteButton.OnClick -= DeleteButton_OnClick;

            FirstReminder.OnSaveClick -= NewReminder_OnSaveClick;
            FirstReminder.OnDeleteClick -= NewReminder_OnDeleteClick;
            FirstReminder.ReminderDate.OnReturnCommand -= ReminderDate_OnReturnCommand;
        }

        /// <summary>
        /// Binds FirstReminder to the first stored reminder, or to a placeholder when the list is
        /// empty, and wires the item's save, delete and date-return events here. It reads the list
        /// that ProcessGetRemindersComplete has just stored in SharedData.
        /// </summary>
        private void SetupScreen()
        {
            NoReminders = false;
            if (SharedData.Instance.CurrentUser.MyReminders.Count == 0)
            {
                NoReminders = true;
                // A ReminderId of 0 marks this unsaved placeholder. DeleteButton_OnClick checks
                // for 0 to clear the form locally instead of calling the service.
                var newReminder = new Reminder
                {
                    Date = DateTime.MaxValue,
                    ReminderId = 0,
                    RepeatItems = new System.Collections.ObjectModel.ObservableCollection<int>()
                };
                FirstReminder.Setup(newReminder, tracking);
            }
            else
            {
                // Only the first reminder is shown. FirstOrDefault returns a real entry here
                // because the count is known to be non-zero.
                FirstReminder.Setup(SharedData.Instance.CurrentUser.MyReminders.FirstOrDefault(), tracking);
            }

            // Save stays hidden until the user confirms a date, which runs
            // ReminderDate_OnReturnCommand.
            FirstReminder.Save.IsVisible = false;
            FirstReminder.OnSaveClick += NewReminder_OnSaveClick;
            FirstReminder.OnDeleteClick += NewReminder_OnDeleteClick;
            FirstReminder.ReminderDate.OnReturnCommand += ReminderDate_OnReturnCommand;
            OnPropertyChanged(nameof(FirstReminder));
            OnPropertyChanged(nameof(ReminderDate));
        }

        private void SaveCycle_OnClick()
        {
            // A null or blank selection is rejected before any service call is made.
            if (string.IsNullOrWhiteSpace(ReminderCycle.SelectedItem))
            {
                TriggerError("Save Reminder Cycle Error", "Nothing selected", string.Empty, nameof(SaveCycle_OnClick));
                return;
            }

            // Matches on display text, so if two options share a text, the first one wins.
            var item = SharedData.Instance.ReminderCycleOptions.FirstOrDefault(b =>
                b.OptionText == ReminderCycle.SelectedItem);
            if (item == null)
            {
                TriggerError("Save Reminder Cycle Error", "Cannot find matching cycle", string.Empty,
                    nameof(SaveCycle_OnClick));
                return;
            }

            // If PerformAction refuses, nothing is shown and no request is sent.
            if (!PerformAction(nameof(SaveCycle_OnClick), false)) return;
            Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
            // The handler is attached immediately before the request so that it catches this
            // call's completion.
            serviceClient.UpdatePatientReminderCycleCompleted += ServiceClient_UpdatePatientReminderCycleCompleted;
            serviceClient.UpdatePatientReminderCycleAsync(SharedData.Instance.GetSecurity(), item);
        }

        private void ServiceClient_UpdatePatientReminderCycleCompleted(object sender,
            UpdatePatientReminderCycleCompletedEventArgs e)
        {
            // Detaches first so a later request's completion is not handled here too. Processing
            // then moves to the main thread because it changes bound state.
            serviceClient.UpdatePatientReminderCycleCompleted -= ServiceClient_UpdatePatientReminderCycleCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessUpdatePatientReminderCycle(e);
            });
        }

        /// <summary>
        /// Checks the transport error first, then the service's Success flag. On success it only
        /// closes the action and hides the loading dialog, and the user's selection stays as
        /// chosen.
        /// </summary>
        private void ProcessUpdatePatientReminderCycle(UpdatePatientReminderCycleCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Error Updating Reminder Cycle", e.Error, nameof(SaveCycle_OnClick));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Error Updating Reminder Cycle", e.Result, nameof(SaveCycle_OnClick));
                return;
            }

            FinishAction(nameof(SaveCycle_OnClick));
            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
        }

        private void GetReminderCycle()
        {
            // Opens the first step of the load chain started in the constructor.
            if (!PerformAction(nameof(GetReminderCycle), true)) return;
            Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
            serviceClient.GetPatientReminderCycleCompleted += ServiceClient_GetPatientReminderCycleCompleted;
            serviceClient.GetPatientReminderCycleAsync(RepeatsApp.Globals.SharedData.Instance.GetSecurity());
        }

        private void ServiceClient_GetPatientReminderCycleCompleted(object sender,
            GetPatientReminderCycleCompletedEventArgs e)
        {
            serviceClient.GetPatientReminderCycleCompleted -= ServiceClient_GetPatientReminderCycleCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessGetReminderCycle(e);
            });
        }

        private void ProcessGetReminderCycle(GetPatientReminderCycleCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Reminder Cycle Error", e.Error, nameof(GetReminderCycle));
                return;
            }

            // A null result is reported separately, with code "-1".
            if (e.Result == null)
            {
                TriggerError("Get Reminder Cycle Error", "No results returned", "-1", nameof(GetReminderCycle));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Reminder Cycle Error", e.Result, nameof(GetReminderCycle));
                return;
            }

            // Shows the stored cycle. FinishAction closes this step before GetReminders opens its
            // own action.
            ReminderCycle.SelectedItem = e.Result.ReminderCycle.OptionText;
            FinishAction(nameof(GetReminderCycle));
            GetReminders();
        }

        /// <summary>
        /// Shared refresh, reached after the cycle load and after each successful save or delete.
        /// </summary>
        private void GetReminders()
        {
            if (!PerformAction(nameof(GetReminders), false)) return;
            Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
            serviceClient.GetRemindersCompleted += ServiceClient_GetRemindersCompleted;
            serviceClient.GetRemindersAsync(RepeatsApp.Globals.SharedData.Instance.GetSecurity());
        }

        private void ServiceClient_GetRemindersCompleted(object sender, GetRemindersCompletedEventArgs e)
        {
            serviceClient.GetRemindersCompleted -= ServiceClient_GetRemindersCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessGetRemindersComplete(e);
            });
        }

        private void ProcessGetRemindersComplete(GetRemindersCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Refresh Reminders Error", e.Error, nameof(GetReminders));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Refresh Reminders Error", "No results returned", "-1", nameof(GetReminders));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Refresh Reminders Error", e.Result, nameof(GetReminders));
                return;
            }

            // Stored before SetupScreen runs, because SetupScreen reads the list back from
            // SharedData.
            SharedData.Instance.CurrentUser.MyReminders = e.Result.Result;
            SetupScreen();
            Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            FinishAction(nameof(GetReminders));
        }

        /// <summary>
        /// Raised by FirstReminder with the reminder to store. The whole object goes to the
        /// service, which takes both new and existing reminders.
        /// </summary>
        private void NewReminder_OnSaveClick(Reminder sender)
        {
            if (!PerformAction(nameof(NewReminder_OnSaveClick), false)) return;
            Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
            serviceClient.AddEditReminderCompleted += ServiceClient_AddEditReminderCompleted;
            serviceClient.AddEditReminderAsync(RepeatsApp.Globals.SharedData.Instance.GetSecurity(), sender);
        }

        private void ServiceClient_AddEditReminderCompleted(object sender, AddEditReminderCompletedEventArgs e)
        {
            serviceClient.AddEditReminderCompleted -= ServiceClient_AddEditReminderCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessAddEditReminderComplete(e);
            });
        }

        private void ProcessAddEditReminderComplete(AddEditReminderCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Update Reminders Error", e.Error, nameof(NewReminder_OnSaveClick));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Update Reminders Error", "No results returned", "-1", nameof(NewReminder_OnSaveClick));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Update Reminders Error", e.Result, nameof(NewReminder_OnSaveClick));
                return;
            }

            // After a save the list is fetched again, so FirstReminder is rebuilt from the
            // server's list rather than from the edited copy.
            FinishAction(nameof(NewReminder_OnSaveClick));
            GetReminders();
        }

        /// <summary>
        /// Only the reminder's id is sent. A successful delete also ends in GetReminders, which
        /// falls back to the placeholder once the list is empty.
        /// </summary>
        private void NewReminder_OnDeleteClick(Reminder sender)
        {
            if (!PerformAction(nameof(NewReminder_OnDeleteClick), false)) return;
            Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
            serviceClient.DeleteReminderCompleted += ServiceClient_DeleteReminderCompleted;
            serviceClient.DeleteReminderAsync(RepeatsApp.Globals.SharedData.Instance.GetSecurity(),
                sender.ReminderId);
        }

        private void ServiceClient_DeleteReminderCompleted(object sender, DeleteReminderCompletedEventArgs e)
        {
            serviceClient.DeleteReminderCompleted -= ServiceClient_DeleteReminderCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessDeleteReminderComplete(e);
            });
        }

        private void ProcessDeleteReminderComplete(DeleteReminderCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Delete Reminders Error", e.Error, nameof(NewReminder_OnDeleteClick));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Delete Reminders Error", "No results returned", "-1", nameof(NewReminder_OnDeleteClick));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Delete Reminders Error", e.Result, nameof(NewReminder_OnDeleteClick));
                return;
            }

            FinishAction(nameof(NewReminder_OnDeleteClick));
            GetReminders();
        }

        private void AddReminderButton_OnClick()
        {
            // Add and edit both only focus the item's date field. Pressing return there runs
            // ReminderDate_OnReturnCommand, which reveals the form.
            FirstReminder.ReminderDate.SetFocus();
        }

        private void ReminderDate_OnReturnCommand()
        {
            // Switches to the has-reminder view and shows save. The ReminderDate notice refreshes
            // the date text after the edit.
            NoReminders = false;
            FirstReminder.Save.IsVisible = true;
            OnPropertyChanged(nameof(FirstReminder));
            OnPropertyChanged(nameof(ReminderDate));
        }

        private void DeleteButton_OnClick()
        {
            // An id of 0 is SetupScreen's placeholder, which has nothing stored on the server, so
            // the form simply returns to the empty state.
            if (FirstReminder.FullReminderItem.ReminderId == 0)
            {
                NoReminders = true;
                FirstReminder.Save.IsVisible = false;
                OnPropertyChanged(nameof(FirstReminder));
                OnPropertyChanged(nameof(ReminderDate));
                return;
            }

            // A stored reminder goes through the item's own delete handling.
            FirstReminder.Delete_OnClick();
        }

        private void EditButton_OnClick()
        {
            FirstReminder.ReminderDate.SetFocus();
        }
    }
}
