/*
 * Header model holding a title, a background colour, an optional icon and an optional link label,
 * whose taps are re-raised through this object's OnClick event. Link and icon visibility follow
 * their content: empty or whitespace link text hides the link, and a null Icon clears IconVisible.
 */
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Controls
{
    public class SectionHead : RepeatsApp.LocalBusinessLogic.ViewModelBase
    {
        public SectionHead(string headerText, string linkText = "")
        {
            // HeaderLink must exist before LinkVisible is set below, because the LinkVisible
            // setter writes HeaderLink.IsVisible.
            HeaderLink = new LinkLabel(linkText) { UnderlineOption = LayoutOptions.Center };

            LinkVisible = !string.IsNullOrWhiteSpace(linkText);
            Text = headerText;

            // Subscribed once for the object's lifetime, so handlers on OnClick receive every tap
            // on the link.
            HeaderLink.OnClick += HeaderLink_OnClick;
        }

        public delegate void ClickEvent();
        public event ClickEvent OnClick;

        private ImageSource icon;
        private string text;
        /// <summary>
        /// Read from application resources when the object is created, so Application.Current must
        /// already hold NotWhite as a Color.
        /// </summary>
        private Color backgroundColour = (Color) Application.Current.Resources["NotWhite"];
        private bool linkVisible;
        private bool iconVisible;
        private bool isVisible = true;

        public LinkLabel HeaderLink { get; }

        public string Text
        {
            get => text;
            set
            {
                text = value;
                OnPropertyChanged(nameof(Text));
            }
        }

        public Color BackgroundColour
        {
            get => backgroundColour;
            set
            {
                backgroundColour = value;
                OnPropertyChanged(nameof(BackgroundColour));
            }
        }

        public ImageSource Icon
        {
            get => icon;
            set
            {
                icon = value;
                OnPropertyChanged(nameof(Icon));
                // Keeps IconVisible in step with Icon; a value set on IconVisible directly is
                // overwritten by the next Icon assignment.
                IconVisible = Icon != null;
            }
        }

        public bool LinkVisible
        {
            get => linkVisible;
            set
            {
                linkVisible = value;
                OnPropertyChanged(nameof(LinkVisible));
                HeaderLink.IsVisible = LinkVisible;
            }
        }

        public bool IconVisible
        {
            get => iconVisible;
            set
            {
                iconVisible = value;
                OnPropertyChanged(nameof(IconVisible));
            }
        }

        public bool IsVisible
        {
            get => isVisible;
            set
            {
                isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        private void HeaderLink_OnClick()
        {
            // With no subscriber, a tap does nothing.
            OnClick?.Invoke();
        }
    }
}
