/*
 * Builds this page's compiled XAML layout and attaches a view model created from the supplied
 * next-page value.
 */
using RepeatsApp.ViewModels;
using RepeatsApp.Models;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddPaymentMethod : DisposablePage
    {
        public AddPaymentMethod(NextPage nextPage)
        {
            InitializeComponent();
            // The qualified name is needed because inside this class the plain name refers to the
            // page itself.
            MyViewModel = new ViewModels.AddPaymentMethod(nextPage);
        }
    }
}
