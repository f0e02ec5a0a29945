/*
 * Lets managed code receive Braintree error callbacks from Java. OnError is handed the Java
 * exception, and the interface shares the IBraintreeListener base with the other listeners.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Interfaces
{
	/// <summary>
	/// Register ties this interface to its Java name and names the Invoker type used to wrap
	/// Java-side implementations.
	/// </summary>
	[Register ("com/braintreepayments/api/interfaces/BraintreeErrorListener", "", "Com.Braintreepayments.Api.Interfaces.IBraintreeErrorListenerInvoker")]
	public interface IBraintreeErrorListener : global::Com.Braintreepayments.Api.Interfaces.IBraintreeListener
	{
		// from: 'com.braintreepayments.api.interfaces.BraintreeErrorListener'
		[Register ("onError", "(Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_Exception_Handler:Com.Braintreepayments.Api.Interfaces.IBraintreeErrorListenerInvoker, Naxam.Braintree.Droid")]
		void OnError (global::Java.Lang.Exception p0);

	}
}
