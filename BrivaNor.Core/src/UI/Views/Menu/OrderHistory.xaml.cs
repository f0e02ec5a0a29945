/*
 * Code-behind for a XAML page that loads its compiled markup, then binds the page to its own view
 * model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderHistory : ContentPage
    {
        /// <summary>
        /// Each page instance creates its own view model when constructed, and the page keeps it
        /// for as long as it exists.
        /// </summary>
        private readonly ViewModels.Menu.OrderHistory myViewModel = new ViewModels.Menu.OrderHistory();

        public OrderHistory()
        {
            InitializeComponent();
            BindingContext = myViewModel;
        }
    }
}
