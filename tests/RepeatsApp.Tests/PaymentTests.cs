/*
 * Covers payment in checkout and in the account: the DoYouPay choice, adding a card through the
 * drop-in, 3DS verification, managing saved cards, and the rules that tie cards to an address and
 * to expiry. The card string given to Start is what the drop-in supplies in these tests, while
 * AddCard puts a saved card straight on the account beforehand. Each test checks the screens, and
 * where something changes, the account's cards.
 */
using Xunit;

namespace RepeatsApp.Tests
{
    // Say whether you pay, add a card, pay with a verified saved card, manage saved cards.
    public class PaymentTests
    {
        /// <summary>
        /// This drop-in card is reused across the tests, and its last four digits, 1111, are what
        /// the masked number shows.
        /// </summary>
        const string Visa = "tok-visa-1111-12/29,1111,Visa,true";
        const int CcgSurgery = 2; // its patients are asked whether they pay until they have a card or an exemption

        [Fact]
        public void DoYouPayLeadsTheExemptToAnExemptionAndPayersToAddACard()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server, surgeryId: CcgSurgery);
            phone.Start();
            // A patient of this surgery with no card or exemption lands on DoYouPay instead of the
            // Dashboard.
            Patients.SignIn(phone, expected: "=== DoYouPay");
            Assert.Contains("=== AddExemption", phone.Tap("I am exempt"));
            // Going back returns to DoYouPay, so the other choice can be tried.
            phone.Run("back");
            Assert.Contains("=== AddPaymentMethod", phone.Tap("I pay"));
        }

        [Fact]
        public void CardFromTheDropInIsSavedForTheAccount()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server, surgeryId: CcgSurgery);
            phone.Start(card: Visa);
            Patients.SignIn(phone, expected: "=== DoYouPay");
            Assert.Contains("=== Dashboard", phone.Tap("I pay"));
            var card = Assert.Single(account.Cards);
            // The tuple compares both fields in one check: the last four digits and the default
            // flag.
            Assert.Equal(("1111", true), (card.LastFour, card.IsDefault));
        }

        [Fact]
        public void VerifiedCardPaymentReachesConfirmOrder()
        {
            using var phone = new PhoneSession();
            Patients.AddRepeats(phone.Server, Patients.Add(phone.Server), 101);
            phone.Start(card: Visa);
            Patients.SignIn(phone);
            // The patient is neither exempt nor in the CCG surgery, so checkout's "Select Address"
            // leads to DoYouPay.
            Assert.Contains("=== DoYouPay", Patients.Checkout(phone));
            phone.Tap("I pay");
            Assert.Contains("************1111", phone.Tap("Add payment option"));
            string order = phone.Tap("button: Select");
            Assert.Contains("=== ConfirmOrder", order);
            Assert.Contains("************1111", order);
            // One item gives a total of £9.90.
            Assert.Contains("Total\n£9.90", order);
        }

        [Fact]
        public void SavedCardsAreListedMadeDefaultAndDeleted()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            Patients.AddCard(account, "American Express", "0005", "01/2030");
            phone.Start(card: Visa);
            Patients.SignIn(phone);
            phone.Run("menu");
            phone.Tap("Payment details");
            // A card added through the drop-in is listed next to the saved American Express card.
            Assert.Contains("row: Visa", phone.Tap("Add payment option"));
            // Cards are found by image URL. AddCard builds it from the type lower-cased without
            // spaces, so "American Express" becomes "americanexpress".
            phone.Tap("cards/visa.png");
            Assert.Contains("row: Visa Default", phone.Tap("button: Set Default"));
            phone.Tap("cards/americanexpress.png");
            phone.Tap("button: Delete");
            Assert.DoesNotContain("American Express", phone.Run("yes"));
            Assert.Equal("1111", Assert.Single(account.Cards).LastFour);
        }

        [Fact]
        public void NoAddressMeansNoCard()
        {
            using var phone = new PhoneSession();
            // Clearing every address makes adding a card fail with the alert checked below.
            Patients.Add(phone.Server, surgeryId: CcgSurgery).Details.AddressList.Clear();
            phone.Start(card: Visa);
            Patients.SignIn(phone, expected: "=== DoYouPay");
            Assert.Contains("ALERT Error: Unable to add a card without an active address", phone.Tap("I pay"));
        }

        [Fact]
        public void VerificationWithoutLiabilityShiftFails()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            Patients.AddRepeats(phone.Server, account, 101);
            Patients.AddCard(account, "American Express", "0005", "01/2030");
            // The drop-in card here ends in "false", and the test expects 3DS to fail for it.
            phone.Start(card: "tok-amex-0005-01/30,0005,American Express,false");
            Patients.SignIn(phone);
            // A saved card takes checkout to SelectPayment instead of DoYouPay.
            Assert.Contains("=== SelectPayment", Patients.Checkout(phone));
            string screen = phone.Tap("button: Select");
            Assert.Contains("ALERT 3DS Failed", screen);
            Assert.DoesNotContain("ConfirmOrder", screen);
        }

        [Fact]
        public void ExpiredCardIsNotOfferedAsValid()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server, surgeryId: CcgSurgery);
            Patients.AddCard(account, "American Express", "0005", "01/2020");
            phone.Start();
            // With only the expired card, sign-in still stops at DoYouPay.
            Patients.SignIn(phone, expected: "=== DoYouPay");
            Patients.AddCard(account); // a valid card leads on to the Dashboard
            phone.Restart();
            // After a valid card is added and the phone restarts, sign-in reaches the Dashboard,
            // which SignIn's default expected page asserts.
            Patients.SignIn(phone);
        }
    }
}
