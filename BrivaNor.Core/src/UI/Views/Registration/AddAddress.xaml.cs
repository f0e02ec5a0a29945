/*
 * Registration page that loads its compiled XAML, then builds its view model from the passed
 * address and next-page value; the alias separates the same-named view model class.
 */
using AddAddressViewModel = RepeatsApp.ViewModels.Registration.AddAddress;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RepeatsApp.Models;

namespace RepeatsApp.UI.Views.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddress : DisposablePage
    {
        public AddAddress(Address myAddress, NextPage nextPage)
        {
            InitializeComponent();

            MyViewModel = new AddAddressViewModel(myAddress, nextPage);
        }
    }
}
