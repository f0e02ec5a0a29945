// Stands in for the Braintree Android SDK's listener interfaces that Naxam.Braintree.Droid does not hold
// (com.braintreepayments.api.interfaces.BraintreeListener and ThreeDSecureLookupListener).
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Interfaces
{
    /// <summary>
    /// The common base of the listeners a BraintreeFragment accepts.
    /// </summary>
    public interface IBraintreeListener : IJavaObject, IJavaPeerable
    {
    }

    /// <summary>
    /// Told when the 3-D Secure lookup is done; it continues the verification.
    /// </summary>
    public interface IThreeDSecureLookupListener : IJavaObject, IJavaPeerable
    {
        void OnLookupComplete(Models.ThreeDSecureRequest request, Models.ThreeDSecureLookup lookup);
    }
}
