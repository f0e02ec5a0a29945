/*
 * Code-behind for a compiled XAML page whose constructor builds a view model from the given
 * NextPage value, loads the page layout, then binds the page to that view model.
 */
using RepeatsApp.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressSearch : ContentPage
    {
        private readonly ViewModels.AddressSearch myViewModel;

        public AddressSearch(NextPage nextPage)
        {
            myViewModel = new ViewModels.AddressSearch(nextPage);
            InitializeComponent();
            BindingContext = myViewModel;
        }
    }
}
