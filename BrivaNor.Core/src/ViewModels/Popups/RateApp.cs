/*
 * Popup asking the user to rate the app. RateCommand and CancelCommand each hide it and record a
 * "clicked" event with the id RatePopupRate or RatePopupClose. They then raise OnRate or OnReturn.
 */
using System.Windows.Input;
using RepeatsApp.Tracking;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Popups
{
    public class RateApp : SimplePopup
    {
        public event ClickEvent OnReturn;
        public event ClickEvent OnRate;

        /// <summary>
        /// Set only by SetTracking. That call must happen before either command runs, because both
        /// handlers call TrackEvent on this field.
        /// </summary>
        private Tracking.Tracking tracking;

        #region Constructor

        public RateApp()
        {
            RateCommand = new Command(() =>
                {
                    RatePress();
                });
            CancelCommand = new Command(() =>
                {
                    CloseAction();
                });
        }

        #endregion

        #region Props

        public ICommand CancelCommand { get; }
        public ICommand RateCommand { get; }

        #endregion

        #region Tracking

        /// <summary>
        /// Stores its own copy because the tracking field in the base class is private.
        /// </summary>
        public override void SetTracking(Tracking.Tracking tracking, string uid)
        {
            base.SetTracking(tracking, uid);
            this.tracking = tracking;
        }

        #endregion

        #region Private Methods

        private void CloseAction()
        {
            IsVisible = false;
            tracking.TrackEvent(
                new EventData("clicked", null,
                    new EventParameter("id", "RatePopupClose", "nhs")
                )
            );

            OnReturn?.Invoke();
        }

        /// <summary>
        /// Hiding, tracking and raising the event happen in that order, so subscribers run after
        /// the popup is hidden and the click is recorded.
        /// </summary>
        private void RatePress()
        {
            IsVisible = false;
            tracking.TrackEvent(
                new EventData("clicked", null,
                    new EventParameter("id", "RatePopupRate", "nhs")
                )
            );

            OnRate?.Invoke();
        }

        #endregion
    }
}
