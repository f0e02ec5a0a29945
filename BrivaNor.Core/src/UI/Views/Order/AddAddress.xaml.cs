/*
 * Xamarin.Forms page that loads its compiled XAML, then passes the given address and next page to
 * a new order view model.
 */
using RepeatsApp.Models;
using AddAddressVM = RepeatsApp.ViewModels.Order.AddAddress;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Order
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddress : DisposablePage
    {
		public AddAddress(Address myAddress, NextPage nextPage)
        {
			InitializeComponent ();

            // Runs after InitializeComponent, so the XAML elements already exist when the view
            // model is assigned.
            MyViewModel = new AddAddressVM(myAddress, nextPage);
        }
    }
}
