/*
 * Page that builds its own menu PaymentDetails view model and, on RefreshCards, shows a loading
 * dialog before calling that model's SetupScreen.
 */
using Acr.UserDialogs;
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Menu;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentDetails : DisposablePage
    {
        public PaymentDetails()
        {
            InitializeComponent();
            // RefreshCards casts MyViewModel back to this type, so assigning any other type makes
            // that cast throw.
            MyViewModel = new ViewModels.Menu.PaymentDetails();
        }

        public void RefreshCards()
        {
            UserDialogs.Instance.ShowLoading();
            ((ViewModels.Menu.PaymentDetails)MyViewModel).SetupScreen();
        }
    }
}
