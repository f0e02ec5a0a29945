/*
 * Page that builds its compiled XAML layout, then attaches a view model for one order ID.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Menu;
using Xamarin.Forms.Xaml;


namespace RepeatsApp.UI.Views.Menu
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SplitOrder : DisposablePage
	{
		public SplitOrder(string orderID)
		{
			InitializeComponent();

		    // Fully qualified because the page class itself is also named SplitOrder.
		    MyViewModel = new RepeatsApp.ViewModels.Menu.SplitOrder(orderID);
		}
	}
}
