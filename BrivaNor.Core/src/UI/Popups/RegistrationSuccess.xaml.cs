/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegistrationSuccess : ContentView
    {
        public RegistrationSuccess()
        {
            // Builds the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
