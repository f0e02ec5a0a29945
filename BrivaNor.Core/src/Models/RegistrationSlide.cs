using System.Windows.Input;
using RepeatsApp.LocalBusinessLogic;

namespace RepeatsApp.Models
{
    /// <summary>
    /// A slide of the RegistrationSlides carousel.
    /// </summary>
    public class RegistrationSlide
    {
        public int SlideNumber { get; set; }

        public string MainImage { get; set; }

        public string MainText { get; set; }

        public string SubText { get; set; }

        public ICommand NextSlideCommand { get; set; }

        public ICommand PreviousSlideCommand { get; set; }

        public ICommand SkipCommand { get; set; }
    }

    /// <summary>
    /// A slide of the RegistrationSlidesNew carousel.
    /// </summary>
    public class RegistrationSlideNew
    {
        public string MainImage { get; set; }

        public string MainText { get; set; }

        public string SubText { get; set; }

        public string TermsText { get; set; }
    }

    /// <summary>
    /// A slide of the RegistrationSlidesV3 carousel. The page hides the body in landscape after the
    /// slide is shown, so IsBodyVisible raises a change.
    /// </summary>
    public class RegistrationSlideV3 : PropertyChangeHandler
    {
        private bool isBodyVisible;

        public string MainImage { get; set; }

        public string HeadingImage { get; set; }

        public string BodyImage { get; set; }

        public string BodyImageText { get; set; }

        public string MainText { get; set; }

        public string MainTextExtra { get; set; }

        public string SubText { get; set; }

        public bool IsBodyVisible
        {
            get => isBodyVisible;
            set
            {
                isBodyVisible = value;
                OnPropertyChanged(nameof(IsBodyVisible));
            }
        }

        public bool IsHeadingImageVisible { get; set; }

        public bool IsMainTextExtraVisible { get; set; }

        public bool IsSubTextVisible { get; set; }
    }
}
