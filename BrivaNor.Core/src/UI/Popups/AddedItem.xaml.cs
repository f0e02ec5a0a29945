/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from compiled XAML.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddedItem : ContentView
    {
        public AddedItem()
        {
            // Builds the XAML-declared elements; named elements are unset until this runs.
            InitializeComponent();
        }
    }
}
