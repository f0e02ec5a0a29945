/*
 * Builds the page's compiled XAML layout, then gives the page a new view model of the matching
 * menu type.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RepeatsApp.Models;

namespace RepeatsApp.UI.Views.Menu
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AddressBook : DisposablePage
	{
		public AddressBook()
		{
			InitializeComponent();
			MyViewModel = new ViewModels.Menu.AddressBook();
		}
	}
}
