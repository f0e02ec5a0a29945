/*
 * Code-behind for a XAML content view whose constructor just loads the compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RepeatsApp.UI.Controls;

namespace RepeatsApp.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DateOfBirth : ContentView
    {
        public DateOfBirth()
        {
            // Creates the controls declared in the XAML.
            InitializeComponent();
        }
    }
}
