/*
 * Code-behind for a compiled XAML page that builds its controls, then attaches a new order view
 * model.
 */
using RepeatsApp.ViewModels.Order;
using Xamarin.Forms. Xaml;


namespace RepeatsApp.UI.Views.Order
{
	[XamlCompilation(XamlCompilationOptions.Compile)]   
    public partial class CCGRestricted : Models.DisposablePage
    {
        public CCGRestricted()
        {
            InitializeComponent();

            // The namespace qualifier is needed because the plain name here would resolve to this
            // page class.
            MyViewModel = new ViewModels.Order.CCGRestricted();
        }
    }
}
