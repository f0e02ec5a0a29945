/*
 * Page constructor loads its compiled XAML, then sets MyViewModel to a new view model built from
 * the given NextPage.
 */
using RepeatsApp.ViewModels;
using RepeatsApp.Models;
using RepeatsApp.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DoYouPay : DisposablePage
	{
		public DoYouPay(NextPage nextPage)
		{
			InitializeComponent();

            // The namespace is spelled out because, inside this class, the bare name DoYouPay
            // means the page itself.
            MyViewModel = new RepeatsApp.ViewModels.DoYouPay(nextPage);
		}
   }
}
