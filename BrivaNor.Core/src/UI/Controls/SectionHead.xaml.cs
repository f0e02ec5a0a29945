/*
 * Code-behind for a view whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SectionHead : ContentView
    {
        public SectionHead()
        {
            // Builds the XAML content; named child elements are unavailable before this call.
            InitializeComponent();
        }
    }
}
