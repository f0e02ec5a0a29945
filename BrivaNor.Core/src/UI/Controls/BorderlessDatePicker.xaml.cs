/*
 * A Xamarin.Forms DatePicker subclass that loads its setup from XAML compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BorderlessDatePicker : Xamarin.Forms.DatePicker
    {
        public BorderlessDatePicker()
        {
            InitializeComponent();
        }
    }
}
