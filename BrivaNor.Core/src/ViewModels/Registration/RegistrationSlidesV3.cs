/*
 * Backs the third slides screen: three picture slides whose text, heading image and body flags
 * vary per entry, a blank fourth entry, three dot colours, a left-arrow flag, and Login and
 * Register buttons. Every position change goes through the CurrentPosition setter. The setter
 * refreshes the dots and arrow on the main thread and, on reaching the blank entry, starts
 * registration and moves the carousel back to the last picture slide. Page changes are handed to
 * Tracking.Tracking.InitTracking rather than pushed directly, and Dispose detaches the two button
 * handlers attached in the constructor.
 */
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Login;
using RepeatsApp.UI.Views.Registration;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Registration
{
    public class RegistrationSlidesV3 : DisposableViewModel
    {
        private readonly Tracking.Tracking tracking;
        private int currentSlide;
        private bool isLeftVisible;
        public RepeatsApp.ViewModels.Controls.Button LoginButton { get; } = new Controls.Button("Login", Controls.Button.ButtonTypes.White);

        public RepeatsApp.ViewModels.Controls.Button RegisterButton { get; } = new Controls.Button("Register", Controls.Button.ButtonTypes.Green);

        public RegistrationSlidesV3()
        {
            tracking = new Tracking.Tracking(ToString());

            SkipLink = new Command(() => { SkipAction(); });
            NextCommand = new Command(() => {GoToSlide(1); });
            PrevCommand = new Command(() => { GoToSlide(-1); });
            LoginButton.OnClick += LoginButton_OnClick;
            LoginButton.SetTracking(tracking, nameof(LoginButton));
            // Read from application resources, so this colour key must exist before construction.
            LoginButton.LabelColour = (Color)Application.Current.Resources["TORNEVANBlue"];
            RegisterButton.OnClick += RegisterButton_OnClick;
            RegisterButton.SetTracking(tracking, nameof(RegisterButton));
            // The fourth entry has only empty text, and landing on it is what
            // Carousel_PositionSelected treats as finishing the slides.
            Slides = new List<RegistrationSlideV3>
            {
                new RegistrationSlideV3
                {
                    MainImage = "Images/phone_slide.jpg",
                    MainText = "It's quick and easy to register and order your repeat prescriptions.",
                    SubText = "Just tell us a few details about you and what medication you need.",
                    BodyImageText = "Welcome to",
                    BodyImage = "Images/tornevan_logo_blue.svg",
                    IsBodyVisible = true,
                    IsSubTextVisible = true,
                    IsHeadingImageVisible = false,
                    IsMainTextExtraVisible = false
                },
                new RegistrationSlideV3
                {
                    MainImage = "Images/pharmacist_slide.jpg",
                    MainText = "Our Pharmacy team manages the approval of your prescription with your GP.",
                    HeadingImage = "Images/nhs_logo_white.svg",
                    IsSubTextVisible = false,
                    IsHeadingImageVisible = true,
                    IsMainTextExtraVisible = false
                },
                new RegistrationSlideV3
                {
                    MainImage = "Images/letterbox_slide.jpg",
                    MainText = "Secure and discreet.",
                    MainTextExtra = "Your medication will be delivered by Royal Mail for free.",
                    IsSubTextVisible = false,
                    IsHeadingImageVisible = false,
                    IsMainTextExtraVisible = true
                },
                new RegistrationSlideV3
                {
                    MainText = string.Empty,
                    SubText = string.Empty,
                }
            };

            // Runs the setter, so the dots and arrow state are first set on the main thread.
            CurrentPosition = 0;

            tracking.TrackView("/benefits/slides");
        }

        public string VersionNumber => SharedData.Enviroment + "  " + SharedData.VersionNumber;
        public ICommand SkipLink { get; private set; }
        public ICommand NextCommand { get; private set; }
        public ICommand PrevCommand { get; private set; }

        public ICommand CarouselPositionChanged { get; private set; }

        public Color FirstDot { get { return GetColour(0); } }
        public Color SecondDot { get { return GetColour(1); } }
        public Color ThirdDot { get { return GetColour(2); } }

        /// <summary>
        /// Each assignment reruns Carousel_PositionSelected, including the reset to 2 inside it.
        /// That reset queues another refresh but does not start registration again, because 2 is
        /// not the last index.
        /// </summary>
        public int CurrentPosition
        {
            get
            {
                return currentSlide;
            }
            set
            {
                currentSlide = value;
                OnPropertyChanged();
                Carousel_PositionSelected();
            }
        }

        public bool IsLeftVisible
        {
            get
            {
                return isLeftVisible;
            }
            set
            {
                isLeftVisible = value;
                OnPropertyChanged();
            }
        }

        public List<RegistrationSlideV3> Slides { get; set; }

        /// <summary>
        /// Reverses the two OnClick subscriptions made in the constructor.
        /// </summary>
        public override void Dispose()
        {
            LoginButton.OnClick -= LoginButton_OnClick;
            RegisterButton.OnClick -= RegisterButton_OnClick;
        }

        /// <summary>
        /// With four slides, next from slide 2 gives 3 == 4 - 1 and calls SkipAction instead of
        /// moving. Previous from slide 0 gives -1 and returns with nothing changed. For a step of
        /// -1 the first test compares against 5, which no index of the four slides meets. All other
        /// steps move the position and track the new index as a long.
        /// </summary>
        public void GoToSlide(int value)
        {
            if (currentSlide + value == Slides.Count - value)
            {
                SkipAction();
                return;
            }
            else if (currentSlide + value == -1)
            {
                return;
            }
            CurrentPosition += value;

            tracking.TrackEvent(new EventData("registration", "slides", new EventParameter("viewslide", (long)CurrentPosition)));
        }


        /// <summary>
        /// Notifies bindings that all three dot colours may have changed; GetColour computes each
        /// one from currentSlide.
        /// </summary>
        public void UpdateDots()
        {
            OnPropertyChanged(nameof(FirstDot));
            OnPropertyChanged(nameof(SecondDot));
            OnPropertyChanged(nameof(ThirdDot));
        }

        #region Private Methods
        /// <summary>
        /// Records both a registration start and a skip, then hands the Register page to
        /// InitTracking. It is reached from the skip link, from next on slide 2, and from the blank
        /// entry.
        /// </summary>
        private void SkipAction()
        {
            tracking.TrackEvent(new EventData("registration", "start"));

            tracking.TrackEvent(new EventData("registration", "slides-skip"));

            Tracking.Tracking.InitTracking(new NextPage(typeof(UI.Views.Registration.Register)), string.Empty, false);
        }

        /// <summary>
        /// Unlike SkipAction, records no events before handing over the Register page.
        /// </summary>
        private void RegisterButton_OnClick()
        {
            Tracking.Tracking.InitTracking(new NextPage(typeof(UI.Views.Registration.Register)), string.Empty, false);
        }

        /// <summary>
        /// Only the current dot is filled with TORNEVANBlue; the others are transparent so only
        /// their outline, if any, shows.
        /// </summary>
        private Color GetColour(int index)
        {
            if(currentSlide == index)
            {
                return (Color)Application.Current.Resources["TORNEVANBlue"];
            }

            return Color.Transparent;
        }

        /// <summary>
        /// The check below runs at once, while the queued block runs later on the main thread, so
        /// registration starts before the carousel is moved back to 2.
        /// </summary>
        private void Carousel_PositionSelected()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                UpdateDots();
                IsLeftVisible = CurrentPosition != 0;

                if (CurrentPosition == Slides.Count - 1)
                {
                    // Reset to last real page.
                    CurrentPosition = 2;
                }
            });

            if (CurrentPosition == Slides.Count - 1)
            {
                // Last page, goto reg.
                SkipAction();
            }
        }

        private void LoginButton_OnClick()
        {
            Login(nameof(LoginButton));
        }

        /// <summary>
        /// Records a login start and its source, such as from-LoginButton, then hands LoginFull
        /// with a single empty-string argument to InitTracking.
        /// </summary>
        private void Login(string source)
        {
            tracking.TrackEvent(new EventData("login", "start"));
            tracking.TrackEvent(new EventData("login", $"from-{source}"));

            Tracking.Tracking.InitTracking(new NextPage(typeof(LoginFull), new object[] { "" }), string.Empty, false);
        }
        #endregion
    }
}
