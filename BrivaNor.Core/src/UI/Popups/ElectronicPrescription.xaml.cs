/*
 * Content view whose layout is defined in XAML and compiled at build time.
 */
using Acr.UserDialogs;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace RepeatsApp.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ElectronicPrescription : ContentView
    {
        public ElectronicPrescription()
        {
            // Builds the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
