/*
 * Code-behind page that loads its compiled XAML layout, then stores a same-named view model built
 * from the given next page.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Order;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Lithium : DisposablePage
    {
        public Lithium(NextPage nextPage)
        {
            InitializeComponent();
            // The namespace is spelled out because the bare name Lithium would refer to this page
            // class.
            MyViewModel = new RepeatsApp.ViewModels.Order.Lithium(nextPage);
        }
    }
}
