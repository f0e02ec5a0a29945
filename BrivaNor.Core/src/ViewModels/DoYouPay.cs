/*
 * Asks whether the user pays for prescriptions and routes on from the answer. The page passed to
 * the constructor decides the back button, the analytics path and where each button leads. From
 * checkout targets (ConfirmOrder or SelectPayment) this page is popped before moving on; elsewhere
 * the next page is pushed on top. Choosing to pay also clears an existing exemption through an
 * asynchronous service call, whose completion is handled on the main thread without holding up
 * navigation.
 */
using System.Windows;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Order;
using RepeatsApp.UI.Views.Registration;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService;
using RepeatsAppService.Models;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels
{
    public class DoYouPay : DisposableViewModel
    {
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button ExemptButton { get; } = new Button("I am exempt from payment", Button.ButtonTypes.Green);
        public Button PayButton { get; } = new Button("I pay for my prescriptions", Button.ButtonTypes.Grey);

        public override void Dispose()
        {
            ExemptButton.OnClick -= ExemptButton_OnClick;
            PayButton.OnClick -= PayButton_OnClick;
        }

        private readonly Tracking.Tracking tracking;
        private readonly NextPage nextPage;
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        
        public DoYouPay(NextPage nextPage)
        {
            tracking = new Tracking.Tracking(ToString());
            // Checkout targets allow going back; other targets hide the back button.
            if(nextPage.PageType == typeof(ConfirmOrder) || nextPage.PageType == typeof(SelectPayment)){
                ScreenHeader.MyNav.HasBack = true;
                tracking.ViewName = "/checkout/exempt-or-pay";
            } else {
                ScreenHeader.MyNav.HasBack = false;
                tracking.ViewName = "/account/exempt-or-pay";
            }
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.MyNav.PageHeader = "Do you pay for NHS prescriptions?";
            ScreenHeader.TitleText = "Do you pay for NHS prescriptions?";
            ScreenHeader.MyNav.NavTracking = tracking;
            ExemptButton.OnClick += ExemptButton_OnClick;
            ExemptButton.SetTracking(tracking, "ExemptButton");
            PayButton.OnClick += PayButton_OnClick;
            PayButton.SetTracking(tracking, "PayButton");
            this.nextPage = nextPage;
            
            tracking.TrackView(null);
        }

        private void ExemptButton_OnClick()
        {
            // From checkout this screen is removed first. AddExemption is then pushed and given
            // nextPage, so the flow can continue to that page afterwards.
            if((nextPage.PageType == typeof(ConfirmOrder) || nextPage.PageType == typeof(SelectPayment))){
                MyNav.PopSync(false);
            }
            MyNav.PushSync(new NextPage(typeof(UI.Views.AddExemption), nextPage), false, false, false, true);
        }

        private void ServiceClient_UpdateIsExemptCompleted(object sender, UpdateIsExemptCompletedEventArgs e)
        {
            // Unsubscribes on completion so each request's handler runs once and is not left
            // attached for a later request. The result is then processed on the main thread.
            serviceClient.UpdateIsExemptCompleted -= ServiceClient_UpdateIsExemptCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessUpdateIsExemptCompleted(e));
        }

        private void PayButton_OnClick()
        {
            // Only a user currently marked exempt triggers the service call. The navigation below
            // proceeds at once without waiting for the call to finish.
            if(SharedData.Instance.CurrentUser.MyDetails.IsExempt){
                serviceClient.UpdateIsExemptCompleted += ServiceClient_UpdateIsExemptCompleted;
                serviceClient.UpdateIsExemptAsync(SharedData.Instance.CurrentUser.MyDetails.PatientId, false);
            }
            // For example, a SelectPayment target pops this page and pushes that target, and a
            // ConfirmOrder target pops it and opens payment selection. Any other target pushes
            // AddPaymentMethod, given nextPage.
            if(nextPage.PageType == typeof(SelectPayment)){
                MyNav.PopSync(false);
                MyNav.PushSync(nextPage, false, false, false, true);
            } else if(nextPage.PageType == typeof(ConfirmOrder)){
                MyNav.PopSync(false);
                MyNav.PushSync(new NextPage(typeof(SelectPayment)), false, false, false, false);
            } else {
                MyNav.PushSync(new NextPage(typeof(UI.Views.AddPaymentMethod), nextPage), false, false, false, false);
            }
        }

        private void ProcessUpdateIsExemptCompleted(UpdateIsExemptCompletedEventArgs e)
        {
            // Errors, a missing result and an unsuccessful result are each reported through
            // TriggerError; only a successful result refreshes the repeats list from the response.
            if (e.Error != null)
            {
                TriggerError("Get Repeat List Error", e.Error, "ProcessUpdateIsExemptCompleted");
            }
            else if (e.Result == null)
            {
                TriggerError("Get Repeat List", "No results returned", "-1", "ProcessUpdateIsExemptCompleted");
            }
            else if (!e.Result.Success)
            {
                TriggerError("Get Repeat List", e.Result, "ProcessUpdateIsExemptCompleted");
            }
            else
            {
                SharedFunctions.Instance.RefreshRepeatsListForExemptions(e);
            }
        }
    }
}
