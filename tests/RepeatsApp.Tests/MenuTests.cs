using System;
using RepeatsAppServer;
using RepeatsAppService.Models.Data;
using Xunit;

namespace RepeatsApp.Tests
{
    // J39-J40: share the service and rate the app; the side menu, its links and logout.
    public class MenuTests
    {
        [Fact]
        public void MenuShowsThePatientAndOpensAPageAndALink()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            string menu = phone.Run("menu");
            Assert.Contains("Ms Jane Doe", menu);
            Assert.Contains("=== SurgeryDetails", phone.Tap("Surgery"));
            phone.Run("menu");
            Assert.Contains("OPEN https://www.brivanor.example/faq", phone.Tap("FAQ"));
        }

        [Fact]
        public void EachPageEntryOpensItsPage()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server).Details.PreferredContactType = "email";
            phone.Start();
            Patients.SignIn(phone);
            foreach (var (entry, page) in new[] { ("Personal details", "PersonalDetails"), ("Surgery", "SurgeryDetails"),
                ("Contact preferences", "ContactPreferences"), ("Address book", "AddressBook"), ("Exemptions", "ExemptionList"),
                ("Payment details", "PaymentDetails"), ("Sign in preferences", "SignInPreferences"), ("Change password", "ChangePassword"),
                ("News and services", "NewsAndServicesPreferences"), ("Home", "Dashboard") })
            {
                phone.Run("menu");
                Assert.Contains("--> " + page, phone.Tap(entry));
            }
        }

        [Fact]
        public void EachLinkPrintsItsAddress()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            foreach (var entry in new[] { "Help", "Health and beauty", "Online doctor", "What is EPS", "FAQ", "Terms and conditions", "Privacy policy", "NHS savings", "About us" })
            {
                phone.Run("menu");
                Assert.Contains("OPEN https://", phone.Tap(entry));
            }
        }

        [Fact]
        public void LogoutReturnsToTheStartAndTheNextStartOffersTheRememberedUser()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone, rememberUser: true);
            phone.Run("menu");
            Assert.Contains("=== LoginPassword", phone.Tap("Logout"));
            Assert.Contains("=== LoginPassword", phone.Restart());
        }

        [Fact]
        public void ShareNowAndASocialLinkPrintWhatTheyOpen()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            phone.Tap("Share");
            Assert.Contains("OPEN data:text/plain,This can make your life so much easier.", phone.Tap("Share now"));
            Assert.Contains("OPEN whatsapp://send", phone.Tap("icon_whatsapp"));
        }

        [Fact]
        public void EachShareLinkOpensItsApp()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            phone.Tap("Share");
            foreach (var (icon, uri) in new[] { ("icon_facebook", "fb://"), ("icon_messenger", "fb-messenger://"), ("icon_twitter", "twitter://"),
                ("icon_email", "mailto:?subject=BrivaNor"), ("click here", "https://www.prescriptions-online.example/") })
                Assert.Contains("OPEN " + uri, phone.Tap(icon));
        }

        [Fact]
        public void AfterAFirstOrderTheRatePopupShowsAndRateRecordsTheReview()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server, exempt: true);
            account.Details.ShowReviewPopup = true;
            account.Exemptions.Add(new Exemption { ExemptionId = 1, ExemptionTypeId = 1, ExpiryDate = DateTime.Today.AddYears(1) });
            account.Repeats.Add(Store.Clone(phone.Server.Store.Seed.Medicines[0].Item));
            account.Repeats[0].ItemGuid = Guid.NewGuid();
            phone.Start();
            Patients.SignIn(phone);
            phone.Tap("Order medication");
            phone.Run($"pick {phone.Find("Remind me")} Every 28 days");
            phone.Tap("Save");
            phone.Tap("Order all");
            phone.Tap("Continue");
            phone.Tap("Proceed to checkout");
            phone.Tap("Select Address");
            Assert.Contains("We would love you to rate our app.", phone.Tap("Place order"));
            Assert.Contains("STORE REVIEW requested", phone.Tap("rating_star"));
            Assert.True(account.Reviewed);
            Assert.False(account.Details.ShowReviewPopup);
        }
    }
}
