/*
 * Generic Java listener whose type argument is erased on the managed side, so OnResponse receives
 * each result as a plain Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Interfaces
{
	/// <summary>
	/// JavaTypeParameters records the Java type parameter T. Implementers must cast the received
	/// Java.Lang.Object to the type they expect.
	/// </summary>
	[Register ("com/braintreepayments/api/interfaces/BraintreeResponseListener", "", "Com.Braintreepayments.Api.Interfaces.IBraintreeResponseListenerInvoker")]
	[JavaTypeParameters (new string [] {"T"})]
	public interface IBraintreeResponseListener : IJavaObject, IJavaPeerable
	{
		// from: 'com.braintreepayments.api.interfaces.BraintreeResponseListener'
		[Register ("onResponse", "(Ljava/lang/Object;)V", "GetOnResponse_Ljava_lang_Object_Handler:Com.Braintreepayments.Api.Interfaces.IBraintreeResponseListenerInvoker, Naxam.Braintree.Droid")]
		void OnResponse (global::Java.Lang.Object p0);

	}
}
