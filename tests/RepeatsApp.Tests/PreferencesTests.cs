/*
 * Drives the signed-in patient's preference screens from start to finish. Each test adds an
 * account on the in-process server, starts the app and signs in, then types commands to move
 * through the menus. It checks both the printed screen and the stored account. Restart quits the
 * app process and starts it again on the same data folder and server, so anything shown after it
 * comes from saved state. The helpers share the navigation: Menu opens a menu entry, EnterPin taps
 * digit buttons, AtNewPin reaches the first PIN pad, and LetterboxYes opens the delivery question.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace RepeatsApp.Tests
{
    // Delivery, contact and marketing preferences; sign-in method and PIN; change password.
    public class PreferencesTests
    {
        // The number of the last item on the screen whose line holds the text (the second Yes, the last Edit).
        static int Last(PhoneSession phone, string text) =>
            Regex.Matches(phone.Screen.Substring(phone.Screen.LastIndexOf("=== ", StringComparison.Ordinal)), @"^\[(\d+)\](.*)$", RegexOptions.Multiline)
                .Where(m => m.Groups[2].Value.Contains(text)).Select(m => int.Parse(m.Groups[1].Value)).Last();

        static void Menu(PhoneSession phone, string entry)
        {
            // Typing "menu" first matters because Find only searches below the last "=== " heading
            // of the latest output, so the entry must be on a fresh menu screen.
            phone.Run("menu");
            phone.Tap(entry);
        }

        static string EnterPin(PhoneSession phone, string pin)
        {
            // Each digit is its own tap, so a four-digit PIN takes four round trips. The returned
            // screen is what followed the last digit, for example the confirm prompt after the
            // first pad.
            foreach (char digit in pin) phone.Tap($"button: {digit}");
            return phone.Screen;
        }

        // A remembered patient with PIN sign-in chosen, on the first PIN pad.
        static PhoneSession AtNewPin()
        {
            // Not wrapped in using, because the caller owns the returned session and must dispose
            // it.
            var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            // In these tests, signing in with rememberUser makes a Restart stop at a PIN or
            // password screen, while remember: true makes it go straight to the Dashboard.
            Patients.SignIn(phone, rememberUser: true);
            Menu(phone, "Sign in preferences");
            // Toggle has no helper like Tap or Type, so the item number comes from Find and is put
            // into the raw command.
            phone.Run($"toggle {phone.Find("Sign in using PIN")}");
            phone.Type("Password", Patients.Password);
            // Switching to PIN sign-in needs the current password. If Confirm does not open the
            // first pad, the helper fails before handing the session back.
            Assert.Contains("Please enter a new PIN", phone.Tap("Confirm"));
            return phone;
        }

        // The address book's delivery preference: letterbox yes, then the safe place question.
        static void LetterboxYes(PhoneSession phone)
        {
            Menu(phone, "Address book");
            // The address book lists more than one Edit link, and the delivery preference is the
            // last of them, so Find's first match would be wrong.
            phone.Run($"tap {Last(phone, "link: Edit")}");
            // Find picks the first Yes, which answers the letterbox question. The safe place
            // question's own Yes comes later and is reached with Last.
            phone.Tap("Yes");
        }

        [Fact]
        public void DeliveryPreferencesSavedInTheAccountShowAfterAFreshStart()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone, remember: true);
            LetterboxYes(phone);
            // This is the second Yes on the page, the safe place answer; Find would pick the
            // letterbox Yes again.
            phone.Run($"tap {Last(phone, "Yes")}");
            phone.Run($"pick {phone.Find("(Safeplace)")} Other");
            phone.Type("Specify your safeplace", "Behind the bins");
            // The typed place is entered before Save, and the saved page must echo it as
            // "Safeplace Location".
            phone.Run($"enter {phone.Find("Specify your safeplace")}");
            Assert.Contains("Safeplace Location: Behind the bins", phone.Tap("Save"));
            Assert.Contains("=== Dashboard", phone.Restart());
            Menu(phone, "Address book");
            // Each label and value is printed on its own line, in this order, so the expectation
            // is newline-separated.
            Assert.Contains("Letter box consent\nYes\nSafeplace\nYes\nSafeplace Location: Behind the bins", phone.Screen);
            // Checks the stored consent on the account from Patients.Add, not only what the screen
            // shows.
            Assert.True(account.Details.MarketingInfo.DeliveryPreferences.LetterBoxConsent);
        }

        [Fact]
        public void ContactPreferencesSavedShowAfterAFreshStart()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            // Starting from email makes picking Mobile Phone a real change to the saved
            // preference.
            account.Details.PreferredContactType = "email";
            phone.Start();
            Patients.SignIn(phone, remember: true);
            Menu(phone, "Contact preferences");
            phone.Run($"pick {phone.Find("(Contact Preference)")} Mobile Phone");
            // With a phone contact type, the first Save stays on the page and asks for a contact
            // time. Only after the time and a home phone are filled in does Save reach the
            // Dashboard.
            Assert.Contains("Please tell us your Preferred Contact Time.", phone.Tap("Save changes"));
            phone.Run($"pick {phone.Find("(Preferred Contact Time)")} PM");
            phone.Type("(Home Phone)", "01134960999");
            Assert.Contains("=== Dashboard", phone.Tap("Save changes"));
            phone.Restart();
            Menu(phone, "Contact preferences");
            Assert.Contains("(Contact Preference) Mobile Phone", phone.Screen);
            Assert.Contains("(Preferred Contact Time) PM", phone.Screen);
            Assert.Contains("(Home Phone) 01134960999", phone.Screen);
        }

        [Fact]
        public void NewsAndServicesChoicesShowAfterAFreshStart()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone, remember: true);
            Menu(phone, "News and services");
            // The restart asserts expect "on" for both Text and Post, so each must start off on a
            // fresh account for one toggle to turn it on.
            phone.Run($"toggle {phone.Find("(Text)")}");
            phone.Run($"toggle {phone.Find("(Post)")}");
            Assert.Contains("=== Dashboard", phone.Tap("Save changes"));
            phone.Restart();
            Menu(phone, "News and services");
            Assert.Contains("(Text) on", phone.Screen);
            Assert.Contains("(Post) on", phone.Screen);
            Assert.True(account.Details.MarketingInfo.RecieveSMS && account.Details.MarketingInfo.RecievePost);
        }

        [Fact]
        public void NewPinIsAskedForAtTheNextStart()
        {
            using var phone = AtNewPin();
            // The first entry of 2468 only asks for confirmation; the matching second entry
            // finishes setup.
            Assert.Contains("Please confirm your new PIN", EnterPin(phone, "2468"));
            Assert.Contains("=== Dashboard", EnterPin(phone, "2468"));
            // The restart asks for the PIN rather than the password, which shows the PIN choice
            // was kept.
            Assert.Contains("=== LoginPin", phone.Restart());
            Assert.Contains("=== Dashboard", EnterPin(phone, "2468"));
        }

        [Fact]
        public void ChangedPasswordSignsInAndTheOldOneDoesNot()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone, rememberUser: true);
            Menu(phone, "Change password");
            // The email is typed again on this page. It is the same address the other tests use
            // for the account Patients.Add creates.
            phone.Type("Email Address", "jane@example.com");
            phone.Type("New Password", "NewPassw0rd!");
            phone.Type("Confirm Password", "NewPassw0rd!");
            Assert.Contains("=== Dashboard", phone.Tap("Update Password"));
            // Because of rememberUser, the restart stops at the password screen and only the
            // password is typed.
            Assert.Contains("=== LoginPassword", phone.Restart());
            phone.Type("Password", Patients.Password);
            Assert.Contains("Incorrect email address or password.", phone.Tap("Sign in"));
            // The refusal is an alert that "ok" dismisses before the form takes input again.
            phone.Run("ok");
            phone.Type("Password", "NewPassw0rd!");
            Assert.Contains("=== Dashboard", phone.Tap("Sign in"));
        }

        [Fact]
        public void LetterboxYesNeedsASafePlaceAnswerAndPlace()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            LetterboxYes(phone);
            // With letterbox Yes and the safe place question unanswered, Save stays on the page.
            Assert.Contains("=== DeliveryPreferences", phone.Tap("Save"));
            phone.Run($"tap {Last(phone, "Yes")}");
            string screen = phone.Tap("Save");
            Assert.Contains("Please select a safeplace", screen);
            Assert.Contains("=== DeliveryPreferences", screen);
            // After both refused saves, the account still has no letterbox consent.
            Assert.False(account.Details.MarketingInfo.DeliveryPreferences.LetterBoxConsent);
        }

        [Fact]
        public void MobileNumberMustBe07AndNineDigits()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            account.Details.PreferredContactType = "email";
            phone.Start();
            Patients.SignIn(phone);
            Menu(phone, "Contact preferences");
            // Each number breaks the rule in one way. The first has ten digits. The second starts
            // 08. The third holds a space.
            foreach (var number in new[] { "0770090012", "08700900123", "07700 900123" })
            {
                phone.Type("(Mobile Phone)", number);
                string screen = phone.Tap("Save changes");
                Assert.Contains("Invalid Mobile Phone", screen);
                Assert.Contains("=== ContactPreferences", screen);
            }
            // The mobile number is unchanged after all three refusals, so none of them reached the
            // server.
            Assert.Equal("07700900123", account.Details.MobileNumber);
        }

        [Fact]
        public void MismatchedPinIsRefused()
        {
            using var phone = AtNewPin();
            EnterPin(phone, "2468");
            // 2486 swaps the last two digits of 2468, so the mismatch is the only difference.
            string screen = EnterPin(phone, "2486");
            Assert.Contains("Pin does not match", screen);
            Assert.Contains("Please confirm your new PIN", screen);
            // AtNewPin adds one account, so Accounts[0] is that patient, and no PIN hash may be
            // stored after the mismatch.
            Assert.Null(phone.Server.Store.Accounts[0].PinHash);
        }

        [Fact]
        public void NewPasswordMustKeepTheRuleAndMatch()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            // The hash is read before any attempt, so it can show that the refused attempts left
            // the password unchanged.
            string hash = account.PasswordHash;
            phone.Start();
            Patients.SignIn(phone);
            Menu(phone, "Change password");
            phone.Type("Email Address", "jane@example.com");
            // All lowercase with a digit and symbol is refused, while the all-uppercase form at
            // the end is accepted.
            phone.Type("New Password", "newpassw0rd!");
            phone.Type("Confirm Password", "newpassw0rd!");
            Assert.Contains("Invalid New Password", phone.Tap("Update Password"));
            phone.Type("New Password", "NewPassw0rd!");
            phone.Type("Confirm Password", "OtherPassw0rd!");
            string screen = phone.Tap("Update Password");
            Assert.Contains("Passwords do not match.", screen);
            Assert.Contains("=== ChangePassword", screen);
            Assert.Equal(hash, account.PasswordHash);
            phone.Type("New Password", "NEWPASSW0RD!");
            phone.Type("Confirm Password", "NEWPASSW0RD!");
            Assert.Contains("=== Dashboard", phone.Tap("Update Password"));
        }
    }
}
