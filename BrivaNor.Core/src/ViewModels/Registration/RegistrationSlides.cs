/*
 * Backs the first version of the introductory slides shown before registration: a list of eight
 * RegistrationSlide entries in which entries 1 to 6 carry next, previous and skip commands.
 * GoToSlide turns the edge indexes into page navigation: 0 pops back, and 7 goes to the Register
 * page as Skip does. Other indexes are passed to OnNavigate so the view can move the carousel.
 * Tracking records the slides view on construction, slide views reported through TrackSlide, and
 * each skip.
 */
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views.Registration;
using System.Collections.Generic;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Registration
{
    public class RegistrationSlides : ViewModelBase
    {
        private readonly Tracking.Tracking tracking;

        public RegistrationSlides()
        {
            // The tracker is named after this view model's ToString result and is shared by every
            // method below.
            tracking = new Tracking.Tracking(ToString());

            Slides = new List<RegistrationSlide>
            {
                new RegistrationSlide
                {
                    // Entries 0 and 7 are end markers with text but no image or commands;
                    // GoToSlide never passes their indexes to OnNavigate.
                    SlideNumber = 0,
                    MainText = "Back",
                    SubText = string.Empty,
                },
                new RegistrationSlide
                {
                    SlideNumber = 1,
                    MainImage = "Images/slide_prescription.svg",
                    MainText = "The modern, easy way to manage your prescriptions",
                    SubText = "You just tell us what medication you need ",
                    NextSlideCommand = new Command(() => { GoToSlide(2); }),
                    PreviousSlideCommand = new Command(() => { GoToSlide(0); }),
                    SkipCommand = new Command(() => { Skip(); }),
                },
                new RegistrationSlide
                {
                    SlideNumber = 2,
                    MainImage = "Images/slide_gp.svg",
                    MainText = "No need to visit the GP",
                    SubText = "Your GP confirms your prescription, which is checked by our pharmacists",
                    NextSlideCommand = new Command(() => { GoToSlide(3); }),
                    PreviousSlideCommand = new Command(() => { GoToSlide(1); }),
                    SkipCommand = new Command(() => { Skip(); }),
                },
                new RegistrationSlide
                {
                    SlideNumber = 3,
                    MainImage = "Images/slide_delivery.svg",
                    MainText = "Free and flexible delivery",
                    SubText = "Your medication is delivered for free to any UK address",
                    NextSlideCommand = new Command(() => { GoToSlide(4); }),
                    PreviousSlideCommand = new Command(() => { GoToSlide(2); }),
                    SkipCommand = new Command(() => { Skip(); }),
                },
                new RegistrationSlide
                {
                    SlideNumber = 4,
                    MainImage = "Images/slide_reminders.svg",
                    MainText = "Helpful reminders",
                    SubText = "We tell you when it’s time to re-order, so you don’t forget!",
                    NextSlideCommand = new Command(() => { GoToSlide(5); }),
                    PreviousSlideCommand = new Command(() => { GoToSlide(3); }),
                    SkipCommand = new Command(() => { Skip(); }),
                },
                new RegistrationSlide
                {
                    SlideNumber = 5,
                    MainImage = "Images/slide_reviews.svg",
                    MainText = "Rated \"Excellent\"",
                    SubText = "Over 100,000 patients have reviewed our service.",
                    NextSlideCommand = new Command(() => { GoToSlide(6); }),
                    PreviousSlideCommand = new Command(() => { GoToSlide(4); }),
                    SkipCommand = new Command(() => { Skip(); }),
                },
                new RegistrationSlide
                {
                    SlideNumber = 6,
                    MainImage = "Images/slide_nhs_saver.svg",
                    MainText = "We’re paid less in NHS Fees",
                    SubText = "BrivaNor is paid less in NHS fees than an average high street pharmacy",
                    NextSlideCommand = new Command(() => { GoToSlide(7); }),
                    PreviousSlideCommand = new Command(() => { GoToSlide(5); }),
                    SkipCommand = new Command(() => { Skip(); }),
                },
                new RegistrationSlide
                {
                    SlideNumber = 7,
                    MainText = "Continue",
                    SubText = string.Empty,
                },
            };

                // Recorded once per construction, before any slide view is tracked.
                tracking.TrackView("/benefits/slides");
        }

        #region Events

        /// <summary>
        /// Receives the target slide index, which is 1 to 6 when raised by GoToSlide.
        /// </summary>
        public delegate void GoToPage(int index);

        public event GoToPage OnNavigate;

        #endregion

        #region Properties

        public List<RegistrationSlide> Slides { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Example: on slide 1 the previous command calls GoToSlide(0), which pops this page
        /// through MyNav.PopSync(false) instead of changing slide. On slide 6 the next command
        /// calls GoToSlide(7), which runs Skip. Any other index goes to OnNavigate, which must have
        /// a subscriber because it is invoked without a null check.
        /// </summary>
        public void GoToSlide(int index)
        {
            if (index == 0)
            {
                MyNav.PopSync(false);
                return;
            }
            else if (index == 7)
            {
                Skip();
                return;
            }

            OnNavigate.Invoke(index);
        }

        /// <summary>
        /// Sends an event with the index as a long parameter and a view whose path embeds it; for
        /// example, index 3 gives /benefits/slides/viewslide-3.
        /// </summary>
        public void TrackSlide(int index)
        {
            tracking.TrackEvent(new EventData("registration", "slides", new EventParameter("viewslide", (long)index)));

            tracking.TrackView($"/benefits/slides/viewslide-{index}");
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Tracks the skip before pushing Register, so the event is sent both from the skip link
        /// and from slide 6's next command.
        /// </summary>
        private void Skip()
        {
            tracking.TrackEvent(new EventData("registration", "slides-skip"));

            MyNav.PushSync(new NextPage(typeof(UI.Views.Registration.Register)));
        }

        #endregion
    }
}
