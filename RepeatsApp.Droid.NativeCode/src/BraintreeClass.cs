/*
 * Bridges Braintree's Android callbacks into the shared order flow. Each nonce listener casts the
 * nonce to a card nonce and continues only when 3D Secure shifted liability, passing the nonce to
 * the SelectPayment page; otherwise it shows the shared 3DS error. The error listener shows that
 * same message for every reported error. The lookup listener resumes verification on the fragment
 * given to its constructor.
 */
using System;

namespace RepeatsApp.Droid.NativeCode
{
    internal class BraintreeErrorListener : Java.Lang.Object,Com.Braintreepayments.Api.Interfaces.IBraintreeErrorListener
    {
	    public void OnError(Java.Lang.Exception braintreeError)
	    {
            Globals.SharedFunctions.Instance.Display3DSError();
	    }
    }

    internal class GooglePaymentNonceCreatedListener : Java.Lang.Object,
        Com.Braintreepayments.Api.Interfaces.IPaymentMethodNonceCreatedListener
    {
        public void OnPaymentMethodNonceCreated(Com.Braintreepayments.Api.Models.PaymentMethodNonce nonceData)
        {
            try
            {
                var card = (Com.Braintreepayments.Api.Models.CardNonce)nonceData;
                // A liability-shifted 3D Secure result is required before the payment proceeds;
                // any other outcome shows the 3DS error.
                if (card.ThreeDSecureInfo.IsLiabilityShifted)
                {
                    // Only the last four digits are known here, so the masked number pads them
                    // with twelve asterisks and the expiry is fixed as "Unknown".
                    Models.CardInfo cardInfo = new Models.CardInfo
                    {
                        MaskedNumber = $"************{card.LastFour}",
                        CardType = $"{card.CardType} (Google Pay)",
                        Nonce = nonceData.Nonce,
                        ExpirationDate = "Unknown"
                    };

                    // Takes the page one below the top of the stack; with four pages on the stack
                    // this is index 2. The payment proceeds only if that page is a SelectPayment.
                    int selectPaymentLocation = MyNav.Instance.Navigation.NavigationStack.Count - 2;

                    if (MyNav.Instance.Navigation.NavigationStack[selectPaymentLocation] is UI.Views.Order.SelectPayment selectPayment)
                    {
                        selectPayment.ProceedWithPayment(nonceData.Nonce, cardInfo);
                    }
                }
                else
                {
                    Globals.SharedFunctions.Instance.Display3DSError();
                }
            }
            catch (Java.Lang.Exception ex)
            {
                // Only Java exceptions reach this handler, and the user sees a retry alert.
                Acr.UserDialogs.UserDialogs.Instance.Alert("Payment page could not be acquired. Please try again",
                    "Payment Error");
            }
        }
    }

    internal class PaymentNonceCreatedListener : Java.Lang.Object,
        Com.Braintreepayments.Api.Interfaces.IPaymentMethodNonceCreatedListener
    {
        public void OnPaymentMethodNonceCreated(Com.Braintreepayments.Api.Models.PaymentMethodNonce nonceData)
        {
            try
            {
                // Unlike the Google Pay path, the current page itself is cast to SelectPayment,
                // and a null nonce is passed on as an empty string.
                if (((Com.Braintreepayments.Api.Models.CardNonce)nonceData).ThreeDSecureInfo.IsLiabilityShifted)
                {
                    ((UI.Views.Order.SelectPayment) (MyNav.Instance.CurrentPage)).ProceedWithPayment(nonceData.Nonce ?? "", "");
                }
                else
                {
                    Globals.SharedFunctions.Instance.Display3DSError();
                }
            }
            catch (Exception ex)
            {
                Acr.UserDialogs.UserDialogs.Instance.Alert("Payment page could not be acquired. Please try again",
                    "Payment Error");
            }
        }
    }

    internal class ThreeDSecureLookupListener : Java.Lang.Object, Com.Braintreepayments.Api.Interfaces.IThreeDSecureLookupListener
    {
        private readonly Com.Braintreepayments.Api.BraintreeFragment fragmentReference;

        public ThreeDSecureLookupListener(Com.Braintreepayments.Api.BraintreeFragment reference)
        {
            fragmentReference = reference;
        }

        public void OnLookupComplete(Com.Braintreepayments.Api.Models.ThreeDSecureRequest request,
            Com.Braintreepayments.Api.Models.ThreeDSecureLookup lookup)
        {
            // Hands the stored fragment back so Braintree can finish the verification that the
            // lookup started.
            Com.Braintreepayments.Api.ThreeDSecure.ContinuePerformVerification(fragmentReference, request, lookup);
        }
    }
}
