/*
 * Holds state for a tappable text link. ClickCommand runs ClickCommandAction, which records a
 * "clicked" event when tracking has been set up and then raises OnClick for any subscribers.
 * SetTracking must be called before clicks for any event to be recorded.
 */
using System.Windows.Input;

using Xamarin.Forms;

using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Tracking;

namespace RepeatsApp.ViewModels.Controls
{
    public class LinkLabel : ViewModelBase
    {
        private Tracking.Tracking tracking;
        private string uid;
        private string text;
        private Color linkColour;
        private LayoutOptions underlineOption;
        /// <summary>
        /// The constructor leaves this false, so the link starts hidden until IsVisible is set.
        /// </summary>
        private bool isVisible;
        private int fontSize = 17;

        public delegate void ClickEvent();

        public event ClickEvent OnClick;

        public LinkLabel(string text)
        {
            this.Text = text;

            this.ClickCommand = new Command(() =>
            {
                this.ClickCommandAction();
            });

            // The colour is read from the application resources at construction, so the P2UBlue
            // key must exist as a Color by then.
            this.LinkColour = (Color)Application.Current.Resources["P2UBlue"];
            this.UnderlineOption = LayoutOptions.FillAndExpand;
        }

        public ICommand ClickCommand { get; }

        public string Uid
        {
            // The prefix is always added, so a uid of "Help" reads back as "lnkHelp" and an unset
            // uid reads back as "lnk".
            get => "lnk" + this.uid;
            set
            {
                this.uid = value;
                this.OnPropertyChanged(nameof(this.Uid));
            }
        }

        public string Text
        {
            get => this.text;
            set
            {
                this.text = value;
                this.OnPropertyChanged(nameof(this.Text));
            }
        }

        public Color LinkColour
        {
            get => this.linkColour;
            set
            {
                this.linkColour = value;
                this.OnPropertyChanged(nameof(this.LinkColour));
            }
        }

        public bool IsVisible
        {
            get => this.isVisible;
            set
            {
                this.isVisible = value;
                this.OnPropertyChanged(nameof(this.IsVisible));
            }
        }

        public LayoutOptions UnderlineOption
        {
            get => this.underlineOption;
            set
            {
                this.underlineOption = value;
                this.OnPropertyChanged(nameof(this.UnderlineOption));
            }
        }

        public int FontSize
        {
            get => this.fontSize;
            set
            {
                this.fontSize = value;
                this.OnPropertyChanged(nameof(this.FontSize));
            }
        }

        /// <summary>
        /// Stores the tracker and uid together; passing null for tracking turns recording off
        /// again.
        /// </summary>
        public void SetTracking(Tracking.Tracking tracking, string uid)
        {
            this.tracking = tracking;
            this.Uid = uid;
        }

        public void TrackAction(string actionType)
        {
            if (this.tracking != null && !string.IsNullOrWhiteSpace(this.Uid))
            {
                // The event carries the prefixed Uid as its "id" parameter.
                this.tracking.TrackEvent(new EventData(actionType, null,
                    new EventParameter("id", this.Uid, "nhs")));
            }
        }

        private void ClickCommandAction()
        {
            // Tracking runs before the subscribers, so the event is already recorded if a handler
            // throws. OnClick is skipped when nobody has subscribed.
            TrackAction("clicked");
            this.OnClick?.Invoke();
        }
    }
}
