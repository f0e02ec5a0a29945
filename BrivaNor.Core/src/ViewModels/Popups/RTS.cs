/*
 * Popup with two exits. The "Visit My Account" button and RTSCommand both hide it and raise OnRTS,
 * while CancelCommand hides it and raises OnReturn. The OK button, OnClose and the IsVisible
 * handling come from SimplePopup.
 */
using System.Windows.Input;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using Xamarin.Forms;
using static RepeatsApp.ViewModels.Controls.Button;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Popups
{
    public class RTS : SimplePopup
    {
        public event ClickEvent OnReturn;
        public event ClickEvent OnRTS;

        #region Constructor

        public RTS()
        {
            RTSCommand = new Command(() =>
                {
                    RTSPress();
                });
            CancelCommand = new Command(() =>
                {
                    CloseAction();
                });

            // MagicLinkButton is created by its property initializer before this constructor body
            // runs, so it can already be subscribed here.
            MagicLinkButton.OnClick += RTSPress;
            MagicLinkButton.IsVisible = true;
        }

        #endregion

        #region Controls
        public Button MagicLinkButton { get; } = new("Visit My Account", Button.ButtonTypes.Green);
        #endregion

        #region Tracking

        /// <summary>
        /// Keeps its own reference because the tracking field in SimplePopup is private.
        /// </summary>
        public override void SetTracking(Tracking.Tracking tracking, string uid)
        {
            base.SetTracking(tracking, uid);
            this.tracking = tracking;
        }

        #endregion
        #region Props

        public ICommand CancelCommand { get; }
        public ICommand RTSCommand { get; }

        #endregion
        #region Tracking
        private Tracking.Tracking tracking;
        #endregion

        #region Private Methods

        private void CloseAction()
        {
            IsVisible = false;
            OnReturn?.Invoke();
        }

        /// <summary>
        /// IsVisible is set to false before OnRTS fires; with no subscribers, the popup simply
        /// closes.
        /// </summary>
        private void RTSPress()
        {
            IsVisible = false;
            OnRTS?.Invoke();
        }

        #endregion
    }
}
