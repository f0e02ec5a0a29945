/*
 * A carousel page bound to its view model that opens on child index 1 and changes slide when the
 * view model raises OnNavigate. Landing on index 0 or 7 sends the view model to that index and
 * then to 1, and is not tracked; other page changes are tracked.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RegistrationSlidesViewModel = RepeatsApp.ViewModels.Registration.RegistrationSlides;

namespace RepeatsApp.UI.Views.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegistrationSlides : CarouselPage
    {
        private readonly RegistrationSlidesViewModel myViewModel = new RegistrationSlidesViewModel();
        /// <summary>
        /// Stays true until the constructor finishes, so the page change from setting CurrentPage
        /// there skips the redirect check.
        /// </summary>
        private readonly bool isLoading = true;

        public RegistrationSlides()
        {
            InitializeComponent();

            // basic set up
            BindingContext = myViewModel;
            CurrentPage = Children[1];

            // events
            myViewModel.OnNavigate += NavigateToSlide;
            isLoading = false;
        }


        protected override void OnCurrentPageChanged()
        {
            int currentPageIndex = Children.IndexOf(CurrentPage);

            if (isLoading == false)
            {
                if (currentPageIndex == 0 || currentPageIndex == 7)
                {
                    myViewModel.GoToSlide(currentPageIndex);
                    myViewModel.GoToSlide(1);
                    return;
                }
            }

            myViewModel.TrackSlide(currentPageIndex);

            base.OnCurrentPageChanged();
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            Globals.SharedFunctions.Instance.ChangeStatusColour(false);
        }


        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Globals.SharedFunctions.Instance.ChangeStatusColour(true);
        }


        /// <summary>
        /// Index must be a valid position in Children.
        /// </summary>
        private void NavigateToSlide(int index) => CurrentPage = Children[index];
    }
}
