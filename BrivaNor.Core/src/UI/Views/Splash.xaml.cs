/*
 * Builds the splash page from its compiled XAML, then gives it a new splash view model through the
 * inherited MyViewModel property.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RepeatsApp.ViewModels;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Splash : Models.DisposablePage
    {
        public Splash()
        {
            InitializeComponent();
            // The qualified name is needed because an unqualified Splash here would mean this page
            // class, not the view model.
            MyViewModel = new ViewModels.Splash();
        }
    }
}
