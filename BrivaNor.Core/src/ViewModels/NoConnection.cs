/*
 * Backs the offline screen. It records a "/no-connection-screen" view on construction and exposes
 * the version text and a ShowRestart flag.
 */
using RepeatsApp.Globals;
using RepeatsApp.ViewModels;
using RepeatsAppService;
using RepeatsAppService.BusinessLogic;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using RepeatsApp.Models;
using Acr.UserDialogs;
using RepeatsApp.LocalBusinessLogic;

namespace RepeatsApp.ViewModels
{
    public class NoConnection : ViewModelBase
    {
        private readonly Tracking.Tracking tracking;

        public NoConnection()
        {
            tracking = new Tracking.Tracking(ToString());
            tracking.TrackView("/no-connection-screen");

        }

        // ---------------------------------------------------------------------
        public string VersionNumber => SharedData.Enviroment + "  " + SharedData.VersionNumber;

        // ---------------------------------------------------------------------
        private bool showRestart;
        public bool ShowRestart
        {
            get { return showRestart; }
            set
            {
                showRestart = value;
                // The notification is raised on every set, even when the value does not change.
                OnPropertyChanged("ShowRestart");
            }
        }

    }
}
