/*
 * Page with build-time-compiled markup whose bindings resolve against its own notification
 * preferences view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationPreferences : ContentPage
    {
        /// <summary>
        /// Each page instance gets its own view model, created by this field initializer before the
        /// constructor body runs.
        /// </summary>
        private readonly ViewModels.Menu.NotificationPreferences myViewModel = new ViewModels.Menu.NotificationPreferences();
        
        public NotificationPreferences()
        {
            InitializeComponent();
            // Set after InitializeComponent so the loaded elements inherit this view model.
            BindingContext = myViewModel;
        }
    }
}
