/*
 * Exercises the sign-in flows: full login, PIN login for a remembered user, password reset,
 * re-authentication after a session expires, the move to full login after wrong passwords, email
 * case handling and email validation. Tests seed a patient on the server with Patients, drive the
 * app by tapping labels, typing into fields and running commands, and assert on the screen text
 * those calls return or on phone.Screen. StartWithPin builds a session already at the PIN page and
 * hands it to the caller's using, disposing it itself only if setup throws.
 */
using System;
using RepeatsApp.LocalBusinessLogic;
using Xunit;

namespace RepeatsApp.Tests
{
    // Sign in, reset a password, re-authenticate, log out.
    public class SignInTests
    {
        [Fact]
        public void FullLoginReachesTheDashboard()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            // SignIn returns the screen reached after login, which greets the patient by first
            // name.
            Assert.Contains("Jane", Patients.SignIn(phone));
        }

        [Fact]
        public void RememberedUserSignsInWithFourPinDigitsAfterAWrongPinIsCleared()
        {
            using var phone = StartWithPin("1234");
            // Four digits submit the PIN. 1299 does not match the seeded 1234, so the page shows
            // the error, and the next assertion checks that the entry no longer shows the digits.
            foreach (char digit in "1299") phone.Tap($"button: {digit}");
            Assert.Contains("Incorrect PIN.", phone.Screen);
            Assert.DoesNotContain("entry: () *", phone.Screen);
            // The correct four digits then complete sign-in without any further tap.
            foreach (char digit in "1234") phone.Tap($"button: {digit}");
            Assert.Contains("=== Dashboard", phone.Screen);
        }

        [Fact]
        public void PasswordResetForAKnownEmailAndBirthDateShowsTheSentMessage()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            phone.Tap("Login");
            phone.Tap("Forgotten your password?");
            phone.Type("Email Address", "jane@example.com");
            // The date command sets the field at the element index that Find returns for Date of
            // Birth.
            phone.Run($"date {phone.Find("Date of Birth")} 1980-05-05");
            Assert.Contains("ALERT Reset Password: Reset email sent successfully", phone.Tap("Reset Password"));
            // The server stores when a reset was requested, so a non-null value shows the request
            // reached the account.
            Assert.NotNull(phone.Server.Store.Accounts[0].PasswordResetRequested);
        }

        [Fact]
        public void ExpiredSessionOpensReAuthAndSigningInThereGoesOn()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone);
            // Every session's last-use time is pushed back one day under a lock on the store,
            // which makes the next authenticated call meet an expired session.
            lock (phone.Server.Store)
                foreach (var session in phone.Server.Store.Sessions.Values) session.LastUsed = DateTime.Now.AddDays(-1);
            Assert.Contains("=== ReAuth", phone.Tap("Order medication"));
            Assert.Contains("=== ReAuth", phone.Run("back")); // RepeatsList's reload meets the expired session again
            phone.Type("Password", Patients.Password);
            // Confirming with the password on ReAuth goes on to the page that was being reached.
            Assert.Contains("=== RepeatsList", phone.Tap("Confirm"));
        }

        [Fact]
        public void WrongPasswordCountsAnAttemptAndTheThirdGoesToLoginFull()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Patients.SignIn(phone, rememberUser: true);
            phone.Restart();
            // The first two wrong passwords each show the error and stay on the password page.
            for (int attempt = 1; attempt <= 2; attempt++)
            {
                phone.Type("Password", "Wrong1!");
                Assert.Contains("Incorrect email address or password.", phone.Tap("Sign in"));
            }
            // The third wrong password sends the user to full login, and the restart shows the
            // remembered user is no longer offered.
            phone.Type("Password", "Wrong1!");
            Assert.Contains("=== LoginFull", phone.Tap("Sign in"));
            Assert.Contains("=== LoginFull", phone.Restart());
        }

        [Fact]
        public void AnEmailSignedInWithCapitalsIsRememberedAsOneAccount()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            // The first sign-in uses capitals. The second uses lowercase with Remember username
            // toggled, and the restart must still offer the password page for the single
            // remembered account.
            Patients.SignIn(phone, "Jane@Example.com", rememberUser: true);
            phone.Restart();
            phone.Tap("Log in here");
            phone.Type("Email", "jane@example.com");
            phone.Type("Password", Patients.Password);
            phone.Run($"toggle {phone.Find("Remember username")}");
            Assert.Contains("=== Dashboard", phone.Tap("Log in"));
            Assert.Contains("=== LoginPassword", phone.Restart());
        }

        [Fact]
        public void EmptyOrMalformedEmailIsRefusedWithItsOwnMessage()
        {
            using var phone = new PhoneSession();
            phone.Start();
            phone.Tap("Login");
            phone.Type("Password", Patients.Password);
            // With no email entered, Log in shows the empty-email message. A value with no dot
            // after the @ shows the malformed-email message instead, and neither case leaves full
            // login.
            Assert.Contains("Please enter your email address.", phone.Tap("Log in"));
            phone.Type("Email Address", "jane@example");
            Assert.Contains("Invalid email address.", phone.Tap("Log in"));
            Assert.Contains("=== LoginFull", phone.Screen);
        }

        // The patient has a PIN on the server, signs in remembered, picks the PIN in the
        // sign-in preferences, and starts the app again at the PIN page.
        static PhoneSession StartWithPin(string pin)
        {
            var phone = new PhoneSession();
            var account = Patients.Add(phone.Server);
            // The server account stores a SHA-256 hash of the PIN and is flagged as having one.
            account.PinHash = Cryptography.SHA256Hash(pin);
            account.Details.HasPin = true;
            // If any setup step fails, the session is disposed before the exception is rethrown,
            // since the caller never receives it to dispose.
            try
            {
                phone.Start();
                Patients.SignIn(phone, rememberUser: true);
                phone.Run("menu");
                phone.Tap("Sign in preferences");
                // Turning on the PIN option in sign-in preferences makes the next start open the
                // PIN page.
                phone.Run($"toggle {phone.Find("Sign in using PIN")}");
                Assert.Contains("=== LoginPin", phone.Restart());
                return phone;
            }
            catch { phone.Dispose(); throw; }
        }
    }
}
