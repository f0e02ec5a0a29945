/*
 * Covers the reminders screen: adding, moving and deleting a re-order reminder, and saving the
 * re-order frequency. Each step checks the server's account as well as the screen. The frequency
 * is checked again after a restart and a fresh password sign-in. The second test sets the
 * account's Cycle directly to reach both error alerts.
 */
using System;
using System.Linq;
using RepeatsAppService.Models.Data;
using Xunit;

namespace RepeatsApp.Tests
{
    // Re-order reminders and re-order frequency.
    public class ReminderTests
    {
        [Fact]
        public void AReminderIsAddedChangedAndDeletedAndTheFrequencyIsKept()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone, rememberUser: true);
            phone.Tap("Reminders");
            phone.Tap("Add a reminder");
            // The dialog takes year-month-day, and the check compares only the date part, so the
            // time of day does not matter.
            phone.Run($"date {phone.Find("date dialog")} {DateTime.Today.AddDays(20):yyyy-MM-dd}");
            phone.Tap("Save your reminder");
            Assert.Equal(DateTime.Today.AddDays(20), account.Reminders.Single().Date.Date);
            phone.Tap("Edit");
            phone.Run($"date {phone.Find("date dialog")} {DateTime.Today.AddDays(30):yyyy-MM-dd}");
            phone.Tap("Save your reminder");
            Assert.Equal(DateTime.Today.AddDays(30), account.Reminders.Single().Date.Date);
            Assert.Contains("CONFIRM : Are you sure you wish to delete this reminder?", phone.Tap("Delete"));
            // Answering yes to the confirm prompt deletes the reminder and empties the account's
            // list.
            Assert.Contains("No reminder scheduled", phone.Run("yes"));
            Assert.Empty(account.Reminders);

            phone.Run($"pick {phone.Find("I normally re-order")} Every 84 days");
            phone.Tap("Save your frequency");
            // With rememberUser, the restart stops at the password screen, so only the password is
            // typed.
            phone.Restart();
            phone.Type("Password", Patients.Password);
            phone.Tap("Sign in");
            Assert.Contains("(I normally re-order...) Every 84 days", phone.Tap("Reminders"));
        }

        [Fact]
        public void SavingNoFrequencyOrOneNoLongerOfferedShowsTheCodesMessage()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            // With no cycle on the account, nothing is selected when saving.
            account.Cycle = null;
            phone.Start();
            Patients.SignIn(phone);
            phone.Tap("Reminders");
            Assert.Contains("ALERT Save Reminder Cycle Error: Nothing selected", phone.Tap("Save your frequency"));
            phone.Run("ok");
            // Dismissing the alert and leaving the screen makes Reminders load again with the
            // cycle set next.
            phone.Run("back");
            // A cycle whose text is not among those offered produces the other error.
            account.Cycle = new ReminderCycleOption { OptionText = "Every 14 days" };
            phone.Tap("Reminders");
            Assert.Contains("ALERT Save Reminder Cycle Error: Cannot find matching cycle", phone.Tap("Save your frequency"));
        }
    }
}
