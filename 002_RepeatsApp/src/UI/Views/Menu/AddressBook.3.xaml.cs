using RepeatsApp.Models;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressBook : DisposablePage
    {
    }
}
