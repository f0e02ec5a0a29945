/*
 * Builds a compiled XAML order page and gives it a view model created from the supplied next-page
 * value.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RepeatsApp.Models;
using RepeatsApp.ViewModels.Order;

namespace RepeatsApp.UI.Views.Order
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EarlyOrder : DisposablePage
	{
		public EarlyOrder(NextPage nextPage)
		{
			InitializeComponent();

            // Fully qualified because the plain name EarlyOrder would resolve to this page class.
            MyViewModel = new RepeatsApp.ViewModels.Order.EarlyOrder(nextPage);
		}
	}
}
