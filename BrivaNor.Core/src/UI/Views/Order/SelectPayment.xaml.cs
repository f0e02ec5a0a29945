/*
 * Payment selection page that creates its own view model, sends the chosen payment details on to
 * ConfirmOrder through MyNav.PushSync, and can rerun the view model's screen setup on request.
 */
using RepeatsApp.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectPayment : DisposablePage
    {
        public SelectPayment()
        {
            InitializeComponent();
            // RefreshCards casts this back to the order SelectPayment view model.
            MyViewModel = new ViewModels.Order.SelectPayment(); 
        }

        public void ProceedWithPayment(string nonce, string lastFour)
        {
            MyNav.PushSync(new NextPage(typeof(ConfirmOrder), nonce, lastFour), false, false, true, true);            
        }

        public void ProceedWithPayment(string nonce, CardInfo cardInfo)
        {            
            MyNav.PushSync(new NextPage(typeof(ConfirmOrder), cardInfo), false, false, true, true);            
        }

        /// <summary>
        /// Reruns SetupScreen; the cast throws if MyViewModel holds another type.
        /// </summary>
        public void RefreshCards()
        {
            ((ViewModels.Order.SelectPayment)MyViewModel).SetupScreen();
        }
    }
}
