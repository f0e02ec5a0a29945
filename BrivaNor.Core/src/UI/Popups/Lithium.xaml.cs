/*
 * Code-behind for a XAML-defined ContentView that only loads its build-time-compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Lithium : ContentView
    {
        public Lithium()
        {
            // Builds the controls declared in the XAML; without it the view stays empty.
            InitializeComponent();
        }
    }
}
