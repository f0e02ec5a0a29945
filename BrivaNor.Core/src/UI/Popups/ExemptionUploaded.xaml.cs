/*
 * Code-behind for a content view whose layout lives entirely in its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Popups {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExemptionUploaded : ContentView
    {
        public ExemptionUploaded ()
        {
            // Builds the elements declared in the paired XAML.
            InitializeComponent();
        }
    }
}
