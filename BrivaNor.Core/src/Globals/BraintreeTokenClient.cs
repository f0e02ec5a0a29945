/*
 * Requests a Braintree client token from the shared service client and reports the result through
 * two parameterless events. CreateToken subscribes a completion handler and starts the async call
 * with the current security credentials. On completion the handler removes itself, hides the
 * loading dialog on the main thread, stores the returned message as the token on success and
 * raises OnSuccess; otherwise it raises OnError.
 */
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsAppService;
using System;
using Xamarin.Forms;

namespace RepeatsApp.Globals
{
    public class BraintreeTokenClient
    {
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        public event TokenCreation OnSuccess;
        public event TokenCreation OnError;

        public delegate void TokenCreation();

        public void CreateToken()
        {
            try
            {
                serviceClient.CreateTokenCompleted += ServiceClient_CreateTokenCompleted;
                serviceClient.CreateTokenAsync(SharedData.Instance.GetSecurity());
            }
            catch (Exception)
            {
                OnError?.Invoke();
            }
        }

        private void ServiceClient_CreateTokenCompleted(object sender, RepeatsAppService.CreateTokenCompletedEventArgs e)
        {
            serviceClient.CreateTokenCompleted -= ServiceClient_CreateTokenCompleted;

            ProcessCreateTokenComplete(e);
        }

        private void ProcessCreateTokenComplete(RepeatsAppService.CreateTokenCompletedEventArgs e)
        {
            Device.BeginInvokeOnMainThread(() => { UserDialogs.Instance.HideLoading(); });

            // A transport error, a missing result or an unsuccessful result all count as failure,
            // and the token is left unchanged.
            if (e.Error != null || e.Result == null || !e.Result.Success)
            {
                OnError?.Invoke();
                return;
            }

            BraintreeHelpers.SetBraintreeToken(e.Result.Message);

            OnSuccess?.Invoke();
        }
    }
}
