using Xunit;

namespace RepeatsApp.Tests
{
    // J1-J4: start the app and be routed.
    public class StartTests
    {
        [Fact]
        public void NewDeviceLandsOnTheRegistrationSlides()
        {
            using var phone = new PhoneSession();
            Assert.Contains("=== RegistrationSlidesV3", phone.Start());
        }
    }
}
