using Xunit;

namespace RepeatsApp.Tests
{
    // J5-J8: sign in, reset a password, re-authenticate, log out.
    public class SignInTests
    {
        [Fact]
        public void FullLoginReachesTheDashboard()
        {
            using var phone = new PhoneSession();
            Patients.Add(phone.Server);
            phone.Start();
            Assert.Contains("Jane", Patients.SignIn(phone));
        }
    }
}
