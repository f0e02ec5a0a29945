/*
 * Code-behind for a Xamarin.Forms view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RTS : ContentView
    {
        public RTS()
        {
            // Builds the XAML-defined content, which must happen before any markup element is
            // used.
            InitializeComponent();
        }
    }
}
