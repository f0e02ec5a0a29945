/*
 * Code-behind for a reusable Xamarin.Forms view whose layout is compiled from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainMenuItem : ContentView
    {
        public MainMenuItem()
        {
            // Builds the content and named elements declared in the XAML.
            InitializeComponent();
        }
    }
}
