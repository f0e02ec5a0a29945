/*
 * Code-behind for a compiled XAML page that builds its controls, then assigns a fresh view model.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateScreen : DisposablePage
    {
        public UpdateScreen()
        {
            InitializeComponent();
            // The ViewModels prefix is needed because this page class is also named UpdateScreen.
            this.MyViewModel = new ViewModels.UpdateScreen();
        }
    }
}
