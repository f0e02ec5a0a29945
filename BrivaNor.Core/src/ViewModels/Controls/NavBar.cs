/*
 * Holds navigation bar state with back and menu commands. BackCommand records a tracking event
 * when NavTracking is set and then pops through MyNav. MenuCommand opens or closes the flyout when
 * the main page is a FlyoutPage. HasBack combines its stored flag with the live navigation stack.
 */
using System.Windows.Input;

using Xamarin.Forms;

using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Tracking;

namespace RepeatsApp.ViewModels.Controls
{
    public class NavBar : ViewModelBase
    {
        private bool hasLogo;
        private string pageHeader;
        /// <summary>
        /// Visibility starts false, while the back, menu and title flags start true.
        /// </summary>
        private bool isVisible;
        private bool hasBack = true;
        private bool hasMenu = true;
        private bool hasTitle = true;

        public NavBar()
        {
            this.BackCommand = new Command(() =>
            {
                this.BackAction();
            });

            this.MenuCommand = new Command(() =>
            {
                this.MenuAction();
            });
        }

        public ICommand BackCommand { get;  }
        public ICommand MenuCommand { get; }

        public bool HasBack
        {
            get
            {
                // The null-conditional chain yields a null count when MyNav.Instance, its
                // Navigation or its stack is null, and null >= 1 is false, so the back button is
                // hidden. With one or more pages on the stack, the result follows hasBack. Stack
                // changes raise no HasBack notice, so bound views only see them on a later read.
                return MyNav.Instance?.Navigation?.NavigationStack?.Count >= 1 && this.hasBack;
            }
            set
            {
                this.hasBack = value;
                this.OnPropertyChanged(nameof(this.HasBack));
            }
        }

        public bool HasMenu
        {
            get => this.hasMenu;
            set
            {
                this.hasMenu = value;
                this.OnPropertyChanged(nameof(this.HasMenu));
            }
        }

        public bool HasLogo
        {
            get => this.hasLogo;
            set
            {
                this.hasLogo = value;
                this.OnPropertyChanged(nameof(this.HasLogo));
            }
        }

        public bool HasTitle
        {
            get => this.hasTitle;
            set
            {
                this.hasTitle = value;
                this.OnPropertyChanged(nameof(this.HasTitle));
            }
        }

        public string PageHeader
        {
            get => this.pageHeader;
            set
            {
                this.pageHeader = value;
                this.OnPropertyChanged(nameof(this.PageHeader));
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

        public Tracking.Tracking NavTracking { get; set; } = null;

        private void BackAction()
        {
            if (this.NavTracking != null)
            {
                this.NavTracking.TrackEvent(new EventData("clicked", "NavigateBack",
                    new EventParameter("id", "btnBack", "nhs")));
            }

            // PopSync is called whether or not tracking ran.
            MyNav.PopSync(false);
        }

        private void MenuAction()
        {
            // When the main page is not a FlyoutPage, nothing is toggled or tracked.
            if (Application.Current.MainPage is FlyoutPage myMainPage)
            {
                // Flips the flyout, so an open menu closes and a closed one opens.
                myMainPage.IsPresented = !myMainPage.IsPresented;

                if (this.NavTracking != null)
                {
                    this.NavTracking.TrackEvent(new EventData("clicked", "OpenMenu",
                        new EventParameter("id", "btnMenu", "nhs")));
                }
            }
        }
    }
}
