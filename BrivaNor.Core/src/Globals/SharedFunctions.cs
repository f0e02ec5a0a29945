/*
 * Lazily created singleton that gathers app-wide plumbing: watching connectivity, checking the
 * session and adding a payment card. Its constructor subscribes to connectivity changes, and each
 * change runs on the main thread. When internet access is present it pings the service, which
 * either pops the NoConnection and CantReachService pages or pushes CantReachService. Adding a
 * card runs a chain of steps: AddCard, SaveCardCall (plain or 3DS), a completion handler,
 * GetCardDetailsCall, and finally ProcessGetCardDetailsComplete, which stores the cards and
 * navigates using the nextPage kept by AddCard. Each service call subscribes its Completed handler
 * just before starting, and the handler removes itself first before handing off to the main
 * thread.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using RepeatsApp.Models;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Login;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.UI.Views.Order;
using Xamarin.Essentials;
using Xamarin.Forms;
using ViewCell = Xamarin.Forms.ViewCell;

namespace RepeatsApp.Globals
{
    public class SharedFunctions : LocalBusinessLogic.ViewModelBase
    {
        /// <summary>
        /// Backing field for Instance, created on its first read, which is also when the
        /// connectivity subscription starts.
        /// </summary>
        private static SharedFunctions instance;

        /// <summary>
        /// Kept by AddCard and read by ProcessGetCardDetailsComplete once the card list is
        /// refreshed; null there means pop to the root page.
        /// </summary>
        private NextPage nextPage;
        /// <summary>
        /// In this class serviceClient carries the session and card calls, while pingClient is used
        /// only for PingAsync.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatsAppService.RepeatService.Instance.ServiceClient;
        private readonly RepeatsAppSrvClient pingClient = RepeatsAppService.RepeatService.Instance.PingClient;

        /// <summary>
        /// Raised by ChangeStatusColour with the caller's isDefault value.
        /// </summary>
        public delegate void ChangeStatusColourEvent(bool isDefault);

        /// <summary>
        /// Raised by ProcessPingComplete when a ping finishes without error.
        /// </summary>
        public delegate void HasConnection();

        private SharedFunctions()
        {
            // Subscribed for the singleton's lifetime; nothing in this class removes it.
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
        }

        public event ChangeStatusColourEvent ChangeStatus;

        public event HasConnection IsConnected;

        //This is a singleton class
        public static SharedFunctions Instance
        {
            get { return instance ?? (instance = new SharedFunctions()); }
        }

        public bool IsLoggedOut { get; set; }

        public void Init()
        {
        }

        public void AddCard(string nonceData, NextPage nextPage, bool is3DS = false)
        {
            // nextPage is stored even when SaveCardCall returns early because PerformAction
            // refused the call.
            SaveCardCall(nonceData, is3DS);
            this.nextPage = nextPage;
        }

        public void Display3DSError()
        {
            // Dialog calls run on the main thread; HideLoading clears the spinner that
            // SaveCardCall showed before the alert appears.
            Device.BeginInvokeOnMainThread(() =>
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert("An error occurred while performing 3D-Secure authentication. Please try again. If this error persists, please contact your payment provider to confirm your security credentials then please try again.", "3DS Failed");
            });
        }

        /// <summary>
        /// Returns the last day of the expiry month. Example: "2", "2024" gives 1 Feb 2024, then 1
        /// Mar 2024, then 29 Feb 2024. A two-digit year such as "24" is used as year 24.
        /// Non-numeric text throws FormatException, and a month outside 1–12 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public DateTime ConvertCardDateToRealDate(string expiryMonth, string expiryYear)
        {
            DateTime fromDate = new DateTime(Convert.ToInt32(expiryYear), Convert.ToInt32(expiryMonth), 1);

            return fromDate.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// Without internet access it pushes NoConnection and sends no ping. Otherwise it
        /// optionally shows "Connecting..." and pings; ProcessPingComplete hides that spinner
        /// later.
        /// </summary>
        public void ProcessConnectvityChanged(bool showLoading = true)
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                MyNav.PushSync(new NextPage(typeof(UI.Views.NoConnection)));
            }
            else
            {
                if (showLoading)
                {
                    UserDialogs.Instance.ShowLoading("Connecting...");
                }

                // The handler is added on each call and removes itself when it fires, so each
                // outstanding ping has exactly one subscription.
                pingClient.PingCompleted += PingClient_PingCompleted;
                pingClient.PingAsync();
            }
        }

        public void ChangeStatusColour(bool isDefault = true)
        {
            ChangeStatus?.Invoke(isDefault);
        }

        /// <summary>
        /// Walks up the Parent chain recursively until it finds an element whose exact runtime type
        /// is ViewCell, so a subclass of ViewCell does not match. At the top of the tree Parent is
        /// null and GetType throws; the catch turns that, or a null value, into a null result.
        /// </summary>
        public ViewCell GetViewCellFromParent(Xamarin.Forms.Element value)
        {
            try
            {
                var parent = value.Parent;

                if (parent.GetType() == typeof(ViewCell)) return parent as ViewCell;

                return GetViewCellFromParent(parent);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Call Session Check
        /// </summary>
        public void CheckSession()
        {
            // When PerformAction refuses the "CheckSession" action, no request is sent.
            if (!PerformAction("CheckSession", false))
                return;

            serviceClient.CheckSessionCompleted += ServiceClient_CheckSessionCompleted;
            serviceClient.CheckSessionAsync(SharedData.Instance.GetSecurity());
        }

        /// <summary>
        /// HasLoggedOut runs before the code is inspected, so any call, even one with an unlisted
        /// code, sets IsLoggedOut. SessionAuthExpired pushes ReAuth. SessionAuthDeactivated
        /// replaces the root with Splash and shows the reason, or a default reason if it is blank.
        /// Other codes do nothing further.
        /// </summary>
        public async Task HandleSessionError(int errorCode, string reason = "")
        {
            if (HasLoggedOut())
            {
                return;
            }

            // go to pin screen
            if (errorCode == (int)ErrorCodes.SessionAuthExpired)
            {
                await MyNav.Push(new NextPage(typeof(ReAuth), null, "Session Expired"));
            }

            // Session deactivated
            else if (errorCode == (int)ErrorCodes.SessionAuthDeactivated)
            {
                if (string.IsNullOrWhiteSpace(reason))
                {
                    reason = "Session de-activated";
                }

                // The root is replaced and awaited first, so the alert appears over Splash.
                await MyNav.PushNewRootAsync(new Splash(), false);
                UserDialogs.Instance.Alert(reason, "Logged out.");
            }
        }

        /// <summary>
        /// Inspects the page just below the top of the stack. Example: with the stack [Home,
        /// ConfirmOrder, X], Count - 2 = 1 picks ConfirmOrder, and its nonce and last four digits
        /// are returned. Any other page gives a NextPage with empty strings. So does a stack with
        /// fewer than two pages, where index -1 throws and the catch handles it.
        /// </summary>
        public NextPage GetSecuredConfirmOrder()
        {
            try
            {
                var currentPageCount = MyNav.Instance.Navigation.NavigationStack.Count - 2;

                if (MyNav.Instance.Navigation.NavigationStack[currentPageCount] is ConfirmOrder page)
                    return new NextPage(typeof(ConfirmOrder), page.ActiveThreeDSecureNonce, page.CardLastFour);
            }
            catch
            {
                return new NextPage(typeof(ConfirmOrder), string.Empty, string.Empty);
            }

            return new NextPage(typeof(ConfirmOrder), string.Empty, string.Empty);
        }

        /// <summary>
        /// Returns false only for RepeatsList and OrderHistory, and true for every other type,
        /// including null.
        /// </summary>
        public bool GetHideLoading(Type pageType)
        {
            var hasLoading = true;

            if (pageType == typeof(RepeatsList) || pageType == typeof(OrderHistory))
            {
                hasLoading = false;
            }

            return hasLoading;
        }

        /// <summary>
        /// Carries InBasket over from the current list onto each returned item. Matching tries
        /// ItemGuid first, then DmdCode (non-blank on both sides), then the first item with an
        /// equal Description and Dosage. Every returned item is kept even without a match, and
        /// current items missing from the result are dropped.
        /// </summary>
        public void RefreshRepeatsListForExemptions(UpdateIsExemptCompletedEventArgs e)
        {
            // The exemption flag on the current user's details is set to false whatever the result
            // holds.
            SharedData.Instance.CurrentUser.MyDetails.IsExempt = false;
            var repeatItemList = new ObservableCollection<RepeatsAppService.Models.Data.RepeatItem>();

            // Example: an existing item with DmdCode "X" and InBasket true, plus a returned item
            // with a new ItemGuid but the same DmdCode, gives a returned item with InBasket true.
            foreach (var myRepeat in e.Result.Result)
            {
                var repeat = SharedData.Instance.CurrentUser.MyRepeatItems.FirstOrDefault(b => b.ItemGuid == myRepeat.ItemGuid);

                if (repeat != null)
                {
                    myRepeat.InBasket = repeat.InBasket;
                    repeatItemList.Add(myRepeat);
                    continue;
                }

                // A blank code skips this tier; the inner predicate also excludes blank codes on
                // stored items, so two blanks never match.
                if (!string.IsNullOrWhiteSpace(myRepeat.DmdCode))
                {
                    repeat = SharedData.Instance
                        .CurrentUser.MyRepeatItems
                        .FirstOrDefault(b => !string.IsNullOrWhiteSpace(b.DmdCode) && b.DmdCode == myRepeat.DmdCode);

                    if (repeat != null)
                    {
                        myRepeat.InBasket = repeat.InBasket;
                        repeatItemList.Add(myRepeat);
                        continue;
                    }
                }

                // Uses == on both fields, so two null Descriptions with equal Dosages count as a
                // match.
                repeat = SharedData.Instance
                    .CurrentUser.MyRepeatItems
                    .FirstOrDefault(b => b.Description == myRepeat.Description && b.Dosage == myRepeat.Dosage);

                if (repeat != null)
                {
                    myRepeat.InBasket = repeat.InBasket;
                    repeatItemList.Add(myRepeat);
                }
                else
                {
                    repeatItemList.Add(myRepeat);
                }
            }

            // A new collection replaces the old one rather than the old one being edited in place.
            SharedData.Instance.CurrentUser.MyRepeatItems = repeatItemList;
        }

        /// <summary>
        /// On the first call with IsLoggedOut false, it sets the flag to true and then returns
        /// false unless a login page is on the stack. Every later call returns true at once, so
        /// only the first session error is handled. Nothing in this class resets the flag; only
        /// outside code setting IsLoggedOut does.
        /// </summary>
        private bool HasLoggedOut()
        {
            if (IsLoggedOut)
            {
                return true;
            }
            else
            {
                IsLoggedOut = true;
            }

            // A non-null Item1 from FindPage is taken to mean that login page is present, and the
            // error is then ignored.
            if (MyNav.FindPage(typeof(ReAuth)).Item1 != null)
            {
                return true;
            }

            if (MyNav.FindPage(typeof(LoginPassword)).Item1 != null)
            {
                return true;
            }

            if (MyNav.FindPage(typeof(LoginPin)).Item1 != null)
            {
                return true;
            }

            if (MyNav.FindPage(typeof(LoginFull)).Item1 != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The 3DS flag picks AddCardSecure over AddCard; both send the current security data and
        /// the nonce. The catch only covers exceptions thrown while starting the call; failures of
        /// the request itself arrive later through e.Error in the completion handlers.
        /// </summary>
        private void SaveCardCall(string cardNonce, bool is3DS = false)
        {
            if (!PerformAction("SaveCardCall", false))
                return;

            // This spinner is hidden in ProcessGetCardDetailsComplete once the chain succeeds.
            Device.BeginInvokeOnMainThread(() =>
            {
                UserDialogs.Instance.ShowLoading(null);
            });

            try
            {
                if (is3DS)
                {
                    serviceClient.AddCardSecureCompleted += ServiceClient_AddCardSecureCompleted;
                    serviceClient.AddCardSecureAsync(SharedData.Instance.GetSecurity(), cardNonce);
                }
                else
                {
                    serviceClient.AddCardCompleted += ServiceClient_AddCardCompleted;
                    serviceClient.AddCardAsync(SharedData.Instance.GetSecurity(), cardNonce);
                }
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, "SaveCardCall");
            }
        }

        private void ServiceClient_AddCardCompleted(object sender, AddCardCompletedEventArgs e)
        {
            // Removing the handler first keeps the next SaveCardCall, which adds it again, from
            // firing it twice for one result.
            serviceClient.AddCardCompleted -= ServiceClient_AddCardCompleted;

            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessAddCardComplete(e);
            });
        }

        private void ServiceClient_AddCardSecureCompleted(object sender, AddCardSecureCompletedEventArgs e)
        {
            // Self-removal for the same reason as the plain AddCard handler.
            serviceClient.AddCardSecureCompleted -= ServiceClient_AddCardSecureCompleted;

            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessAddCardSecureComplete(e);
            });
        }

        /// <summary>
        /// Checks run in order: transport error, null result, then unsuccessful result. Each
        /// reports under "SaveCardCall" and stops, and only success moves on to fetching card
        /// details.
        /// </summary>
        private void ProcessAddCardComplete(AddCardCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Add Card Error", e.Error, "SaveCardCall");

                return;
            }

            if (e.Result == null)
            {
                TriggerError("Add Card Error", "No results returned", "-1", "SaveCardCall");

                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Add Card Error", e.Result, "SaveCardCall");

                return;
            }

            // The save action is closed before GetCardDetailsCall opens its own action through
            // PerformAction.
            FinishAction("SaveCardCall");

            GetCardDetailsCall();
        }

        /// <summary>
        /// Same three checks and chaining as ProcessAddCardComplete, differing only in the error
        /// titles.
        /// </summary>
        private void ProcessAddCardSecureComplete(AddCardSecureCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Add Card Secure Error", e.Error, "SaveCardCall");

                return;
            }

            if (e.Result == null)
            {
                TriggerError("Add Card Secure Error", "No results returned", "-1", "SaveCardCall");

                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Add Card Secure Error", e.Result, "SaveCardCall");

                return;
            }

            FinishAction("SaveCardCall");

            GetCardDetailsCall();
        }

        /// <summary>
        /// Call GetCardDetails
        /// </summary>
        private void GetCardDetailsCall()
        {
            // When PerformAction refuses, the chain stops here with the spinner still showing.
            if (!PerformAction("GetCardDetailsCall", false))
                return;

            try
            {
                serviceClient.GetCardDetailsCompleted += ServiceClient_GetCardDetailsCompleted;
                serviceClient.GetCardDetailsAsync(SharedData.Instance.GetSecurity());
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, "GetCardDetailsCall");
            }
        }

        private void ServiceClient_GetCardDetailsCompleted(object sender, GetCardDetailsCompletedEventArgs e)
        {
            // Unsubscribes before marshalling, for the same reason as the card-save handlers.
            serviceClient.GetCardDetailsCompleted -= ServiceClient_GetCardDetailsCompleted;

            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessGetCardDetailsComplete(e);
            });
        }

        /// <summary>
        /// On success it stores the cards, closes the action and hides the spinner. It then removes
        /// AddPaymentMethod and either pops to root when nextPage is null, or refreshes the page
        /// below. If that page is not a SelectPayment, the catch pushes nextPage, or, when nextPage
        /// is PaymentDetails, refreshes that page at the same index instead.
        /// </summary>
        private void ProcessGetCardDetailsComplete(GetCardDetailsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Card Details Error", e.Error, "GetCardDetailsCall");

                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Card Details Error", "No results returned", "-1", "GetCardDetailsCall");

                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Card Details Error", e.Result, "GetCardDetailsCall");

                return;
            }

            // The fetched list replaces the user's stored cards before any navigation, so
            // refreshed pages read the new cards.
            SharedData.Instance.CurrentUser.MyCards = e.Result.CardDetails;

            FinishAction("GetCardDetailsCall");

            UserDialogs.Instance.HideLoading();

            // Worked out before AddPaymentMethod is removed (the removal may take effect at once),
            // so this is the page below it.
            var currentPageCount = MyNav.Instance.Navigation.NavigationStack.Count - 2;

            MyNav.RemovePage(typeof(AddPaymentMethod));

            // A null nextPage sends the user straight back to the root page.
            if (nextPage == null)
            {
                MyNav.PopToRootSync();

                return;
            }

            try
            {
                ((SelectPayment)MyNav.Instance.Navigation.NavigationStack[currentPageCount]).RefreshCards();
            }
            catch (Exception)
            {
                // Reached when the cast to SelectPayment fails or the index is out of range.
                if (nextPage.PageType != typeof(PaymentDetails))
                {
                    MyNav.PushSync(nextPage, false, false, true, true);
                }
                else
                {
                    ((PaymentDetails)MyNav.Instance.Navigation.NavigationStack[currentPageCount]).RefreshCards();
                }
            }
        }

        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            // Connectivity events are handled on the main thread, and showLoading takes its
            // default of true, so "Connecting..." is shown.
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessConnectvityChanged();
            });
        }

        private void PingClient_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            // Removed first so the next ProcessConnectvityChanged can subscribe again without a
            // duplicate.
            pingClient.PingCompleted -= PingClient_PingCompleted;

            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessPingComplete(e);
            });
        }

        /// <summary>
        /// Each error page found anywhere in the stack causes one PopSync, so with both present two
        /// pops occur. A failed ping pushes CantReachService instead.
        /// </summary>
        private void ProcessPingComplete(PingCompletedEventArgs e)
        {
            UserDialogs.Instance.HideLoading();

            if (e.Error == null)
            {
                IsConnected?.Invoke();

                var noConnCurrentPage = MyNav.Instance.Navigation.NavigationStack.Where(b => b.GetType().Equals(typeof(UI.Views.NoConnection))).Any();
                var noServiceCurrentPage = MyNav.Instance.Navigation.NavigationStack.Where(b => b.GetType().Equals(typeof(UI.Views.CantReachService))).Any();

                if (noConnCurrentPage)
                {
                    MyNav.PopSync();
                }

                if (noServiceCurrentPage)
                {
                    MyNav.PopSync();
                }
            }
            else
            {
                MyNav.PushSync(new NextPage(typeof(UI.Views.CantReachService)));
            }
        }

        /// <summary>
        /// async void matches the event handler signature; the handler removes itself before
        /// awaiting the main-thread work.
        /// </summary>
        private async void ServiceClient_CheckSessionCompleted(object sender, CheckSessionCompletedEventArgs e)
        {
            serviceClient.CheckSessionCompleted -= ServiceClient_CheckSessionCompleted;

            await Device.InvokeOnMainThreadAsync(async () =>
            {
                await ProcessCheckSessionComplete(e);
            });
        }

        private async Task ProcessCheckSessionComplete(CheckSessionCompletedEventArgs e)
        {
            // Unlike the card flow, the action is closed and the spinner hidden before the outcome
            // is checked, so every path releases them.
            FinishAction("CheckSession");

            UserDialogs.Instance.HideLoading();

            if (e.Error != null)
            {
                TriggerError("Error Checking Session", e.Error, "ProcessCheckSessionComplete");

                return;
            }

            if (e.Result == null)
            {
                TriggerError("Error Checking Session", "No results returned", "-1", "ProcessCheckSessionComplete");

                return;
            }

            if (!e.Result.Success)
            {
                // Takes the text after "Reason :" (8 characters), trimmed of spaces.
                // Example: "Denied Reason : Locked" gives "Locked". If the marker is absent,
                // the whole message is used.
                var reasonIndex = e.Result.Message.IndexOf("Reason :");
                var reason = reasonIndex >= 0 ? e.Result.Message.Substring(reasonIndex + 8).Trim() : e.Result.Message;

                // MessageCode is passed as the error code; only SessionAuthExpired and
                // SessionAuthDeactivated lead to navigation.
                await HandleSessionError(e.Result.MessageCode, reason);
            }
        }
    }
}
