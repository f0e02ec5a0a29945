/*
 * Code-behind for a XAML content view whose markup is compiled at build time.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SecondaryDashboard : ContentView
    {
        public SecondaryDashboard()
        {
            // Builds the elements declared in the XAML, so they exist only after this call.
            InitializeComponent();
        }
    }
}
