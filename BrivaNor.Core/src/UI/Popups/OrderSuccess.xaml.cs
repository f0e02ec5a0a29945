/*
 * Code-behind for a content view whose layout comes from build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderSuccess : ContentView
    {
        public OrderSuccess()
        {
            // Builds the XAML-declared child elements, so it must run before they are used.
            InitializeComponent();
        }
    }
}
