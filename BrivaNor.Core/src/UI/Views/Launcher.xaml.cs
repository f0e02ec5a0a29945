/*
 * Page that builds its own view model and binds the XAML-loaded elements to it.
 */
using RepeatsApp.ViewModels;
using Xamarin.Forms;

namespace RepeatsApp.UI.Views
{
    public partial class Launcher : ContentPage
    {
        /// <summary>
        /// Fully qualified because this page class is also named Launcher.
        /// </summary>
        readonly RepeatsApp.ViewModels.Launcher myViewModel = new RepeatsApp.ViewModels.Launcher();
        public Launcher()
        {
            InitializeComponent();

            // Set after InitializeComponent so the elements created from XAML inherit this
            // context.
            BindingContext = myViewModel;

        }
    }
}
