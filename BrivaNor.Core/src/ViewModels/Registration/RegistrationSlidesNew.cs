/*
 * Backs the second slides screen: three content slides plus a blank fourth entry, three dot
 * colours, a left-arrow flag, and Login, Register and skip actions. Every position change goes
 * through the CurrentPosition setter. The setter refreshes the dots and arrow on the main thread
 * and, on reaching the blank entry, sends the user to the Register page and moves the carousel
 * back to the last content slide. GoToSlide steps by one for the next and previous commands, and
 * tracking records views, slide changes, skips and login starts.
 */
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Login;
using RepeatsApp.UI.Views.Registration;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Registration
{
    public class RegistrationSlidesNew : ViewModelBase
    {
        private readonly Tracking.Tracking tracking;
        private int currentSlide;
        private bool isLeftVisible;
        public RepeatsApp.ViewModels.Controls.Button LoginButton { get; } =  new Controls.Button("Login", Controls.Button.ButtonTypes.Green);
        public RepeatsApp.ViewModels.Controls.Button RegisterButton { get; } =  new Controls.Button("Register", Controls.Button.ButtonTypes.White);
        /// <summary>
        /// The link colour is read from application resources at construction, so the NotWhite key
        /// must exist before this view model is created.
        /// </summary>
        public RepeatsApp.ViewModels.Controls.LinkLabel LoginLink { get; set; } = new Controls.LinkLabel("Already have an online account?")
        {
            LinkColour = (Color)Application.Current.Resources["NotWhite"],
        };
        public RegistrationSlidesNew()
        {
            tracking = new Tracking.Tracking(ToString());

            SkipLink = new Command(() => { SkipAction(); });
            NextCommand = new Command(() => {GoToSlide(1); });
            PrevCommand = new Command(() => { GoToSlide(-1); });
            LoginButton.OnClick += LoginButton_OnClick;
            LoginButton.SetTracking(tracking, nameof(LoginButton));
            LoginLink.OnClick += LoginLink_OnClick;
            LoginLink.SetTracking(tracking, nameof(LoginLink));
            RegisterButton.OnClick += RegisterButton_OnClick;
            RegisterButton.SetTracking(tracking, nameof(RegisterButton));
            Slides = new List<RegistrationSlideNew>
            {
                new RegistrationSlideNew
                {
                    MainImage = "Images/slide_easyway.svg",
                    MainText = "Get your NHS repeat prescriptions the easy way",
                    SubText = "Tell us what medication you need and we'll get the prescription from your GP* - saving time from unnecessary trips and queues.",
                    TermsText = "*Service available in England only and if your surgery needs you to order directly, we'll tell you how to do this."
                },
                new RegistrationSlideNew
                {
                    MainImage = "Images/slide_freedelivery.svg",
                    MainText = "Free delivery and handy reminders to re-order",
                    SubText = "Your medication is delivered to you at home, work, through the letterbox or to a safeplace - for free!",
                },
                new RegistrationSlideNew
                {
                    MainImage = "Images/slide_loveus.svg",
                    MainText = "Our patients love us!",
                    SubText = "We're rated 'Excellent' from over 120,000 reviews*, and it doesn't cost the NHS anything extra.",
                    TermsText = "*Trustpilot rating as of June 2019.",
                },
                new RegistrationSlideNew
                {
                    MainText = string.Empty,
                    SubText = string.Empty,
                }
            };

            // Goes through the setter, so the dots and arrow state are first set on the main
            // thread.
            CurrentPosition = 0;

            tracking.TrackView("/benefits/slides");
        }

        #region Properties

        /// <summary>
        /// Environment name and version number joined by two spaces.
        /// </summary>
        public string VersionNumber => SharedData.Enviroment + "  " + SharedData.VersionNumber;

    
        public ICommand SkipLink { get; private set; }
        public ICommand NextCommand { get; private set; }
        public ICommand PrevCommand { get; private set; }

        public ICommand CarouselPositionChanged { get; private set; }

        /// <summary>
        /// There are only three dots; the blank fourth entry has none, so while currentSlide is 3
        /// none of them is marked current.
        /// </summary>
        public Color FirstDot { get { return GetColour(0); } }
        public Color SecondDot { get { return GetColour(1); } }
        public Color ThirdDot { get { return GetColour(2); } }

        /// <summary>
        /// The setter runs Carousel_PositionSelected on every assignment, including the reset to 2
        /// made there. That reset queues another dot refresh but does not skip again, because 2 is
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

        public List<RegistrationSlideNew> Slides { get; set; }

        #endregion


        #region Methods

        /// <summary>
        /// With four slides, a step of 1 from slide 2 gives 3 == 4 - 1, so it skips to Register
        /// instead of landing on the blank entry. A step of -1 from slide 0 gives -1 and returns
        /// with nothing changed. For -1 the first test compares against 5, which no index of the
        /// four slides meets. In every other case the position moves and the new index is tracked
        /// as a long.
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
        /// Raises change notifications for the three dot colours so that bindings read GetColour
        /// again.
        /// </summary>
        public void UpdateDots()
        {
            OnPropertyChanged(nameof(FirstDot));
            OnPropertyChanged(nameof(SecondDot));
            OnPropertyChanged(nameof(ThirdDot));
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Tracks the skip, then pushes Register; it is reached from the skip link, from next on
        /// the last content slide, and from the blank entry.
        /// </summary>
        private void SkipAction()
        {
            tracking.TrackEvent(new EventData("registration", "slides-skip"));


            MyNav.PushSync(new NextPage(typeof(UI.Views.Registration.Register)));
        }

        /// <summary>
        /// Pushes Register without the skip event that SkipAction records.
        /// </summary>
        private void RegisterButton_OnClick()
        {
            MyNav.PushSync(new NextPage(typeof(UI.Views.Registration.Register)));
        }

        /// <summary>
        /// The current slide's dot uses NotWhite and the others TORNEVANBlue; both keys must be
        /// present in application resources.
        /// </summary>
        private Color GetColour(int index)
        {
            if(currentSlide == index)
            {
                return (Color)Application.Current.Resources["NotWhite"];
            }

            return (Color)Application.Current.Resources["TORNEVANBlue"];
        }

        /// <summary>
        /// The check below runs right away, while the queued block runs later on the main thread,
        /// so the Register push happens before the position is reset to 2. The queued block reads
        /// CurrentPosition when it runs, not when it is queued.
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

        private void LoginLink_OnClick()
        {
            Login(nameof(LoginLink));
        }

        private void LoginButton_OnClick()
        {
            Login(nameof(LoginButton));
        }

        /// <summary>
        /// Records a login start and its source, such as from-LoginButton, then pushes LoginFull
        /// with a single empty-string argument.
        /// </summary>
        private void Login(string source)
        {
            tracking.TrackEvent(new EventData("login", "start"));
            tracking.TrackEvent(new EventData("login", $"from-{source}"));

            MyNav.PushSync(new NextPage(typeof(LoginFull), new object[] { "" }));
        }

        #endregion
    }
}
