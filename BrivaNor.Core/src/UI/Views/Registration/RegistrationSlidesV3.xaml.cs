/*
 * Code-behind for a registration slides page that creates its view model and keeps the first
 * slide's body visible in portrait but hidden in landscape. The check runs again on every size
 * change. When the page appears or disappears, it calls ChangeStatusColour(true).
 */
using RegistrationSlidesV3Model = RepeatsApp.ViewModels.Registration.RegistrationSlidesV3;
using static RepeatsApp.Globals.SharedFunctions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegistrationSlidesV3
    {
        public RegistrationSlidesV3()
        {
            InitializeComponent();
            // Set before the SizeChanged handler is attached, because that handler casts
            // MyViewModel to this model type.
            MyViewModel = new RegistrationSlidesV3Model();

            // Adapt to screen sizes
            SizeChanged += (sender, e) => HandleOrientationChange(this);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The same argument, true, is passed here and on disappearing.
            Instance.ChangeStatusColour(true);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Instance.ChangeStatusColour(true);
        }

        /* ***
           * Check if landscape and if so hide the first slide's body content.
           * ***/
        private void HandleOrientationChange(Page p)
        {
            // Equal sides count as portrait, so a 400 by 400 page still shows the body.
            if (p.Width <= p.Height)
            {
                // Portrait
                ((RegistrationSlidesV3Model)MyViewModel).Slides[0].IsBodyVisible = true;
            }
            else
            {
                // Landscape
                ((RegistrationSlidesV3Model)MyViewModel).Slides[0].IsBodyVisible = false;
            }
        }
    }
}
