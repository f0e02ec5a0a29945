/*
 * Order confirmation page whose constructors build a confirmation view model, either from a 3-D
 * Secure nonce and card last four or from card info, after giving both item lists their templates.
 * The parameterless constructor chains with empty strings and sets a one-shot redirect flag.
 * OnAppearing consumes that flag to replace this page with SelectPayment.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Order;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;

namespace RepeatsApp.UI.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmOrder : DisposablePage
    {
        string activeThreeDSecureNonce;
        public string ActiveThreeDSecureNonce
        {
            get { return activeThreeDSecureNonce; }
            set { activeThreeDSecureNonce = value; }
        }

        /// <summary>
        /// Set only by the parameterless constructor.
        /// </summary>
        bool redirectToPayment;

        public ConfirmOrder() : this("", "")
        {
            // Once this page appears, it removes itself without animation and pushes
            // SelectPayment, so a user without card details picks a payment method first.
            redirectToPayment = true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (!redirectToPayment)
                return;
            // Cleared before navigating, so a later appearance of this instance no longer
            // redirects.
            redirectToPayment = false;
            MyNav.PopSync(false);
            MyNav.PushSync(new NextPage(typeof(SelectPayment)));
        }

        public ConfirmOrder(string threeDSecureNonce = "", string lastFour = "")
        {
            InitializeComponent();
            BindableLayout.SetItemTemplate(RepeatItemsList, CreateOrderItemTemplate());
            BindableLayout.SetItemTemplate(OTCItemsList, new DataTemplate(CreateOrderItemView));

            // When reached through the parameterless constructor, both arguments are empty
            // strings.
            MyViewModel = new RepeatsApp.ViewModels.Order.ConfirmOrder(threeDSecureNonce, lastFour);

            ActiveThreeDSecureNonce = threeDSecureNonce;
        }

        /// <summary>
        /// This overload leaves ActiveThreeDSecureNonce null.
        /// </summary>
        public ConfirmOrder(CardInfo miniCardInfo)
        {
            InitializeComponent();
            BindableLayout.SetItemTemplate(RepeatItemsList, CreateOrderItemTemplate());
            BindableLayout.SetItemTemplate(OTCItemsList, new DataTemplate(CreateOrderItemView));

            MyViewModel = new RepeatsApp.ViewModels.Order.ConfirmOrder(miniCardInfo);
        }

        /// <summary>
        /// Null when the view model has no default card.
        /// </summary>
        public string CardLastFour { get => ((RepeatsApp.ViewModels.Order.ConfirmOrder)MyViewModel).DefaultCard?.LastFour; }
    }
}
