/*
 * Drives a signed-in patient through the side menu and checks both the screen text and the
 * in-process server's store. Each test gets its session from SignedIn and disposes it at the end.
 * The tests treat Accounts[0] as the signed-in patient.
 */
using Xunit;

namespace RepeatsApp.Tests
{
    // Personal details; view or change the GP surgery, through the side menu.
    public class AccountTests
    {
        /// <summary>
        /// Patients.Add runs on the server before phone.Start. The session comes back with the side
        /// menu open, so each test begins with a Tap on a menu entry.
        /// </summary>
        static PhoneSession SignedIn()
        {
            var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            phone.Run("menu");
            return phone;
        }

        [Fact]
        public void ChangedSurnameIsSavedAndShowsAfterAFreshStart()
        {
            using var phone = SignedIn();
            Assert.Contains("(First Name) Jane", phone.Tap("Personal details"));
            phone.Type("Surname", "Smith");
            Assert.Contains("=== Dashboard", phone.Tap("Save changes"));
            // After the restart the patient signs in again, so the surname shown next cannot come
            // from the page that was on screen before.
            phone.Restart();
            Patients.SignIn(phone);
            phone.Run("menu");
            Assert.Contains("(Surname) Smith", phone.Tap("Personal details"));
        }

        [Fact]
        public void SymbolsInAFirstNameAreRefusedAndHyphensAndApostrophesAccepted()
        {
            using var phone = SignedIn();
            Assert.Contains("(Date of birth) 05/05/1980 (disabled)", phone.Tap("Personal details"));
            phone.Type("First Name", "J@ne");
            Assert.Contains("Invalid First Name", phone.Tap("Save changes"));
            // The refused save leaves the stored first name unchanged.
            Assert.Equal("Jane", phone.Server.Store.Accounts[0].Details.Firstname);
            phone.Type("First Name", "Mary-Jo O'Neil");
            Assert.Contains("=== Dashboard", phone.Tap("Save changes"));
            Assert.Equal("Mary-Jo O'Neil", phone.Server.Store.Accounts[0].Details.Firstname);
        }

        [Fact]
        public void SurgeryIsChangedToOneFoundByPostcode()
        {
            using var phone = SignedIn();
            Assert.Contains("Park Row Medical Practice", phone.Tap("Surgery"));
            phone.Tap("Change Surgery");
            phone.Type("Search by postcode", "LS7 3NB");
            // Typing alone does not search; the enter command on the field that Find names submits
            // the postcode.
            phone.Run($"enter {phone.Find("Search by postcode")}");
            string screen = phone.Tap("Chapel Allerton Practice");
            Assert.Contains("=== SurgeryDetails", screen);
            Assert.Contains("9 Harrogate Road", screen);
            Assert.Equal(4, phone.Server.Store.Accounts[0].Details.MySurgery.SurgeryId);
        }
    }
}
