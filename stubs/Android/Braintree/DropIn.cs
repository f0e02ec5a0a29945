// Stands in for Braintree's Android Drop-in UI (com.braintreepayments.api.dropin): DropInRequest,
// DropInResult, and the drop-in screen itself, reduced to one call. The payer's choice is
// BraintreeStandIn's; without a card the payer can only close the screen.
using Com.Braintreepayments.Api.Models;

namespace Com.Braintreepayments.Api.Dropin
{
    public class DropInRequest : Java.Lang.Object
    {
        public string ClientToken { get; set; }
        public bool RequestThreeDSecureVerification { get; set; }
        public ThreeDSecureRequest ThreeDSecureRequest { get; set; }
        public bool GooglePaymentEnabled { get; set; }
    }

    public class DropInResult : Java.Lang.Object
    {
        internal DropInResult(PaymentMethodNonce paymentMethodNonce)
        {
            PaymentMethodNonce = paymentMethodNonce;
        }

        public PaymentMethodNonce PaymentMethodNonce { get; }
        /// <summary>The payer enters a card, never Google Pay.</summary>
        public bool IsGooglePayment => false;
    }

    public static class DropIn
    {
        /// <summary>
        /// Shows the drop-in and returns the payment method chosen, or null when the screen is closed
        /// without one (the activity's cancelled result). It cannot start without a client token.
        /// </summary>
        public static DropInResult Show(DropInRequest request)
        {
            CardNonce card = BraintreeStandIn.Card;
            if (string.IsNullOrEmpty(request.ClientToken) || card == null)
                return null;
            return new DropInResult(card);
        }
    }
}
