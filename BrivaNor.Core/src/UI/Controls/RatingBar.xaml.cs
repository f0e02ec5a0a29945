/*
 * Code-behind for a XAML view compiled at build time; its constructor just loads that markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RatingBar : ContentView
    {
        public RatingBar()
        {
            InitializeComponent();
        }
    }
}
