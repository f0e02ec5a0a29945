/*
 * Backs the screen shown when the service cannot be reached. It tracks the view, shows the
 * environment and version, and offers a Retry button that runs the shared connectivity handling
 * with true, as if the connection had just come back.
 */
using Xamarin.Forms;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels
{
    public class CantReachService : DisposableViewModel
    {
        private readonly Tracking.Tracking tracking;
        public Button RetryButton { get; } = new Button("Retry", Button.ButtonTypes.BlueOnBlue);
        

        public CantReachService()
        {
            tracking = new Tracking.Tracking(ToString());
            ShowRestart = false;
            RetryButton.OnClick += RetryButton_OnClick;
            RetryButton.SetTracking(tracking, nameof(RetryButton));
            tracking.TrackView("/cant-reach-service-screen");
        }

        public string VersionNumber
        {
            // Read on every get from the shared values, with two spaces between environment and
            // version.
            get { return Globals.SharedData.Enviroment + "  " + Globals.SharedData.VersionNumber; }
        }


        private bool showRestart;
        public bool ShowRestart
        {
            get
            {
                return showRestart;
            }

            set
            {
                showRestart = value;
                OnPropertyChanged(nameof(ShowRestart));
                // Retry is hidden while the restart prompt is shown and visible otherwise. The
                // constructor sets false, so Retry starts visible.
                RetryButton.IsVisible = !value;
            }
        }

        public override void Dispose()
        {
            RetryButton.OnClick -= RetryButton_OnClick;
        }


        private void RetryButton_OnClick()
        {
            // true is passed as the connectivity state.
            Globals.SharedFunctions.Instance.ProcessConnectvityChanged(true);
        }
    }
}
