/*
 * Code-behind for a XAML view compiled at build time; the constructor only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Warfarin : ContentView
    {
        public Warfarin()
        {
            InitializeComponent();
        }
    }
}
