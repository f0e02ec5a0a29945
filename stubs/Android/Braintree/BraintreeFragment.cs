// Stands in for the Braintree Android SDK's com.braintreepayments.api.BraintreeFragment: it holds
// the authorization and hands results to the listeners added to it.
using System.Collections.Generic;
using System.Linq;
using Com.Braintreepayments.Api.Interfaces;

namespace Com.Braintreepayments.Api
{
    public class BraintreeFragment : Java.Lang.Object
    {
        private readonly List<IBraintreeListener> listeners = new List<IBraintreeListener>();

        private BraintreeFragment()
        {
        }

        /// <summary>
        /// Throws when there is no authorization (a client token), as the SDK does.
        /// </summary>
        public static BraintreeFragment NewInstance(string authorization)
        {
            if (string.IsNullOrEmpty(authorization))
                throw new Java.Lang.Exception("A client token or tokenization key is required");
            return new BraintreeFragment();
        }

        public void AddListener(IBraintreeListener listener)
        {
            listeners.Add(listener);
        }

        internal void PostNonce(Models.PaymentMethodNonce nonce)
        {
            foreach (var listener in listeners.OfType<IPaymentMethodNonceCreatedListener>().ToList())
                listener.OnPaymentMethodNonceCreated(nonce);
        }

        internal void PostError(Java.Lang.Exception error)
        {
            foreach (var listener in listeners.OfType<IBraintreeErrorListener>().ToList())
                listener.OnError(error);
        }
    }
}
