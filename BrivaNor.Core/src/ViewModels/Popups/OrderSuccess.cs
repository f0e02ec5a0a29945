/*
 * Backs the order-success popup. Sharing hides it, the Return link hides it and raises OnReturn,
 * and the OrderTracker command resets navigation to the order-history page. SetTracking passes
 * tracking on to the share control and the link, and Dispose detaches their handlers.
 */
using RepeatsApp.Models;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using System.Windows.Input;
using Xamarin.Forms;
using RepeatsApp.Tracking;

namespace RepeatsApp.ViewModels.Popups
{
    public class OrderSuccess : SimplePopup
    {
        public OrderSuccess()
        {
            Share.OnShare += Share_OnShare;
            Share.IsVisible = true;
            Return.OnClick += CloseAction;
            // Copies the share control's visibility, which was set true just above, so both start
            // visible.
            Return.IsVisible = Share.IsVisible;
            OrderTracker = new Command(() => { OrderTrackerPress(); });
        }

        /// <summary>
        /// Declared with new, so it hides the base member of the same name; CloseAction raises this
        /// one.
        /// </summary>
        public new event ClickEvent OnReturn;

        public Controls.Share Share { get; } = new Controls.Share();
        public LinkLabel Return { get; } = new LinkLabel("Return to dashboard");

        public ICommand OrderTracker { get; }

        public override void Dispose()
        {
            base.Dispose();

            Share.OnShare -= Share_OnShare;
            Return.OnClick -= CloseAction;
        }

        public override void SetTracking(Tracking.Tracking tracking, string uid)
        {
            base.SetTracking(tracking, uid);

            Share.SetTracking(tracking, nameof(Share));
            Return.SetTracking(tracking, nameof(Return));
        }

        #region Private Methods

        private void CloseAction()
        {
            IsVisible = false;
            OnReturn?.Invoke();
        }

        private void Share_OnShare()
        {
            IsVisible = false;
        }

        private void OrderTrackerPress()
        {
            // Popping to the root first leaves order history one level above the root page.
            MyNav.PopToRootSync();
            MyNav.PushSync(new NextPage(typeof(OrderHistory)));
        }

        #endregion
    }

}
