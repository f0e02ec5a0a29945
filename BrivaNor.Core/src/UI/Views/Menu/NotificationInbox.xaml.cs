/*
 * Compiled XAML page that creates its own view model for each page instance and makes it the
 * binding source for the markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationInbox : ContentPage
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this exists before line binding.
        /// </summary>
        private readonly RepeatsApp.ViewModels.Menu.NotificationInbox myViewModel = new RepeatsApp.ViewModels.Menu.NotificationInbox();
        public NotificationInbox()
        {
            InitializeComponent();
            BindingContext = myViewModel;
        }
    }
}
