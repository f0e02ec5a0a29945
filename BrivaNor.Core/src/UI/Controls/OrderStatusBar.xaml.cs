/*
 * A Xamarin.Forms content view whose whole layout comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderStatusBar : ContentView
    {
        public OrderStatusBar()
        {
            // Builds the XAML-declared children.
            InitializeComponent();
        }
    }
}
