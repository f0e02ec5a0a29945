/*
 * Backs one dashboard tile that navigates to a chosen page. The constructor stores the target page
 * and loading flag, SetTracking supplies the tracking object and id, and UpdateNextPage can
 * retarget the tile later. A click logs a clicked event carrying the tile's Uid, then pushes the
 * stored page synchronously with the stored loading flag.
 */
using System.Windows.Input;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.ListItems
{
    public class DashButtonListItem : PropertyChangeHandler
    {
        private NextPage nextPage;

        private string dashButtonTitle;
        private string dashButtonSubtext;
        private ImageSource dashButtonImage;
        private bool hideLoading;
        private string uid;
        private Tracking.Tracking tracking;

        /// <summary>
        /// hideLoading defaults to true and is passed straight through to the navigation push on
        /// click.
        /// </summary>
        public DashButtonListItem(NextPage nextPage, bool hideLoading = true)
        {
            this.nextPage = nextPage;
            this.hideLoading = hideLoading;

            ButtonClickCommand = new Command(() => { OnClickAction(); });
        }

        public ICommand ButtonClickCommand { get; }

        public string Uid
        {
            // Always prefixed, so an id of Orders reads as btnOrders; before SetTracking the null
            // id gives just btn.
            get { return "btn" + uid; }
            set
            {
                uid = value;
                OnPropertyChanged(nameof(Uid));
            }
        }

        public string DashButtonTitle
        {
            get
            {
                return dashButtonTitle;
            }

            set
            {
                dashButtonTitle = value;
                OnPropertyChanged(nameof(DashButtonTitle));
            }
        }

        public string DashButtonSubtext
        {
            get
            {
                return dashButtonSubtext;
            }

            set
            {
                dashButtonSubtext = value;
                OnPropertyChanged(nameof(DashButtonSubtext));
            }
        }

        public ImageSource DashButtonImage
        {
            get
            {
                return dashButtonImage;
            }

            set
            {
                dashButtonImage = value;
                OnPropertyChanged(nameof(DashButtonImage));
            }
        }

        /// <summary>
        /// Must run before the first click, because tracking is only assigned here and
        /// OnClickAction uses it without a check.
        /// </summary>
        public void SetTracking(Tracking.Tracking tracking, string uid)
        {
            this.tracking = tracking;
            Uid = uid;
        }

        /// <summary>
        /// Only later clicks use the new target; no property change is raised.
        /// </summary>
        public void UpdateNextPage(NextPage nextPage, bool hideLoading)
        {
            this.nextPage = nextPage;
            this.hideLoading = hideLoading;
        }

        private void OnClickAction()
        {
            // Log the click event
            tracking.TrackEvent(new EventData("clicked", null, new EventParameter("id", Uid, "nhs")));

            MyNav.PushSync(nextPage, false, false, false, hideLoading);
        }
    }
}
