/*
 * ContentView, not a Xamarin.Forms Button, whose compiled XAML content loads on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Button : ContentView
    {
		public Button()
        {
            InitializeComponent();
        }
    }
}
