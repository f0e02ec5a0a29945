/*
 * Holds the bindable state of a box with a heading that opens and closes, switching between two
 * colour schemes and two arrow images. ClickCommand flips IsExpanded. The IsExpanded setter
 * recolours the heading and border through the colour properties and raises notices for itself and
 * ExpandArrow. Assigning ContentText decides whether the box is shown at all, and folds it back up
 * so each new non-blank content starts collapsed. Every setter raises its notice even when the
 * value has not changed.
 */
using System.Windows.Input;

using Xamarin.Forms;

using RepeatsApp.LocalBusinessLogic;

namespace RepeatsApp.ViewModels.Controls
{
    public class CollapsibleBox : ViewModelBase
    {
        private readonly string headingText;

        private string contentText;
        private bool isVisible;
        private bool isExpanded;
        private Color headingBackgroundColour;
        private Color headingFontColour;
        private Color borderBackgroundColour;

        /// <summary>
        /// These images and colours are static, so all instances share them. The colours are read
        /// from the application resources when the type is first used, so Application.Current must
        /// already hold the P2UBlueDark and BlueWhite keys as Color values by then.
        /// </summary>
        private static readonly ImageSource collapsedArrow = ImageSource.FromFile("Images/DownArrow.svg");
        private static readonly ImageSource expandedArrow = ImageSource.FromFile("Images/UpArrow_white.svg");

        private static readonly Color p2uBlueDark = (Color)Application.Current.Resources["P2UBlueDark"];
        private static readonly Color p2uBlueLight = (Color)Application.Current.Resources["BlueWhite"];

        public CollapsibleBox(string headingText)
        {
            // The fields are set directly, without change notices, to the collapsed scheme, which
            // matches isExpanded's default of false.
            this.headingBackgroundColour = CollapsibleBox.p2uBlueLight;
            this.headingFontColour = CollapsibleBox.p2uBlueDark;
            this.borderBackgroundColour = CollapsibleBox.p2uBlueDark;
            this.headingText = headingText;

            this.ClickCommand = new Command(() =>
            {
                this.IsExpanded = !this.IsExpanded;
            });
        }

        public ICommand ClickCommand { get; }

        public bool IsExpanded
        {
            get => this.isExpanded;
            set
            {
                this.isExpanded = value;
                if (this.isExpanded)
                {
                    // The expanded scheme puts white text and a white border on the dark heading;
                    // the collapsed branch restores the constructor's scheme.
                    this.HeadingBackgroundColour = CollapsibleBox.p2uBlueDark;
                    this.HeadingFontColour = Color.White;
                    this.BorderBackgroundColour = Color.White;
                }
                else
                {
                    this.HeadingBackgroundColour = CollapsibleBox.p2uBlueLight;
                    this.HeadingFontColour = CollapsibleBox.p2uBlueDark;
                    this.BorderBackgroundColour = CollapsibleBox.p2uBlueDark;
                }

                this.OnPropertyChanged(nameof(this.IsExpanded));
                // ExpandArrow is computed from IsExpanded and has no setter, so its notice must be
                // raised here for a bound arrow image to refresh.
                this.OnPropertyChanged(nameof(this.ExpandArrow));
            }
        }

        /// <summary>
        /// A null heading reads as an empty string.
        /// </summary>
        public string HeadingText => headingText ?? string.Empty;

        public string ContentText
        {
            get => this.contentText;
            set
            {
                this.contentText = value;
                this.OnPropertyChanged(nameof(this.ContentText));

                // Example: setting "Details" on a hidden, expanded box makes it visible and
                // collapses it. Setting null, "" or whitespace hides the box and leaves IsExpanded
                // as it was.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    if (!this.IsVisible)
                    {
                        this.IsVisible = true;
                    }

                    if (this.IsExpanded)
                    {
                        this.IsExpanded = false;
                    }
                }
                else if (this.IsVisible)
                {
                    this.IsVisible = false;
                }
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

        public Color HeadingBackgroundColour
        {
            get => this.headingBackgroundColour;
            set
            {
                this.headingBackgroundColour = value;
                this.OnPropertyChanged(nameof(this.HeadingBackgroundColour));
            }
        }

        public Color BorderBackgroundColour
        {
            get => this.borderBackgroundColour;
            set
            {
                this.borderBackgroundColour = value;
                this.OnPropertyChanged(nameof(this.BorderBackgroundColour));
            }
        }

        public Color HeadingFontColour
        {
            get => this.headingFontColour;
            set
            {
                this.headingFontColour = value;
                this.OnPropertyChanged(nameof(this.HeadingFontColour));
            }
        }

        public ImageSource ExpandArrow => this.IsExpanded ? CollapsibleBox.expandedArrow : CollapsibleBox.collapsedArrow;
    }
}
