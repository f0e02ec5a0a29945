/*
 * Shows the signed-in account's saved cards and carries out default and delete actions through the
 * shared service client. The constructor calls GetCards. Its completion handler stores the
 * returned encrypted card string on the current user, then SetupScreen decrypts that string and
 * rebuilds CardList, putting the default card first. A default or delete tap sends its request;
 * ProcessCardChange checks the outcome and calls GetCards again, so the list always comes back
 * from the service. PerformAction and FinishAction keys ("GetCards", "CardChange") bracket each
 * request.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    /// <summary>
    /// The account's saved cards: add one, make one the default, or delete one. The list is
    /// reloaded from the service after every change.
    /// </summary>
    public class PaymentDetails : DisposableViewModel
    {
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Controls.Button AddCardButton { get; } = new Controls.Button("Add payment option", Controls.Button.ButtonTypes.Green);

        private readonly Tracking.Tracking tracking;
        /// <summary>
        /// This client comes from RepeatService.Instance. Each Completed handler below detaches
        /// itself when it runs, so a later call on the same client does not run it again.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        private ObservableCollection<CardListItem> cardList;

        public PaymentDetails()
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Your Account";
            ScreenHeader.TitleText = "Payment details";
            ScreenHeader.SubTitle = "Add, edit or delete the cards you have saved on this account.";
            ScreenHeader.MyNav.NavTracking = tracking;

            AddCardButton.OnClick += AddCardButton_OnClick;
            AddCardButton.SetTracking(tracking, "AddCardButton");

            // The view is tracked as soon as the request has been sent, before any cards have
            // arrived.
            GetCards();
            tracking.TrackView("/account/payment-details");
        }

        public ObservableCollection<CardListItem> CardList
        {
            get => cardList;
            set { cardList = value; OnPropertyChanged(nameof(CardList)); }
        }

        /// <summary>
        /// Always reads null so the list keeps no highlighted row; each card has its own buttons.
        /// </summary>
        public CardListItem SelectedItem { get { return null; } set { OnPropertyChanged(nameof(SelectedItem)); } }

        public override void Dispose()
        {
            AddCardButton.OnClick -= AddCardButton_OnClick;
        }

        /// <summary>
        /// Rebuilds the list from the stored (encrypted) cards, the default card first.
        /// </summary>
        public void SetupScreen()
        {
            // A fresh collection is assigned through the setter, so the bound list is replaced as
            // a whole on each reload.
            CardList = new ObservableCollection<CardListItem>();
            // MyCards holds the encrypted, serialised list, which is decrypted with the session
            // key. A null deserialisation gives an empty list, so the page shows no cards instead
            // of failing.
            var cards = GenericFunctions.DeSerialize<List<CardInfo>>(Cryptography.AESDecrypt(SharedData.Instance.SessionKey, SharedData.Instance.CurrentUser.MyCards), true) ?? new List<CardInfo>();
            // Sorting descending on the bool puts true first and keeps the other cards in stored
            // order. Cards A (not default), B (default), C (not default) appear as B, A, C.
            foreach (var card in cards.OrderByDescending(b => b.IsDefault))
            {
                var item = new CardListItem(card, tracking);
                item.OnDeleteClick += Card_OnDeleteClick;
                item.OnDefaultClick += Card_OnDefaultClick;
                item.OnExpandedClick += Card_OnExpandedClick;
                CardList.Add(item);
            }

            // Ends the loading indicator that GetCards showed.
            UserDialogs.Instance.HideLoading();
        }

        private void AddCardButton_OnClick()
        {
            // The card is added for the account, so afterwards this page is refreshed.
            MyNav.PushSync(new NextPage(typeof(UI.Views.AddPaymentMethod), new NextPage(typeof(UI.Views.Menu.PaymentDetails))));
        }

        private void Card_OnExpandedClick(CardListItem sender)
        {
            // Every card except the tapped one is collapsed; the tapped card keeps whatever
            // IsExpanded value it has.
            foreach (var cardItem in CardList.Where(b => b != sender))
            {
                cardItem.IsExpanded = false;
            }
            // The row's height has changed, so its view cell is told to re-measure. If no cell is
            // found, the null check skips this.
            SharedFunctions.Instance.GetViewCellFromParent(sender.Parent)?.ForceUpdateSize();
        }

        private void Card_OnDefaultClick(CardInfo sender)
        {
            // Default and delete share the "CardChange" key, which ProcessCardChange passes on to
            // FinishAction or TriggerError.
            if (!PerformAction("CardChange")) return;
            UserDialogs.Instance.ShowLoading();
            // The handler is attached before the call starts, so the completion cannot be missed.
            // The card is identified to the service by its Token.
            serviceClient.SetDefaultCardCompleted += ServiceClient_SetDefaultCardCompleted;
            serviceClient.SetDefaultCardAsync(SharedData.Instance.GetSecurity(), sender.Token);
        }

        private void Card_OnDeleteClick(CardInfo sender)
        {
            if (!PerformAction("CardChange")) return;
            UserDialogs.Instance.ShowLoading();
            serviceClient.DeleteCardCompleted += ServiceClient_DeleteCardCompleted;
            serviceClient.DeleteCardAsync(SharedData.Instance.GetSecurity(), sender.Token);
        }

        private void ServiceClient_SetDefaultCardCompleted(object sender, SetDefaultCardCompletedEventArgs e)
        {
            serviceClient.SetDefaultCardCompleted -= ServiceClient_SetDefaultCardCompleted;
            // Result rethrows the call's Error, so it is read only when Error is null. Handling
            // then moves to the main thread because it changes the UI.
            Device.BeginInvokeOnMainThread(() => ProcessCardChange("Update Default Card Error", e.Error, e.Error == null ? e.Result : null));
        }

        private void ServiceClient_DeleteCardCompleted(object sender, DeleteCardCompletedEventArgs e)
        {
            serviceClient.DeleteCardCompleted -= ServiceClient_DeleteCardCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessCardChange("Delete Card Error", e.Error, e.Error == null ? e.Result : null));
        }

        private void ProcessCardChange(string errorTitle, System.Exception error, RepeatsAppService.Models.Results.BaseResult result)
        {
            // Checked in order: call error, then missing result, then a result the service marked
            // unsuccessful. Each failure stops here with the "CardChange" key.
            if (error != null) { TriggerError(errorTitle, error, "CardChange"); return; }
            if (result == null) { TriggerError(errorTitle, "No results returned", "-1", "CardChange"); return; }
            if (!result.Success) { TriggerError(errorTitle, result, "CardChange"); return; }

            FinishAction("CardChange");
            // After success the list is fetched again rather than edited locally, so both the
            // order and the stored MyCards come from the service. The loading indicator is shown
            // again and stays until SetupScreen hides it.
            GetCards();
        }

        private void GetCards()
        {
            if (!PerformAction("GetCards")) return;
            UserDialogs.Instance.ShowLoading();
            serviceClient.GetCardDetailsCompleted += ServiceClient_GetCardDetailsCompleted;
            serviceClient.GetCardDetailsAsync(SharedData.Instance.GetSecurity());
        }

        private void ServiceClient_GetCardDetailsCompleted(object sender, GetCardDetailsCompletedEventArgs e)
        {
            serviceClient.GetCardDetailsCompleted -= ServiceClient_GetCardDetailsCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                if (e.Error != null) { TriggerError("Refresh Card List Error", e.Error, "GetCards"); return; }
                if (e.Result == null) { TriggerError("Refresh Card List Error", "No results returned", "-1", "GetCards"); return; }
                if (!e.Result.Success) { TriggerError("Refresh Card List Error", e.Result, "GetCards"); return; }

                // The new encrypted string replaces the signed-in user's copy, which SetupScreen
                // then decrypts; anything else reading CurrentUser.MyCards sees it too.
                SharedData.Instance.CurrentUser.MyCards = e.Result.CardDetails;
                // The key is released before the list is rebuilt.
                FinishAction("GetCards");
                SetupScreen();
            });
        }
    }
}
