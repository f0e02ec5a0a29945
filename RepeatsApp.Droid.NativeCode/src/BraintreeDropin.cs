/*
 * Android side of the Braintree card flow. CreateDropin shows the drop-in on the main thread; a
 * new card's nonce goes to SharedFunctions.AddCard, and a Google Pay nonce is passed to Verify.
 * SecureVerify sends a stored card's nonce straight to Verify. Verify attaches nonce and error
 * listeners to a BraintreeFragment and starts 3-D Secure. Both paths build the SDK request with
 * CreateRequest from the same ThreeDSecure payload.
 */
using Com.Braintreepayments.Api.Dropin;
using Com.Braintreepayments.Api.Interfaces;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using Xamarin.Forms;
using Sdk = Com.Braintreepayments.Api;

[assembly: Dependency(typeof(RepeatsApp.Droid.NativeCode.BraintreeDropin))]
namespace RepeatsApp.Droid.NativeCode
{
    /// <summary>
    /// Opens the Braintree drop-in for a new card, or runs 3-D Secure on a stored card's nonce.
    /// Results arrive later on the main thread, as an activity result or SDK callback would.
    /// </summary>
    public class BraintreeDropin : IBraintreeDropin
    {
        public void CreateDropin(string token, NextPage nextPage, ThreeDSecure payload, bool is3DS, bool allowAlternatePayment = false)
        {
            // The 3-D Secure request is built from the payload even when is3DS is false, and
            // Google Pay is offered only when allowAlternatePayment is true.
            var request = new DropInRequest
            {
                ClientToken = token,
                RequestThreeDSecureVerification = is3DS,
                ThreeDSecureRequest = CreateRequest(payload),
                GooglePaymentEnabled = allowAlternatePayment
            };

            Device.BeginInvokeOnMainThread(() =>
            {
                // Runs inside the main-thread callback because the drop-in shows UI; its result is
                // handled in the same callback.
                DropInResult result = DropIn.Show(request);
                // Closed without a payment method: nothing happens.
                if (result == null)
                    return;

                // A Google Pay nonce is verified with 3-D Secure before it pays for the order.
                if (result.IsGooglePayment)
                    Verify(token, result.PaymentMethodNonce.Nonce, payload, new GooglePaymentNonceCreatedListener());
                else
                    SharedFunctions.Instance.AddCard(result.PaymentMethodNonce.Nonce, nextPage, is3DS);
            });
        }

        public void SecureVerify(string token, string nonce, ThreeDSecure payload, bool allowAlternatePayment = false)
        {
            // A stored card's nonce uses the plain nonce listener; CreateDropin picks the Google
            // Pay listener for its own case.
            Device.BeginInvokeOnMainThread(() => Verify(token, nonce, payload, new PaymentNonceCreatedListener()));
        }

        private static void Verify(string token, string nonce, ThreeDSecure payload, IPaymentMethodNonceCreatedListener nonceListener)
        {
            var errorListener = new BraintreeErrorListener();
            try
            {
                // Both listeners are attached before verification starts so that they receive the
                // outcome; the lookup listener also gets the fragment.
                Sdk.BraintreeFragment fragment = Sdk.BraintreeFragment.NewInstance(token);
                fragment.AddListener(nonceListener);
                fragment.AddListener(errorListener);

                var request = CreateRequest(payload);
                request.Nonce = nonce;
                Sdk.ThreeDSecure.PerformVerification(fragment, request, new ThreeDSecureLookupListener(fragment));
            }
            catch (Java.Lang.Exception ex)
            {
                // A Java exception from creating the fragment or starting verification goes to the
                // same error listener an SDK failure would reach, instead of escaping the
                // main-thread callback.
                errorListener.OnError(ex);
            }
        }

        /// <summary>
        /// Copies the payload's amount, email and billing fields into the SDK request. Only Verify
        /// sets the nonce; the drop-in request carries none.
        /// </summary>
        private static Sdk.Models.ThreeDSecureRequest CreateRequest(ThreeDSecure payload)
        {
            return new Sdk.Models.ThreeDSecureRequest
            {
                Amount = payload.Amount,
                Email = payload.Email,
                BillingAddress = new Sdk.Models.ThreeDSecurePostalAddress
                {
                    GivenName = payload.Firstname,
                    Surname = payload.Surname,
                    PhoneNumber = payload.PhoneNumber,
                    StreetAddress = payload.StreetAddress,
                    ExtendedAddress = payload.ExtendedAddress,
                    Locality = payload.Locality,
                    PostalCode = payload.PostalCode
                }
            };
        }
    }
}
