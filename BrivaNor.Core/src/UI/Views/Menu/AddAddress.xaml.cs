/*
 * Compiled XAML page that binds to a menu view model built from the passed address, next page and
 * edit flag.
 */
using RepeatsAppService.Models.Data;
using RepeatsApp.Models;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddress : ContentPage
    {
        readonly ViewModels.Menu.AddAddress myViewModel;

        public AddAddress(Address myAddress, NextPage nextPage, bool edit)
        {
            myViewModel = new ViewModels.Menu.AddAddress(myAddress, nextPage, edit);
            InitializeComponent();
            // Set after InitializeComponent, so the bindings declared in the XAML resolve against
            // this view model.
            BindingContext = myViewModel;
        }
    }
}
