/*
 * Checks where the app lands on start: the registration slides for a new device, the dashboard for
 * a remembered auto-login user, the no-connection and can't-reach pages, and the update page for
 * an old version. One test also checks that the plain preferences file holds no password when
 * secure storage can't be written. Each test owns a PhoneSession. The service-down test points its
 * session at a port with nothing listening, then starts a ServerHost there.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using RepeatsAppServer;
using Xunit;

namespace RepeatsApp.Tests
{
    // Start the app and be routed.
    public class StartTests
    {
        [Fact]
        public void NewDeviceLandsOnTheRegistrationSlides()
        {
            using var phone = new PhoneSession();
            Assert.Contains("=== RegistrationSlidesV3", phone.Start());
        }

        [Fact]
        public void RememberedAutoLoginUserLandsOnTheDashboard()
        {
            using var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            phone.Start();
            // remember, not rememberUser, is passed here for the auto-login path. The restart must
            // go straight to the dashboard, with the device registered and push on.
            Patients.SignIn(phone, remember: true);
            string screen = phone.Restart();
            Assert.Contains("=== Dashboard", screen);
            Assert.Contains("Jane", screen);
            Assert.True(Assert.Single(account.Details.DeviceDetails).RecievePush);
        }

        [Fact]
        public void WithoutSecureStorageTheSavedPasswordIsNotWrittenInPlain()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            // A directory with the keystore file's name makes writing that file fail.
            Directory.CreateDirectory(Path.Combine(phone.DataDir, "securestorage.json")); // the keystore can't be written
            phone.Start();
            Patients.SignIn(phone, remember: true);
            // The word Password must then be absent from the plain preferences file as well.
            Assert.DoesNotContain("Password", File.ReadAllText(Path.Combine(phone.DataDir, "preferences.json")));
        }

        [Fact]
        public void NoConnectionWaitsForTheNetworkThenGoesOn()
        {
            using var phone = new PhoneSession();
            phone.Start();
            Assert.Contains("=== NoConnection", phone.Run("network off"));
            Assert.Contains("=== RegistrationSlidesV3", phone.Run("network on"));
        }

        [Fact]
        public void ServiceDownShowsCantReachAndRetryGoesOnOnceItAnswers()
        {
            // Binding to port 0 lets the OS pick a free port. The listener is stopped at once, so
            // the app's first calls find nothing listening there.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using var phone = new PhoneSession(serviceUrl: url + ServerHost.ServicePath);
            Assert.Contains("=== CantReachService", phone.Start());
            Assert.Contains("=== CantReachService", phone.Tap("Retry"));
            // Starting the server on that same address lets the next Retry reach it.
            using var server = ServerHost.Start(url);
            Assert.Contains("=== RegistrationSlidesV3", phone.Tap("Retry"));
        }

        [Fact]
        public void VersionBelowTheMinimumShowsTheUpdatePage()
        {
            using var phone = new PhoneSession();
            // Every minimum version is set low and then high. The restart sends the app to the
            // update page, whose button opens a store link.
            phone.Server.Store.Seed.MinVersion.ForEach(v => v.VersionNo = "0.9.10");
            Assert.Contains("=== RegistrationSlidesV3", phone.Start());
            phone.Server.Store.Seed.MinVersion.ForEach(v => v.VersionNo = "99.0.0");
            Assert.Contains("=== UpdateScreen", phone.Restart());
            Assert.Contains("OPEN market://details", phone.Tap("Update Now"));
        }
    }
}
