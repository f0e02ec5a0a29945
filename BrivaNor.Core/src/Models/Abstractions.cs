/*
 * Constant strings in the nested FlowHeaderTitles class, one per flow: order, registration,
 * account and login.
 */
namespace RepeatsApp.Models
{
    public static class Abstractions
    {
        public static class FlowHeaderTitles
        {
            public const string Order = "Your Prescriptions";
            public const string Registration = "Registration";
            public const string Account = "Your Account";
            public const string Login = "Log In";
        }
    }
}
