/*
 * Code-behind for a content view whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LinkLabel : ContentView
    {
        public LinkLabel()
        {
            InitializeComponent();
        }
    }
}
