/*
 * Listener called with each PaymentMethodNonce once one is created. As an IBraintreeListener, it
 * shares a base interface with the error and configuration listeners.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Interfaces
{
	/// <summary>
	/// The connector string names the Invoker type and the handler that relay the Java
	/// onPaymentMethodNonceCreated call to OnPaymentMethodNonceCreated.
	/// </summary>
	[Register ("com/braintreepayments/api/interfaces/PaymentMethodNonceCreatedListener", "", "Com.Braintreepayments.Api.Interfaces.IPaymentMethodNonceCreatedListenerInvoker")]
	public interface IPaymentMethodNonceCreatedListener : global::Com.Braintreepayments.Api.Interfaces.IBraintreeListener
	{
		// from: 'com.braintreepayments.api.interfaces.PaymentMethodNonceCreatedListener'
		[Register ("onPaymentMethodNonceCreated", "(Lcom/braintreepayments/api/models/PaymentMethodNonce;)V", "GetOnPaymentMethodNonceCreated_Lcom_braintreepayments_api_models_PaymentMethodNonce_Handler:Com.Braintreepayments.Api.Interfaces.IPaymentMethodNonceCreatedListenerInvoker, Naxam.Braintree.Droid")]
		void OnPaymentMethodNonceCreated (global::Com.Braintreepayments.Api.Models.PaymentMethodNonce p0);

	}
}
