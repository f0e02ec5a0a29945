/*
 * Declares the contract for starting a Braintree drop-in payment and its 3-D Secure verification
 * step.
 */
namespace RepeatsApp.Models.Controls
{
    public interface IBraintreeDropin 
    {
        void CreateDropin(string token, NextPage nextPage, ThreeDSecure payload, bool is3DS, bool allowAlternatePayment = false);
        void SecureVerify(string token, string nonce, ThreeDSecure payload, bool allowAlternatePayment = false);
    }
}
