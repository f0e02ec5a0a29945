// The Braintree stand-in's own hook, with no counterpart in the SDK: what the payer does in the
// Braintree screens. Only tests set it.
using Com.Braintreepayments.Api.Models;

namespace Com.Braintreepayments.Api
{
    /// <summary>
    /// Left alone, the payer has no card: the drop-in closes without a result and 3-D Secure gives
    /// no liability shift, so nothing is paid.
    /// </summary>
    public static class BraintreeStandIn
    {
        /// <summary>
        /// The card the payer enters in the drop-in; verifying a nonce gives this card's 3-D Secure
        /// outcome.
        /// </summary>
        public static CardNonce Card { get; set; }
    }
}
