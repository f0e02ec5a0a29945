/*
 * Code-behind for a Xamarin.Forms view whose XAML layout is compiled at build time.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RateApp : ContentView
    {
        public RateApp()
        {
            // Builds the XAML-defined children; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
