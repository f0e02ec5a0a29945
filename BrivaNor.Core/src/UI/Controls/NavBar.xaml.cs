/*
 * Code-behind for a reusable XAML content view, whose constructor only loads its compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavBar : ContentView
    {
        public NavBar()
        {
            InitializeComponent();
        }
    }
}
