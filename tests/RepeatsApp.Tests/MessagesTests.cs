/*
 * Covers the inbox, per-device push settings and incoming pushes, using the same PhoneSession and
 * Patients helpers. Pushes are injected with the "push" command, whose key=value pairs carry the
 * title, the body, the target patient's id, the page to open and, optionally, an id or item ids.
 * Adding "open" simulates tapping the notification rather than just receiving it. Assertions read
 * both the returned screen text and the server's Store, so a test can check that the app reported
 * what it did.
 */
using System.Linq;
using Xunit;

namespace RepeatsApp.Tests
{
    // Read messages; push settings per device and forget a device; receive or tap a push.
    public class MessagesTests
    {
        [Fact]
        public void InboxShowsTheServersMessageAndAPushAndOpensAMessagesPage()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            // A server-side message is stored before sign-in, with order-history as the page its
            // row opens.
            phone.Server.Store.Notify(account, "Order received", "We have your order.", "order-history");
            phone.Start();
            Patients.SignIn(phone);
            // A push that is received but not tapped shows a NOTIFICATION line and joins the inbox
            // as new.
            Assert.Contains("NOTIFICATION Ready:", phone.Run($"push title=Ready body=Collect patientId={account.Details.PatientId} page=repeats-list"));
            string inbox = phone.Tap("Messages");
            // The push must be listed above the older server message. The inbox text is passed as
            // the failure message, so a wrong order shows what was listed.
            Assert.True(inbox.IndexOf("Ready Collect NEW") < inbox.IndexOf("Order received We have your order. NEW"), inbox);
            // Opening the inbox marks the server message as seen on the account.
            Assert.True(account.Notifications[0].IsSeen);
            // Find returns an element index; the tappable element follows the row's text, so the
            // tap uses that index plus one.
            Assert.Contains("=== OrderHistory", phone.Run($"tap {phone.Find("Order received") + 1}")); // the button over the row
        }

        [Fact]
        public void ThisDevicesPushIsSwitchedOffAndTheDeviceRemovedAfterTheConfirm()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            account.Details.PreferredContactType = "email";
            phone.Start();
            Patients.SignIn(phone, rememberUser: true);
            phone.Run("menu");
            phone.Tap("Contact preferences");
            phone.Tap("Edit");
            phone.Tap("Edit");
            // The toggle command takes the element index that Find returns for the push switch.
            phone.Run($"toggle {phone.Find("Enable push")}");
            Assert.Contains("=== NotificationPreferences", phone.Tap("Save"));
            // Single also asserts that exactly one device is registered for the account.
            Assert.False(account.Details.DeviceDetails.Single().RecievePush);
            phone.Tap("Edit");
            // Remove first shows a CONFIRM prompt, which the next step answers with yes.
            Assert.Contains("CONFIRM : Are you sure you wish to remove your account from this device?", phone.Tap("Remove"));
            // After yes, the account is no longer remembered, so a further Edit is refused, and
            // the server must hold no device link and no device for the account.
            Assert.Contains("Account must be remembered", phone.Run("yes") + phone.Tap("Edit"));
            Assert.Empty(phone.Server.Store.DeviceLinks);
            Assert.Empty(account.Details.DeviceDetails);
            // With the device forgotten, a restart treats the phone as new.
            Assert.Contains("=== RegistrationSlidesV3", phone.Restart());
        }

        [Fact]
        public void APushTappedForTheSignedInPatientOpensItsPageAndIsKeptAsSeen()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone, rememberUser: true);
            // A tapped push for the signed-in patient opens its page at once, and its id 42 must
            // be reported to the server's list of received pushes.
            Assert.Contains("=== OrderHistory", phone.Run($"push open title=Sent body=Posted patientId={account.Details.PatientId} page=order-history id=42"));
            Assert.Contains(42, phone.Server.Store.ReceivedPushes);
            phone.Run("back");
            // Going back from order history, the tapped push appears in the inbox already marked
            // SEEN.
            Assert.Contains("Sent Posted SEEN", phone.Tap("Messages"));
        }

        [Fact]
        public void APushForAPatientNotOnThisDeviceDoesNothing()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            var other = Patients.Add(phone.Server, "sam@example.com");
            phone.Start();
            Patients.SignIn(phone, rememberUser: true);
            // The other patient never signed in on this phone, so the push must not navigate (no
            // "-->" line) and must leave the dashboard showing.
            string screen = phone.Run($"push open title=Sent body=Posted patientId={other.Details.PatientId} page=order-history");
            Assert.DoesNotContain("-->", screen);
            Assert.Contains("=== Dashboard", screen);
        }

        [Fact]
        public void APushTappedWhileAnotherPatientIsSignedInAsksThatPatientToSignInFirst()
        {
            using var phone = new PhoneSession();
            var jane = Patients.Add(phone.Server);
            Patients.Add(phone.Server, "sam@example.com");
            phone.Start();
            Patients.SignIn(phone, rememberUser: true);
            // After the restart, the remembered patient's password page offers a link to the full
            // login, which is used here to sign in as the second patient.
            phone.Restart();
            phone.Tap("Log in here");
            phone.Type("Email", "sam@example.com");
            phone.Type("Password", Patients.Password);
            phone.Tap("Log in");
            // The push targets the remembered first patient, so the app asks for that patient's
            // password before it opens the page.
            Assert.Contains("=== LoginPassword", phone.Run($"push open title=Sent body=Posted patientId={jane.Details.PatientId} page=order-history"));
            phone.Type("Password", Patients.Password);
            Assert.Contains("=== OrderHistory", phone.Tap("Sign in"));
        }

        [Fact]
        public void ARepeatsListPushWithItemIdsFillsTheBasketAndOpensConfirmOrder()
        {
            using var phone = new PhoneSession();
            var account = Patients.AddRepeats(phone.Server, Patients.Add(phone.Server), 101, 102);
            phone.Start();
            Patients.SignIn(phone, rememberUser: true);
            // extraData lists the repeat item ids to reorder. With [102], only that item should
            // reach the basket before ConfirmOrder opens.
            string screen = phone.Run($"push open title=Due body=Reorder patientId={account.Details.PatientId} page=repeats-list extraData=[102]");
            Assert.Contains("=== ConfirmOrder", screen);
            Assert.Contains("One tablet daily", screen); // item 102, Amlodipine 5mg
            // The other item's dosage must be absent, showing that only the listed id was added.
            Assert.DoesNotContain("Two tablets", screen);
            // A later one without item ids opens the list.
            Assert.Contains("=== RepeatsList", phone.Run($"push open title=Due body=Reorder patientId={account.Details.PatientId} page=repeats-list"));
        }
    }
}
