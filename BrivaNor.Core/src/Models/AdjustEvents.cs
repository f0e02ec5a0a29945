/*
 * Named event-token constants for first order, login, order and registration;
 * IAdjustTracking.TrackEvent takes such a token string.
 */
namespace RepeatsApp.Models
{
    public static class AdjustEvents
    {
        public const string FirstOrder = "YOUR_FIRST_ORDER_EVENT_TOKEN";
        public const string Login = "YOUR_LOGIN_EVENT_TOKEN";
        public const string Order = "YOUR_ORDER_EVENT_TOKEN";
        public const string Registration = "YOUR_REGISTRATION_EVENT_TOKEN";
    }
}
