/*
 * Holds header state: the header owns a NavBar and exposes its visibility as HasNavBar, while a
 * non-blank SubTitle switches HasTitle on.
 */
using RepeatsApp.LocalBusinessLogic;

namespace RepeatsApp.ViewModels.Controls
{
    public class MainHeader : ViewModelBase
    {
        private string titleText;
        private string subTitle;
        private bool hasTitle;
        /// <summary>
        /// Each header creates its own bar, and the constructor sets the bar's visibility from
        /// hasNavBar, which defaults to true.
        /// </summary>
        private NavBar myNav = new NavBar();

        public MainHeader(bool hasNavBar = true)
        {
            this.myNav.IsVisible = hasNavBar;
        }

        /// <summary>
        /// Reads and writes the current NavBar's IsVisible. Replacing MyNav changes what this
        /// returns without raising a HasNavBar notice.
        /// </summary>
        public bool HasNavBar
        {
            get => this.myNav.IsVisible;
            set
            {
                this.myNav.IsVisible = value;
                this.OnPropertyChanged(nameof(this.HasNavBar));
            }
        }

        public string TitleText
        {
            get => this.titleText;
            set
            {
                this.titleText = value;
                this.OnPropertyChanged(nameof(this.TitleText));
            }
        }

        public string SubTitle
        {
            get => this.subTitle;
            set
            {
                this.subTitle = value;
                // HasTitle is updated and notified before SubTitle's own notice; null or
                // whitespace sets it to false.
                this.HasTitle = !string.IsNullOrWhiteSpace(this.subTitle);
                this.OnPropertyChanged(nameof(this.SubTitle));
            }
        }

        public NavBar MyNav
        {
            get => this.myNav;
            set
            {
                this.myNav = value;
                OnPropertyChanged(nameof(this.MyNav));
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
    }
}
