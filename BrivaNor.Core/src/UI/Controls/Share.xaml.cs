/*
 * A reusable view whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Share : ContentView
    {
        public Share()
        {
            // Builds the XAML-defined children; named elements stay null before this.
            InitializeComponent();
        }
    }
}
