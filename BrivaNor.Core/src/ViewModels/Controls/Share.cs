/*
 * Share control whose command logs a share-start tracking event and then raises OnShare, leaving
 * the share itself to subscribers; it passes "drp" to its base.
 */
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using System.Windows.Input;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Controls
{
    public class Share : CustomControlBase
    {
        public Share() : base("drp")
        {
            ShareButton = new Command(() =>
            {
                ShareButton_OnClick();
            });
        }

        public delegate void ClickEvent();
        public event ClickEvent OnShare;

        public ICommand ShareButton { get; }

        private void ShareButton_OnClick()
        {
            TrackEvent(new EventData("share", "start"));
            // The event is tracked even when no handler is attached.
            OnShare?.Invoke();
        }
    }
}
