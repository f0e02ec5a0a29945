/*
 * Loads the compiled XAML for this page, then builds a view model from the medication list item
 * passed in and makes it the page's binding context.
 */
using RepeatsApp.ViewModels.Order;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectMedication
    {
        private readonly ViewModels.Order.SelectMedication myViewModel;

        public SelectMedication(ViewModels.ListItems.MedicationListItem selectedItem)
        {
            InitializeComponent();
            myViewModel = new ViewModels.Order.SelectMedication(selectedItem);
            // Assigned after InitializeComponent, so the bindings declared in the XAML resolve
            // against this view model.
            BindingContext = myViewModel;
        }      
    }
}
