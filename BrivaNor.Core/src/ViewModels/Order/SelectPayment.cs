/*
 * Runs the checkout payment screen: it lists the saved cards, lets the user set one as default and
 * then starts 3D Secure verification. Construction requests the card list and, when the Braintree
 * client token is not valid, a new token as well. The card list comes from an encrypted string on
 * the current user, which is rebuilt after every card reload. Choosing a card calls
 * SetDefaultCard, then sets `selectedItem` and reloads the cards. The reload then passes the
 * default card's nonce to the platform's IBraintreeDropin service, or asks for a token first. All
 * calls use the shared service client: subscribe, call, unsubscribe in the handler, then process
 * on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Order
{
    public class SelectPayment : DisposableViewModel
    {
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button AddCardButton { get; } = new Button("Add payment option", Button.ButtonTypes.Green);

        private readonly Tracking.Tracking tracking;
        private ObservableCollection<SelectCardList> cardList;
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        /// <summary>
        /// Becomes true only after the server accepts a default-card change, and it decides whether
        /// a card reload goes on to verification; it is only ever set to true here.
        /// </summary>
        private bool selectedItem;

        public SelectPayment()
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Your Prescriptions";
            ScreenHeader.TitleText = "Payment details";
            ScreenHeader.SubTitle = "Add, edit or delete the cards you have saved on this account.";
            ScreenHeader.MyNav.NavTracking = tracking;
            ScreenHeader.MyNav.HasMenu = false;

            // The card request and the token request can both be in flight at once; they use
            // different completion events on the shared client.
            GetCards();
            if(BraintreeHelpers.IsTokenValid() == false)
            {
                CreateTokenServiceCall();
            }

            AddCardButton.OnClick += AddCardButton_OnClick;
            AddCardButton.SetTracking(tracking, "AddCardButton");

            tracking.TrackView("/checkout/payment-details");
        }

        public ObservableCollection<SelectCardList> CardList
        {
            get => cardList;
            set { cardList = value; OnPropertyChanged("CardList"); }
        }

        /// <summary>
        /// The getter always returns null and the setter only raises the change notification, so
        /// the list keeps no selection. Card choices arrive through the SelectCardList events
        /// attached in AddCard.
        /// </summary>
        public SelectCardList SelectedItem { get { return null; } set { OnPropertyChanged("SelectedItem"); } }

        public override void Dispose()
        {
            AddCardButton.OnClick -= AddCardButton_OnClick;
        }

        public void SetupScreen()
        {
            // A fresh collection on each call means repeated reloads replace the list rather than
            // append to it; the setter notifies the view.
            CardList = new ObservableCollection<SelectCardList>();
            // MyCards holds the card list encrypted with the session key, so it is decrypted and
            // then deserialized into CardInfo objects.
            var cardInfoDecrypt = Cryptography.AESDecrypt(SharedData.Instance.SessionKey, SharedData.Instance.CurrentUser.MyCards);
            var cardInfo = GenericFunctions.DeSerialize<List<CardInfo>>(cardInfoDecrypt, true);

            // The default card goes first and the rest keep their server order. For example, cards
            // X, Y (default), Z display as Y, X, Z.
            if (cardInfo.Count > 0)
            {
                var defaultCard = cardInfo.Where(b => b.IsDefault).FirstOrDefault();
                if (defaultCard != null)
                    AddCard(defaultCard);

                foreach (var card in cardInfo)
                {
                    if (card.Equals(defaultCard) == false)
                        AddCard(card);
                }
            }
        }

        //################################# Braintree Token #########################

        private void CreateTokenServiceCall()
        {
            // This loading dialog is hidden by ProcessCreateTokenComplete once a token is stored.
            UserDialogs.Instance.ShowLoading();
            try
            {
                serviceClient.CreateTokenCompleted += ServiceClient_CreateTokenCompleted;
                serviceClient.CreateTokenAsync(SharedData.Instance.GetSecurity());
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, "CreateTokenServiceCall");
            }
        }

        private void ServiceClient_CreateTokenCompleted(object sender, CreateTokenCompletedEventArgs e)
        {
            serviceClient.CreateTokenCompleted -= ServiceClient_CreateTokenCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessCreateTokenComplete(e));
        }

        private void ProcessCreateTokenComplete(CreateTokenCompletedEventArgs e)
        {
            if (e.Error != null) { TriggerError("Login Service Error", e.Error, "CreateTokenServiceCall"); return; }
            if (e.Result == null) { TriggerError("Login Service Error", "No results returned", "-1", "CreateTokenServiceCall"); return; }
            if (e.Result.Success == false) { TriggerError("Login Service Error", e.Result, "CreateTokenServiceCall"); return; }

            // The token arrives in the result's Message and is stored for the verification step in
            // ProcessGetCardDetailsCompleted.
            BraintreeHelpers.SetBraintreeToken(e.Result.Message);
            UserDialogs.Instance.HideLoading();
            FinishAction("CreateTokenServiceCall");
        }

        //################################# Add Card #########################

        private void AddCardButton_OnClick()
        {
            // Opens the add-payment page and passes ConfirmOrder as the page that follows it.
            var orderPayment = new NextPage(typeof(UI.Views.AddPaymentMethod), new NextPage(typeof(UI.Views.Order.ConfirmOrder)));
            MyNav.PushSync(orderPayment, false, false, false, false);
        }


        //################################# Card #########################

        private void AddCard(CardInfo card)
        {
            var item = new SelectCardList(card, tracking);
            item.OnSelectClick += NewCard_OnSelectClick;
            item.OnExpandedClick += NewCard_OnExpandedClick;
            CardList.Add(item);
        }

        private void NewCard_OnSelectClick(CardInfo sender)
        {
            if (PerformAction("NewCard_OnSelectClick", false) == false) return;
            // The loading dialog stays up through the default-card update and the card reload,
            // until ProcessGetCardDetailsCompleted or the token or verification flow closes it.
            Device.BeginInvokeOnMainThread(() => UserDialogs.Instance.ShowLoading("Authenticating..."));
            serviceClient.SetDefaultCardCompleted += ServiceClient_SetDefaultCardCompleted;
            serviceClient.SetDefaultCardAsync(SharedData.Instance.GetSecurity(), sender.Token);
        }

        private void NewCard_OnExpandedClick(SelectCardList sender)
        {
            // Collapses every other card so that only the tapped one can be expanded, then asks
            // its view cell to resize to fit the new content.
            foreach (var cardItem in CardList)
            {
                if (cardItem != sender)
                    cardItem.IsExpanded = false;
            }
            SharedFunctions.Instance.GetViewCellFromParent(sender.Parent)?.ForceUpdateSize();
        }

        private void ServiceClient_SetDefaultCardCompleted(object sender, SetDefaultCardCompletedEventArgs e)
        {
            serviceClient.SetDefaultCardCompleted -= ServiceClient_SetDefaultCardCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessSetDefaultCardCompleted(e));
        }

        private void ProcessSetDefaultCardCompleted(SetDefaultCardCompletedEventArgs e)
        {
            if (e.Error != null) { TriggerError("Update Default Card Error", e.Error, "NewCard_OnSelectClick"); return; }
            if (e.Result == null) { TriggerError("Update Default Card Error", "No results returned", "-1", "NewCard_OnSelectClick"); return; }
            if (e.Result.Success == false) { TriggerError("Update Default Card Error", e.Result, "NewCard_OnSelectClick"); return; }
            FinishAction("NewCard_OnSelectClick");
            // The flag is set before the reload, so ProcessGetCardDetailsCompleted treats this
            // reload as a card selection and starts verification.
            selectedItem = true;
            GetCards();
        }

        private void GetCards()
        {
            if (PerformAction("GetCards", false) == false) return;
            serviceClient.GetCardDetailsCompleted += ServiceClient_GetCardDetailsCompleted;
            serviceClient.GetCardDetailsAsync(SharedData.Instance.GetSecurity());
        }

        private void ServiceClient_GetCardDetailsCompleted(object sender, GetCardDetailsCompletedEventArgs e)
        {
            serviceClient.GetCardDetailsCompleted -= ServiceClient_GetCardDetailsCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessGetCardDetailsCompleted(e));
        }

        private void ProcessGetCardDetailsCompleted(GetCardDetailsCompletedEventArgs e)
        {
            if (e.Error != null) { TriggerError("Refresh Card List Error", e.Error, "GetCards"); return; }
            if (e.Result == null) { TriggerError("Refresh Card List Error", "No results returned", "-1", "GetCards"); return; }
            if (e.Result.Success == false) { TriggerError("Refresh Card List Error", e.Result, "GetCards"); return; }

            // The fresh encrypted card string replaces the stored one; SetupScreen then decrypts
            // it and rebuilds the list.
            SharedData.Instance.CurrentUser.MyCards = e.Result.CardDetails;
            SetupScreen();
            if (selectedItem)
            {
                tracking.TrackEvent(new EventData("order", "card-selected"));

                // Verification runs only with a valid client token; if there is none, a new token
                // is requested and the loading dialog closes once it arrives.
                if (BraintreeHelpers.IsTokenValid())
                {
                    // After SetupScreen the card marked default, which is the one just set on the
                    // server, is found by IsDefault. Its nonce goes to SecureVerify as-is,
                    // together with a 3D Secure payload built from that nonce and the first item
                    // of the stored token.
                    var defaultCard = cardList.FirstOrDefault(c => c.FullCardDetails.IsDefault);
                    var nonceEncrypted = defaultCard.FullCardDetails.Nonce;

                    DependencyService.Get<IBraintreeDropin>().SecureVerify(SharedData.Instance.BraintreeToken.Item1, nonceEncrypted, BraintreeHelpers.Generate3DSecurePayload(nonceEncrypted), false);
                }
                else
                    CreateTokenServiceCall();
            }
            else
                UserDialogs.Instance.HideLoading();
            FinishAction("GetCards");
        }
    }
}
