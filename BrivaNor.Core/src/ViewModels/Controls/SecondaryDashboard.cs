/*
 * A dashboard tile that carries text, an icon and a destination page, and that logs a click event
 * and then navigates when tapped. SetTracking must run before the command fires, because
 * OnClickAction calls the tracking object stored there.
 */
using System.Windows.Input;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Controls
{
    public class SecondaryDashboard : ContentPage
    {
        public SecondaryDashboard(NextPage nextPage, bool hideLoading = true)
        {
            this.nextPage = nextPage;
            this.hideLoading = hideLoading;

            DashboardClickCommand = new Command(() =>
            {
                OnClickAction();
            });

        }

        private readonly bool hideLoading;

        private Tracking.Tracking tracking;
        private string uid;
        private NextPage nextPage;

        private string text;
        private ImageSource tileIcon;

        public string Uid
        {
            // The getter adds a "btn" prefix, so a value set as "repeat" reads back as
            // "btnrepeat". This prefixed value is the id the click event reports.
            get => "btn" + uid;
            set
            {
                uid = value;
                OnPropertyChanged(nameof(Uid));
            }
        }
        public string Text
        {
            get => text;
            set
            {
                text = value;
                OnPropertyChanged(nameof(Text));
            }
        }

        public ImageSource TileIcon
        {
            get => tileIcon;
            set
            {
                tileIcon = value;
                OnPropertyChanged(nameof(TileIcon));
            }
        }

        public ICommand DashboardClickCommand { get; }

        public void SetTracking(Tracking.Tracking tracking, string uid)
        {
            this.tracking = tracking;
            Uid = uid;
        }

        public void UpdateNextPage(NextPage nextPage)
        {
            // Later taps go to this page; the command reads nextPage at tap time.
            this.nextPage = nextPage;
        }

        private void OnClickAction()
        {
            tracking.TrackEvent(new EventData("clicked", null, new EventParameter("id", Uid, "nhs")));
            // The hideLoading value, fixed at construction, is passed through to the navigation
            // call.
            MyNav.PushSync(nextPage, false, false, false, hideLoading);
        }
    }
}
