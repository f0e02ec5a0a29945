/*
 * Prepares the add-card screen by requesting a payment token from the service and then opening the
 * Braintree drop-in through the dependency service, but only if the user has at least one address.
 * The constructor picks the tracking path from the page that follows, along with the 3-D Secure
 * and alternate-payment flags, and starts the token request straight away. The completion handler
 * moves to the main thread, stores the token and shows the drop-in. Tapping Add Card reuses the
 * stored token while it is still valid; otherwise it requests a new one, which ends in the same
 * drop-in call.
 */
using System;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Order;
using RepeatsAppService;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels
{
    public class AddPaymentMethod : DisposableViewModel
    {
        /// <summary>
        /// The client is shared, so each request attaches its completion handler just before the
        /// call and detaches it when the reply arrives.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        private readonly Tracking.Tracking tracking;
        private readonly NextPage nextPage;
        public Controls.NavBar MyNav { get; } = new Controls.NavBar();
        public Controls.Button AddCardButton { get; } = new Controls.Button("Add Card", Controls.Button.ButtonTypes.Green);

        public AddPaymentMethod(NextPage nextPage)
        {
            tracking = new Tracking.Tracking(ToString());
            // This only starts the request. nextPage, Force3DS and ShowAlternatePayment are read
            // later, in the completion handler that is queued onto the main thread.
            CreateTokenServiceCall();
            this.nextPage = nextPage;

            // Checkout pages allow alternate payment methods and leave 3-D Secure off. Account and
            // registration flows force 3-D Secure instead. Any page type that is neither checkout
            // nor PaymentDetails is tracked as registration.
            if (nextPage.PageType.Equals(typeof(ConfirmOrder)) || nextPage.PageType.Equals(typeof(SelectPayment)))
            {
                tracking.ViewName = "/checkout/add-card";
                ShowAlternatePayment = true;
            }
            else if (nextPage.PageType.Equals(typeof(UI.Views.Menu.PaymentDetails)))
            {
                tracking.ViewName = "/account/add-card";
                Force3DS = true;
            }
            else
            {
                tracking.ViewName = "/register/add-card";
                Force3DS = true;
            }

            MyNav.HasMenu = false;
            MyNav.NavTracking = tracking;
            AddCardButton.OnClick += AddCard_OnClick;
            // Registers the IBraintreeDropin implementation so DependencyService.Get can resolve
            // it in the completion and click handlers.
            DependencyService.Register<IBraintreeDropin>();
            tracking.TrackView();
        }

        public bool Force3DS { get; set; } = false;
        public bool ShowAlternatePayment { get; set; } = false;

        /// <summary>
        /// Only the button handler is detached here; a token request still in flight detaches its
        /// own handler when it completes.
        /// </summary>
        public override void Dispose()
        {
            AddCardButton.OnClick -= AddCard_OnClick;
        }

        private void CreateTokenServiceCall()
        {
            // When PerformAction declines, no loading dialog is shown and no request is sent.
            if (!PerformAction(nameof(CreateTokenServiceCall)))
                return;
            UserDialogs.Instance.ShowLoading();
            try
            {
                // Subscribing before the async call means the completion cannot be raised before a
                // handler is attached.
                serviceClient.CreateTokenCompleted += ServiceClient_CreateTokenCompleted;
                serviceClient.CreateTokenAsync(SharedData.Instance.GetSecurity());
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, nameof(CreateTokenServiceCall));
            }
        }

        private void ServiceClient_CreateTokenCompleted(object sender, CreateTokenCompletedEventArgs e)
        {
            // Detaching first keeps this to one run per request on the shared client.
            serviceClient.CreateTokenCompleted -= ServiceClient_CreateTokenCompleted;

            //Because were A) using UI components and B) push through messaging center to trigger the toast display in a project, we need to invoke it on the main thread
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessCreateTokenComplete(e);
            });
        }

        private void ProcessCreateTokenComplete(CreateTokenCompletedEventArgs e)
        {
            // Checks run in order: transport error, empty reply, then a failure reported by the
            // service. Each reports through TriggerError and returns before the token is stored.
            if (e.Error != null)
            {
                TriggerError("Login Service Error", e.Error, nameof(CreateTokenServiceCall));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Login Service Error", "No results returned", "-1", nameof(CreateTokenServiceCall));
                return;
            }
            if (!e.Result.Success)
            {
                TriggerError("Login Service Error", e.Result, nameof(CreateTokenServiceCall));
                return;
            }

            // The token in Result.Message is kept so AddCard_OnClick can reuse it while
            // IsTokenValid holds.
            BraintreeHelpers.SetBraintreeToken(e.Result.Message);

            // Without an address the drop-in is skipped and AddressExists shows an alert. Loading
            // is still hidden and the action finished below.
            if (AddressExists())
            {
                // Generate3DSecurePayload is called with null, and the two flags come from the
                // constructor's page-type choice.
                DependencyService.Get<IBraintreeDropin>().CreateDropin(e.Result.Message, nextPage, BraintreeHelpers.Generate3DSecurePayload(null), Force3DS, ShowAlternatePayment);
            }
            UserDialogs.Instance.HideLoading();
            FinishAction(nameof(CreateTokenServiceCall));
        }

        private void AddCard_OnClick()
        {
            // A token that is no longer valid triggers a fresh token request, while a valid one
            // opens the drop-in directly.
            if (!BraintreeHelpers.IsTokenValid())
            {
               // This path opens the drop-in itself, in ProcessCreateTokenComplete, once the new
               // token arrives.
               CreateTokenServiceCall();

            }
            else
            {
                if (AddressExists())
                {
                    // Item1 of the stored token tuple is passed as the token string.
                    DependencyService.Get<IBraintreeDropin>().CreateDropin(SharedData.Instance.BraintreeToken.Item1, nextPage, BraintreeHelpers.Generate3DSecurePayload(null), Force3DS, ShowAlternatePayment);
                }
            }
        }

        private bool AddressExists()
        {
            // Only the count is checked. It also hides loading because it can run while the token
            // request's spinner is still up.
            if (SharedData.Instance.CurrentUser.MyDetails.AddressList.Count == 0)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Alert("Unable to add a card without an active address. Please add an address and retry", "Error");
                });
                return false;
            }
            return true;
        }
    }

}
