/*
 * Address-selection page in the order flow that passes its completion flag to a same-named view
 * model and, whenever it appears with an existing request order id in shared new-order state,
 * discards that id and returns to the navigation root.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Order;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectAddress : DisposablePage
    {
        public SelectAddress(bool isComplete)
        {
            InitializeComponent();
            MyViewModel = new ViewModels.Order.SelectAddress(isComplete);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (Globals.SharedData.Instance.NewOrder.ExistingRequestOrderId != null)
            {
                // Cleared before popping so the root does not repeat this return on a later
                // appearance.
                Globals.SharedData.Instance.NewOrder.ExistingRequestOrderId = null;
                MyNav.PopToRootSync();
            }
        }
    }
}
