/*
 * A content view whose layout comes entirely from its XAML, compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrescriptionDueDate : ContentView
    {
        public PrescriptionDueDate()
        {
            // Builds the controls from the XAML; fields named in the markup stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
