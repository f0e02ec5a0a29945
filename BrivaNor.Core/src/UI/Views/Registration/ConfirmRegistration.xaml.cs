/*
 * Backs the registration confirmation page by building its compiled XAML layout and attaching a
 * new confirmation view model when the page is constructed.
 */
using FFImageLoading.Forms;

using Plugin.FirebaseAnalytics;

using RepeatsApp.Models;
using RepeatsApp.UI.Popups;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmRegistration : DisposablePage
    {
        #region Constructors...

        /// <summary>
        /// Every page instance creates its own view model, so no confirmation state is shared
        /// between pages.
        /// </summary>
        public ConfirmRegistration()
        {
            this.InitializeComponent();

            // Set viewmodel...
            this.MyViewModel = new ViewModels.Registration.ConfirmRegistration();
        }

        #endregion
    }
}
