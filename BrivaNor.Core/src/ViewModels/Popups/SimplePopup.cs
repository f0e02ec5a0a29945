/*
 * Base for simple popups. IsVisible raises a change notice and copies the value into
 * MyNav.IsPopupVisible, and both the OK button and ClickCommand hide the popup and raise OnClose.
 * SetTracking stores a tracking object and an id, which Uid returns with a "pop" prefix.
 */
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.ViewModels.Controls;
using System;
using System.Windows.Input;
using static RepeatsApp.ViewModels.Controls.Button;
using RepeatsApp.Models;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Popups
{
    public class SimplePopup : ViewModelBase, IDisposablePage
    {
        public delegate void ClickEvent();

        public event ClickEvent OnClose;

        private string uid;
        private bool isVisible;
        private Tracking.Tracking tracking;

        public Button OkButton { get; } = new("Ok", ButtonTypes.Green);

        public ICommand ClickCommand { get; }

        /// <summary>
        /// SetTracking(t, "Rate") gives "popRate". An unset uid gives just "pop", since
        /// concatenating null adds nothing.
        /// </summary>
        public string Uid
        {
            get => "pop" + uid;
            set
            {
                uid = value;
                OnPropertyChanged(nameof(Uid));
            }
        }

        /// <summary>
        /// Every set, even to the same value, raises the notice and writes MyNav.IsPopupVisible.
        /// Derived popups that hide themselves through this property therefore also clear that
        /// flag.
        /// </summary>
        public bool IsVisible
        {
            get => isVisible;
            set
            {
                isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
                MyNav.IsPopupVisible = value;
            }

        }

        #region Constructor

        public SimplePopup()
        {
            ClickCommand = new Command(() =>
            {
                ClickCommandAction();
            });

            OkButton.OnClick += ClickCommandAction;
        }

        #endregion

        #region Tracking
        /// <summary>
        /// Virtual so derived popups can keep their own tracking reference; an override calls base
        /// so that Uid is still set.
        /// </summary>
        public virtual void SetTracking(Tracking.Tracking tracking, string uid)
        {
            this.tracking = tracking;
            Uid = uid;
        }
        #endregion

        #region Action Methods

        public void ClickCommandAction()
        {
            IsVisible = false;
            OnClose?.Invoke();
        }

        #endregion

        #region Interface Members

        /// <summary>
        /// Removes the OK handler added in the constructor. Derived classes that subscribe further
        /// handlers need to override this to remove them.
        /// </summary>
        public virtual void Dispose()
        {
            OkButton.OnClick -= ClickCommandAction;
        }

        #endregion
    }
}
