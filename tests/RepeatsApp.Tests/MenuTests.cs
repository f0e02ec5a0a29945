/*
 * Drives a simulated phone through the signed-in side menu and the share page, asserting on the
 * screen text that each command or tap returns. Every test builds its own PhoneSession, seeds an
 * account on its server through Patients before Start, then signs in before touching the menu.
 * Each menu entry is reached by running "menu" again just before its tap.
 */
using Xunit;

namespace RepeatsApp.Tests
{
    // Share the service and rate the app; the side menu, its links and logout.
    public class MenuTests
    {
        [Fact]
        public void EachPageEntryOpensItsPage()
        {
            using var phone = new PhoneSession();
            // The preferred contact type is set to email on the seeded account before the app
            // starts, as in the other test that opens Contact preferences.
            Patients.Add(phone.Server).Details.PreferredContactType = "email";
            phone.Start();
            Patients.SignIn(phone);
            // The menu header shows the signed-in patient's full name, taken from the seeded
            // account.
            Assert.Contains("Ms Jane Doe", phone.Run("menu"));
            phone.Run("menu");
            // Each tuple pairs a menu label with the page name that the navigation line "--> Page"
            // in the tap output should carry. Home comes last, so the loop ends back on the
            // dashboard.
            foreach (var (entry, page) in new[] { ("Personal details", "PersonalDetails"), ("Surgery", "SurgeryDetails"),
                ("Contact preferences", "ContactPreferences"), ("Address book", "AddressBook"), ("Exemptions", "ExemptionList"),
                ("Payment details", "PaymentDetails"), ("Sign in preferences", "SignInPreferences"), ("Change password", "ChangePassword"),
                ("News and services", "NewsAndServicesPreferences"), ("Home", "Dashboard") })
            {
                phone.Run("menu");
                Assert.Contains("--> " + page, phone.Tap(entry));
            }
            // A page opened again while lower on the stack is moved to the top and still answers.
            foreach (string entry in new[] { "Address book", "Personal details", "Address book" })
            {
                // Address book is opened, then Personal details, then Address book again while it
                // still sits lower on the stack.
                phone.Run("menu");
                phone.Tap(entry);
            }
            // Add Address is a button on the address book page, so reaching AddressSearch shows
            // that the re-opened address book is on top and still handling taps.
            Assert.Contains("=== AddressSearch", phone.Tap("Add Address"));
        }

        [Fact]
        public void EachLinkPrintsItsAddress()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            foreach (var (entry, uri) in new[] { ("Help", "brivanor.example/help-and-support"), ("Health and beauty", "brivanor.example/health-and-beauty"),
                ("Online doctor", "brivanor.example/online-doctor"), ("What is EPS", "brivanor.example/what-is-eps"), ("FAQ", "brivanor.example/faq"),
                ("Terms and conditions", "brivanor.co.uk/terms.html"), ("Privacy policy", "brivanor.co.uk/privacy.html"),
                ("NHS savings", "prescriptions-online.example/mythbusters/nhs-savings-information"), ("About us", "brivanor.example/about-us") })
            {
                phone.Run("menu");
                // The trailing newline in the expected text makes the address match to its end
                // rather than as a prefix of a longer one.
                Assert.Contains($"OPEN https://www.{uri}\n", phone.Tap(entry));
            }
        }

        [Fact]
        public void LogoutReturnsToTheStartAndTheNextStartOffersTheRememberedUser()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            // rememberUser keeps the email on the device, so both the logout and a fresh Restart
            // land on the password-only login page rather than the full one.
            Patients.SignIn(phone, rememberUser: true);
            phone.Run("menu");
            Assert.Contains("=== LoginPassword", phone.Tap("Logout"));
            Assert.Contains("=== LoginPassword", phone.Restart());
        }

        [Fact]
        public void ShareNowAndEachShareLinkOpenWhatTheyShareWith()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            // Share is tapped from the dashboard, and Share now must log a plain-text data URI
            // carrying the share message.
            phone.Tap("Share");
            Assert.Contains("OPEN data:text/plain,This can make your life so much easier.", phone.Tap("Share now"));
            // Each icon or link name on the share page is paired with the scheme or address its
            // tap should open. The assertion only needs the OPEN line to contain it, so text after
            // it is allowed.
            foreach (var (icon, uri) in new[] { ("icon_whatsapp", "whatsapp://send"), ("icon_facebook", "fb://"), ("icon_messenger", "fb-messenger://"), ("icon_twitter", "twitter://"),
                ("icon_email", "mailto:?subject=BrivaNor"), ("click here", "https://www.prescriptions-online.example/") })
                Assert.Contains("OPEN " + uri, phone.Tap(icon));
        }

        [Fact]
        public void AfterAFirstOrderTheRatePopupShowsAndRateRecordsTheReview()
        {
            using var phone = new PhoneSession();
            // AddRepeats gives the exempt patient repeat item 101 and returns the account. Its
            // review flag is then set so the popup is due once an order is placed.
            var account = Patients.AddRepeats(phone.Server, Patients.Add(phone.Server, exempt: true), 101);
            account.Details.ShowReviewPopup = true;
            phone.Start();
            Patients.SignIn(phone);
            // Checkout leaves the phone on a page with a Place order button, and submitting that
            // order shows the rating popup.
            Patients.Checkout(phone);
            Assert.Contains("We would love you to rate our app.", phone.Tap("Place order"));
            // Tapping a star must request a store review, record the review on the server account
            // and clear the flag that asked for the popup.
            Assert.Contains("STORE REVIEW requested", phone.Tap("rating_star"));
            Assert.True(account.Reviewed);
            Assert.False(account.Details.ShowReviewPopup);
        }
    }
}
