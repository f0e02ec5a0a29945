// Stands in for the Braintree Android SDK's com.braintreepayments.api.ThreeDSecure. There is no card
// issuer here: the payer's card is BraintreeStandIn.Card, and without one the verification ends
// with no liability shift.
using Com.Braintreepayments.Api.Interfaces;
using Com.Braintreepayments.Api.Models;

namespace Com.Braintreepayments.Api
{
    public static class ThreeDSecure
    {
        /// <summary>
        /// Looks the nonce up and hands the lookup to the listener, which continues with
        /// ContinuePerformVerification. A missing nonce is reported to the fragment's error listeners.
        /// </summary>
        public static void PerformVerification(BraintreeFragment fragment, ThreeDSecureRequest request, IThreeDSecureLookupListener listener)
        {
            if (string.IsNullOrEmpty(request.Nonce))
            {
                fragment.PostError(new Java.Lang.Exception("A nonce is required for 3-D Secure"));
                return;
            }

            CardNonce card = BraintreeStandIn.Card;
            var result = new CardNonce(request.Nonce, card?.LastFour, card?.CardType, card != null && card.ThreeDSecureInfo.IsLiabilityShifted);
            listener.OnLookupComplete(request, new ThreeDSecureLookup(result));
        }

        /// <summary>
        /// Finishes the verification (the issuer's challenge) and hands the verified nonce to the
        /// fragment's nonce listeners.
        /// </summary>
        public static void ContinuePerformVerification(BraintreeFragment fragment, ThreeDSecureRequest request, ThreeDSecureLookup lookup)
        {
            fragment.PostNonce(lookup.CardNonce);
        }
    }
}
