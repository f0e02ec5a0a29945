/*
 * Code-behind for a compiled XAML page that builds its own search view model and makes it the
 * page's binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchMedication : ContentPage
    {
        /// <summary>
        /// Each page instance gets its own view model, which this class never replaces.
        /// </summary>
        private readonly ViewModels.Order.SearchMedication myViewModel = new ViewModels.Order.SearchMedication();

        public SearchMedication()
        {
            InitializeComponent();

            BindingContext = myViewModel;
        }
    }
}
