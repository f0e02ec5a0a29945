/*
 * Code-behind for a XAML content view; the constructor just loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CollapsibleBox : ContentView
    {
        public CollapsibleBox()
        {
            // Named XAML elements stay null until this call.
            InitializeComponent();
        }
    }
}
