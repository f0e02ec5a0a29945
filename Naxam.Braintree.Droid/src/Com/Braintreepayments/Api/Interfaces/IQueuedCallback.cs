/*
 * Two-method Java callback: ShouldRun returns a boolean, and Run takes no arguments and returns
 * nothing.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Interfaces
{
	/// <summary>
	/// Unlike the listener interfaces, this one extends IJavaObject and IJavaPeerable directly
	/// rather than IBraintreeListener.
	/// </summary>
	[Register ("com/braintreepayments/api/interfaces/QueuedCallback", "", "Com.Braintreepayments.Api.Interfaces.IQueuedCallbackInvoker")]
	public interface IQueuedCallback : IJavaObject, IJavaPeerable
	{
		// from: 'com.braintreepayments.api.interfaces.QueuedCallback'
		[Register ("run", "()V", "GetRunHandler:Com.Braintreepayments.Api.Interfaces.IQueuedCallbackInvoker, Naxam.Braintree.Droid")]
		void Run ();

		// from: 'com.braintreepayments.api.interfaces.QueuedCallback'
		[Register ("shouldRun", "()Z", "GetShouldRunHandler:Com.Braintreepayments.Api.Interfaces.IQueuedCallbackInvoker, Naxam.Braintree.Droid")]
		bool ShouldRun ();

	}
}
