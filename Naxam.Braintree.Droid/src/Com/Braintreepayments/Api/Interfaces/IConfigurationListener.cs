/*
 * Listener that hands managed code the Braintree Configuration object once it has been fetched. It
 * extends IBraintreeListener, so it belongs to the same family as the error and nonce listeners.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Braintreepayments.Api.Interfaces
{
	/// <summary>
	/// The JNI signature takes one Configuration argument and returns void, matching the
	/// OnConfigurationFetched declaration below.
	/// </summary>
	[Register ("com/braintreepayments/api/interfaces/ConfigurationListener", "", "Com.Braintreepayments.Api.Interfaces.IConfigurationListenerInvoker")]
	public interface IConfigurationListener : global::Com.Braintreepayments.Api.Interfaces.IBraintreeListener
	{
		// from: 'com.braintreepayments.api.interfaces.ConfigurationListener'
		[Register ("onConfigurationFetched", "(Lcom/braintreepayments/api/models/Configuration;)V", "GetOnConfigurationFetched_Lcom_braintreepayments_api_models_Configuration_Handler:Com.Braintreepayments.Api.Interfaces.IConfigurationListenerInvoker, Naxam.Braintree.Droid")]
		void OnConfigurationFetched (global::Com.Braintreepayments.Api.Models.Configuration p0);

	}
}
