/*
 * Drives the app through a PhoneSession to add an address found by postcode, either at checkout or
 * in the address book, and checks both the screens and the account kept in the server store. The
 * helpers chain: AddAtCheckout and AddInTheAddressBook each reach the add-address page from the
 * Dashboard and then hand over to FindBondCourt, which runs the lookup and returns the screen
 * after the address is picked. Each test builds its own session and account, then starts the phone
 * and signs in before calling a helper, because the helpers start from the Dashboard.
 */
using System;
using Xunit;

namespace RepeatsApp.Tests
{
    // Choose the delivery address at checkout, find an address by postcode, manage the address book.
    public class AddressTests
    {
        // On AddressSearch: "LS1" gives one "Find" group a street, Bond Court's opens its addresses, number 3 is confirmed.
        static string FindBondCourt(PhoneSession phone)
        {
            phone.Type("Search by postcode", "LS1");
            // The search is submitted with an "enter" on the field's item number rather than a
            // tap. The assert pins that "LS1" lists the Bond Court street with a count of 3 before
            // the street is opened.
            Assert.Contains("row: Bond Court, Leeds, LS1 4BR (3 addresses)", phone.Run($"enter {phone.Find("Search by postcode")}"));
            phone.Tap("Bond Court");
            return phone.Tap("3 Bond Court");
        }

        // From the Dashboard: the basket, past the shop, "Add new address" and the lookup.
        static string AddAtCheckout(PhoneSession phone)
        {
            phone.Tap("Order medication");
            phone.Tap("Order all");
            phone.Tap("Continue");
            phone.Tap("Proceed to checkout");
            phone.Tap("Add new address");
            // These are the same basket steps as Patients.Checkout up to "Proceed to checkout",
            // but they take "Add new address" instead of "Select Address".
            return FindBondCourt(phone);
        }

        // From the Dashboard: the address book's "Add Address" and the lookup.
        static string AddInTheAddressBook(PhoneSession phone)
        {
            phone.Run("menu");
            phone.Tap("Address book");
            phone.Tap("Add Address");
            return FindBondCourt(phone);
        }

        [Fact]
        public void AddressFoundByPostcodeAtCheckoutIsUsedForTheOrder()
        {
            using var phone = new PhoneSession();
            // The account is exempt, so AddRepeats also gives it a live exemption and the order
            // needs no card: "Select Address" then leads straight to ConfirmOrder instead of a
            // payment page.
            var account = Patients.AddRepeats(phone.Server, Patients.Add(phone.Server, exempt: true), 101);
            phone.Start();
            Patients.SignIn(phone);
            AddAtCheckout(phone);
            phone.Type("Address name", "Work");
            phone.Tap("Confirm");
            // After Confirm, the named address is offered as a button. Picking it before "Select
            // Address" chooses it over the seeded default.
            phone.Tap("button: Work");
            string order = phone.Tap("Select Address");
            Assert.Contains("=== ConfirmOrder", order);
            Assert.Contains("3 Bond Court, Leeds, LS1 4BR", order);
            Assert.Contains("Order placed", phone.Tap("Place order"));
            // The stored order is checked as well as the screen, so the chosen address must reach
            // the server and not only the page.
            Assert.Equal("3 Bond Court", Assert.Single(account.Orders).DeliveryAddress.Line1);
        }

        [Fact]
        public void AddressBookAddsMakesDefaultEditsAndDeletes()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            account.Details.AddressList[0].Line2 = ""; // as addresses from the lookup have it
            phone.Start();
            Patients.SignIn(phone);
            AddInTheAddressBook(phone);
            phone.Type("Address Name", "Work");
            Assert.Contains("button: Work", phone.Tap("Add Address"));
            // The item numbered one after an address's button is used as that address's Edit link,
            // so this opens the new Work address for editing.
            phone.Run($"tap {phone.Find("button: Work") + 1}");
            phone.Run($"toggle {phone.Find("Default Address")}");
            string book = phone.Tap("Save Changes");
            // Once made default, the new address is listed under the "Default Delivery Address"
            // heading, with its Edit link printed as item 3.
            Assert.Contains("Default Delivery Address\n[3] link: Edit\n3 Bond Court", book);
            phone.Run($"tap {phone.Find("Add Address") - 2}"); // the other address's Edit
            phone.Type("Address Name", "Home");
            Assert.Contains("button: Home", phone.Tap("Save Changes"));
            phone.Run($"tap {phone.Find("button: Home") + 1}");
            Assert.Contains("CONFIRM : Are you sure you wish to delete this address", phone.Tap("Delete Address"));
            // After "yes" on the confirm, the store keeps only the address from the lookup.
            Assert.DoesNotContain("Home", phone.Run("yes"));
            Assert.Equal("3 Bond Court", Assert.Single(account.Details.AddressList).Line1);
        }

        [Fact]
        public void PostcodeMustBeUpperCaseLetterDigitPattern()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            AddInTheAddressBook(phone);
            // The three refused cases are lower case, an inward part one character short, and an
            // outward part that starts with a digit.
            foreach (var postcode in new[] { "ls1 4br", "LS1 4B", "1LS 4BR" })
            {
                phone.Type("(Postcode)", postcode);
                string screen = phone.Tap("Add Address");
                Assert.Contains("Invalid Postcode", screen);
                Assert.Contains("=== AddAddress", screen);
            }
            // Nothing is saved by any attempt, so only the seeded address remains.
            Assert.Single(account.Details.AddressList);
        }

        [Fact]
        public void AddressNameWithSymbolsIsRefused()
        {
            using var phone = new PhoneSession();
            var account = Patients.AddRepeats(phone.Server, Patients.Add(phone.Server), 101);
            phone.Start();
            Patients.SignIn(phone);
            AddAtCheckout(phone);
            phone.Type("Address name", "Work!");
            string screen = phone.Tap("Confirm");
            Assert.Contains("Invalid Address name", screen);
            Assert.Contains("=== AddAddress", screen);
            // The refused name stores nothing, so the seeded address is still the only one.
            Assert.Single(account.Details.AddressList);
        }

        [Fact]
        public void ExpiredSessionOnALookupAsksToTryAgain()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            phone.Run("menu");
            phone.Tap("Address book");
            phone.Tap("Add Address");
            phone.Type("Search by postcode", "LS1");
            // Ageing every server session by an hour makes the next lookup find its session
            // expired. The store is locked here, as Patients does when it changes the store.
            lock (phone.Server.Store)
                foreach (var session in phone.Server.Store.Sessions.Values) session.LastUsed = DateTime.Now.AddHours(-1);
            string enter = $"enter {phone.Find("Search by postcode")}";
            Assert.Contains("ALERT Address Lookup Service Error: Session expired, please try again.", phone.Run(enter));
            phone.Run("ok");
            // After "ok", the same enter is sent again and the lookup succeeds, so the app
            // recovers without a new sign-in.
            Assert.Contains("row: Bond Court", phone.Run(enter));
        }
    }
}
