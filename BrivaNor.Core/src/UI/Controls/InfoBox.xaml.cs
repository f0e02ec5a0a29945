/*
 * Code-behind for a view laid out in XAML, with the markup compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class InfoBox : ContentView
    {
        public InfoBox()
        {
            // Builds the child elements declared in the XAML.
            InitializeComponent();
        }
    }
}
