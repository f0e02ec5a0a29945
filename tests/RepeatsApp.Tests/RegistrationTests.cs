/*
 * Walks a new user from the intro slides through registration. The steps are personal details, a
 * surgery search by postcode, a home address, then a summary and agreement that create the account
 * on the in-process server. FillDetails fills the details page from the slides, and ToAddAddress
 * carries it on to the address page, so each test starts near the step it checks. Choosing the
 * surgery found at LS6 1BL leads to registering interest instead, which stores a prospect and no
 * account. Refusal tests check both the message and that the page heading did not move on.
 */
using System.Linq;
using Xunit;

namespace RepeatsApp.Tests
{
    // The intro slides, registering an account, registering interest (no EPS at the surgery).
    public class RegistrationTests
    {
        /// <summary>
        /// Passes the password rule and is FillDetails' default for both password boxes.
        /// </summary>
        const string Strong = "Bluebell7!X";

        [Fact]
        public void SlidesGoForwardAndBackAndPastTheLastToRegister()
        {
            using var phone = new PhoneSession();
            phone.Start();
            // The first right arrow shows the second slide, and the left arrow goes back to the
            // first.
            Assert.Contains("Our Pharmacy team", phone.Tap("arrow_right"));
            Assert.Contains("It's quick and easy", phone.Tap("arrow_left"));
            phone.Tap("arrow_right");
            Assert.Contains("Secure and discreet.", phone.Tap("arrow_right"));
            // A right arrow on the last slide opens Register.
            Assert.Contains("=== Register", phone.Tap("arrow_right"));
        }

        [Fact]
        public void FullRegistrationEndsOnTheDashboardWithTheAccountOnTheServer()
        {
            using var phone = new PhoneSession();
            phone.Start();
            ToAddAddress(phone, "anna@example.com");
            phone.Type("Mobile Number", "07700900456");
            phone.Tap("Continue");
            phone.Tap("button: No");
            // After "button: No", Continue reaches the summary, which shows the title and full
            // name.
            phone.Tap("Continue");
            Assert.Contains("Ms. Anna Smith", phone.Screen);
            phone.Tap("Edit");
            phone.Type("First Name", "Annie");
            // Editing the first name on the summary and pressing Continue shows the new name
            // there.
            Assert.Contains("Ms. Annie Smith", phone.Tap("Continue"));
            Assert.Contains("Welcome to BrivaNor", phone.Tap("Agree and Register"));
            // The Dashboard greets the edited first name, while the stored email is still the one
            // typed on the details page.
            Assert.Contains("Hello Annie", phone.Tap("button: Ok"));
            // Single fails unless exactly one account exists. Surgery 1 and postcode LS1 4AP come
            // from the choices made in ToAddAddress.
            var details = phone.Server.Store.Accounts.Single().Details;
            Assert.Equal(("anna@example.com", 1, "LS1 4AP", "07700900456"),
                (details.Email, details.MySurgery.SurgeryId, details.AddressList[0].Postcode, details.MobileNumber));
        }

        [Fact]
        public void SurgeryWithoutEpsRegistersInterestAndShowsTheProspectPage()
        {
            using var phone = new PhoneSession();
            phone.Start();
            FillDetails(phone, "anna@example.com");
            phone.Tap("Continue");
            phone.Type("Search by postcode", "LS6 1BL");
            phone.Run($"enter {phone.Find("Search by postcode")}");
            // Choosing this surgery for LS6 1BL leads to Notify Me rather than to the address
            // page.
            phone.Tap("Headingley Lane Surgery");
            Assert.Contains("=== ProspectRegistrationSuccess", phone.Tap("Notify Me"));
            Assert.Equal(3, phone.Server.Store.Prospects.Single().MySurgery.SurgeryId);
            // Registering interest stores the prospect with surgery 3 and creates no account.
            Assert.Empty(phone.Server.Store.Accounts);
        }

        [Fact]
        public void WeakOrMismatchedPasswordIsRefused()
        {
            using var phone = new PhoneSession();
            phone.Start();
            FillDetails(phone, "anna@example.com", password: "bluebell7!x", confirm: "bluebell7!x");
            // Lowercase with a digit and symbol fails the rule even when both boxes match.
            Assert.Contains("Invalid Password", phone.Tap("Continue"));
            phone.Type("(Password)", Strong);
            // Differs from Strong only in the last letter: the rule passes but the match check
            // fails, and the page stays on Register.
            phone.Type("Confirm Password", "Bluebell7!Y");
            Assert.Contains("Passwords do not match.", phone.Tap("Continue"));
            Assert.Contains("=== Register", phone.Screen);
            // The rule asks for no lowercase letter, in either box.
            phone.Type("(Password)", "BLUEBELL7!X");
            phone.Type("Confirm Password", "BLUEBELL7!X");
            Assert.Contains("=== SurgerySearch", phone.Tap("Continue"));
        }

        [Fact]
        public void EmptySurnameIsRefused()
        {
            using var phone = new PhoneSession();
            phone.Start();
            // A null surname leaves the box untouched, so it stays empty.
            FillDetails(phone, "anna@example.com", surname: null);
            Assert.Contains("Please enter a Surname", phone.Tap("Continue"));
            Assert.Contains("=== Register", phone.Screen);
        }

        [Fact]
        public void EmailAlreadyInUseShowsAlreadyRegistered()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            // Patients.Add already holds this email, so Continue leads to AlreadyRegistered
            // instead of the surgery search.
            FillDetails(phone, "jane@example.com");
            Assert.Contains("=== AlreadyRegistered", phone.Tap("Continue"));
            Assert.Contains("Email already in use", phone.Tap("Try again"));
            phone.Tap("Continue");
            phone.Tap("Sign In");
            // From here, back returns to the slides, and Login there opens the full sign-in page.
            Assert.Contains("=== RegistrationSlidesV3", phone.Run("back"));
            Assert.Contains("=== LoginFull", phone.Tap("Login"));
        }

        [Fact]
        public void BadPostcodeOrMobileIsRefusedOnTheAddressPage()
        {
            using var phone = new PhoneSession();
            phone.Start();
            ToAddAddress(phone, "anna@example.com");
            phone.Type("(Postcode)", "LS1 4A");
            phone.Type("Mobile Number", "0770090045");
            // Both fields are bad at once, so one Continue must report both: the postcode lacks
            // its last letter, and the mobile has ten digits.
            string screen = phone.Tap("Continue");
            Assert.Contains("Invalid Postcode", screen);
            Assert.Contains("Invalid Mobile Number", screen);
            phone.Type("(Postcode)", "LS1 4AP");
            // The +44 form of the number is still refused, while the corrected postcode passes.
            phone.Type("Mobile Number", "+447700900456");
            Assert.DoesNotContain("Invalid Postcode", phone.Tap("Continue"));
            Assert.Contains("Invalid Mobile Number", phone.Screen);
        }

        // From the slides, the personal details page filled in (a null surname is left empty).
        static void FillDetails(PhoneSession phone, string email, string surname = "Smith", string password = Strong, string confirm = Strong)
        {
            phone.Tap("Register");
            phone.Run($"pick {phone.Find("(Title)")} Ms");
            phone.Type("First Name", "Anna");
            if (surname != null) phone.Type("Surname", surname);
            // The date command takes year-month-day.
            phone.Run($"date {phone.Find("Date of birth")} 1985-03-04");
            phone.Run($"pick {phone.Find("Birth Gender")} Female");
            phone.Type("Email Address", email);
            phone.Type("(Password)", password);
            phone.Type("Confirm Password", confirm);
            phone.Run($"pick {phone.Find("How did you hear")} Search engine");
        }

        // Details, a surgery found by postcode and a home address found by postcode.
        static void ToAddAddress(PhoneSession phone, string email)
        {
            FillDetails(phone, email);
            phone.Tap("Continue");
            // The partial postcode LS1 lists Park Row Medical Practice, which the full
            // registration test expects as surgery 1.
            phone.Type("Search by postcode", "LS1");
            phone.Run($"enter {phone.Find("Search by postcode")}");
            phone.Tap("Park Row Medical Practice");
            // The next page has a search box with the same label, this time for home addresses.
            // Choosing one must open AddAddress.
            phone.Type("Search by postcode", "LS1 4AP");
            phone.Run($"enter {phone.Find("Search by postcode")}");
            Assert.Contains("=== AddAddress", phone.Tap("2 Albion Street"));
        }
    }
}
