/*
 * Drives the checkout screen where the user explains why an order is being placed early. On
 * construction it asks the service for the list of reasons, and the combo box is filled once the
 * reply is handled on the main thread. Picking "Other" reveals a free-text box, and that box's
 * length counter and validity steer the Continue button. On Continue, the typed text (when the box
 * is shown) or the chosen reason is stored on the shared new order, and the next page replaces
 * this one. Dispose detaches the handlers the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.Popups;
using RepeatsAppService;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;
using Device = Xamarin.Forms.Device;

namespace RepeatsApp.ViewModels.Order
{
    public class EarlyOrder : DisposableViewModel
    {
        #region Fields

        /// <summary>
        /// Used by both the text length rule and the counter; the rule's message repeats 120 as a
        /// literal rather than reading this constant.
        /// </summary>
        private const int CharLimit = 120;

        private readonly Tracking.Tracking tracking;

        private readonly NextPage nextPage;

        /// <summary>
        /// Taken once from the shared service instance, so the completion event subscribed in
        /// GetEarlyOrderReasons lives on that shared client.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient =
            RepeatService.Instance.ServiceClient;

        private int charsRemaining = CharLimit;

        #endregion


        #region Properties

        public MainHeader ScreenHeader { get; } = new MainHeader(true);

        /// <summary>
        /// Starts disabled. It is enabled only by EarlyOrderReason_OnReturn for a valid reason
        /// other than "Other", or by UpdateTextCounter when the typed text passes its rules.
        /// </summary>
        public Button ContinueButton { get; } =
            new Button("Continue", Button.ButtonTypes.Green) { IsDisabled = true };

        public ComboBox EarlyOrderReason { get; set; } =
            new ComboBox("Reason for ordering early")
            {
                ValidationRules = new List<IValidation>
                {
                    new IsNotEmpty("You must select an option")
                }
            };

        /// <summary>
        /// Hidden until "Other" is chosen. The pattern accepts one or more letters, digits,
        /// underscores or whitespace, so "Moving house" passes while "Moving house!" fails on the
        /// exclamation mark.
        /// </summary>
        public TextBox EarlyOrderText { get; set; } =
            new TextBox("Please provide details")
            {
                ValidationRules = new List<IValidation>
                {
                    new IsNotEmpty("You must provide a reason"),
                    new IsBelowCharLimit(CharLimit, "Your reason cannot exceed 120 characters"),
                    new IsCustomRegMatch(new Regex(@"^[\w\s]+$"), "Your reason cannot include symbols"),
                },
                IsVisible = false
            };

        #endregion


        #region Constructors

        public EarlyOrder(NextPage nextPage)
        {
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Confirm Early Order";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.TitleText = "Confirm early order";
            ScreenHeader.MyNav.NavTracking = tracking;

            this.nextPage = nextPage;

            ContinueButton.OnClick += ContinueButton_OnClick;
            ContinueButton.SetTracking(tracking, "ContinueButton");

            EarlyOrderReason.OnReturnCommand += EarlyOrderReason_OnReturn;
            EarlyOrderText.OnTextChanged += UpdateTextCounter;

            // Starts the reason request. The loading indicator it shows is hidden directly only in
            // the success branch of ProcessGetEarlyOrderReasonsComplete.
            GetEarlyOrderReasons();

            tracking.TrackView("/checkout/early-order");
        }

        #endregion


        #region Delegates/Properties

        public int CharsRemaining
        {
            // Get current CharsRemaining value
            get => charsRemaining;

            // Set new value
            set
            {
                charsRemaining = value;

                // Signal ViewModel property changed
                OnPropertyChanged("CharsRemaining");
            }
        }

        #endregion


        #region Overrides

        public override void Dispose()
        {
            ContinueButton.OnClick -= ContinueButton_OnClick;
            EarlyOrderReason.OnReturnCommand -= EarlyOrderReason_OnReturn;
            EarlyOrderText.OnTextChanged -= UpdateTextCounter;
        }

        #endregion


        #region Event Handlers

        private void ContinueButton_OnClick()
        {
            if (!ValidateData()) return;

            // Example: with "Other" chosen and "Away for work" typed, the order gets "Away for
            // work". Otherwise it gets the combo box text, and any text left in the hidden box is
            // ignored.
            SharedData.Instance.NewOrder.EarlyOrderReason = EarlyOrderText.IsVisible ? EarlyOrderText.Text : EarlyOrderReason.Text;

            MyNav.PushSync(nextPage, replace: true);
        }

        private void EarlyOrderReason_OnReturn()
        {
            // Choosing "Other" clears the box so earlier text is not carried over. The Continue
            // button is left as it is until typing calls UpdateTextCounter.
            if (EarlyOrderReason.Text == "Other")
            {
                EarlyOrderText.IsVisible = true;
                EarlyOrderText.Text = string.Empty;
            }
            else
            {
                ContinueButton.IsDisabled = !EarlyOrderReason.IsValid();
                EarlyOrderText.IsVisible = false;
            }
        }

        private bool ValidateData()
        {
            // The text box is checked only while it is visible, so its state affects whether
            // Continue proceeds only when "Other" is chosen.
            return EarlyOrderReason.IsValid() && EarlyOrderText.IsValid();
        }

        private void UpdateTextCounter()
        {
            // Clamped at zero: 30 characters gives 120 - 30 = 90, while 120 or more characters
            // gives 0 rather than a negative count.
            CharsRemaining = EarlyOrderText.Text.Length<CharLimit ? CharLimit - EarlyOrderText.Text.Length : 0;

            ContinueButton.IsDisabled = !EarlyOrderText.IsValid();
        }


        #endregion


        #region Service Helpers

        private void GetEarlyOrderReasons()
        {
            // When PerformAction returns false, the call ends before the loading indicator is
            // shown or the event is subscribed, so nothing needs undoing.
            if (!PerformAction(nameof(GetEarlyOrderReasons), false)) return;

            UserDialogs.Instance.ShowLoading();
            try
            {

                // Subscribed just before each request. The completion handler unsubscribes itself,
                // so repeated requests do not pile up handlers on the shared client.
                serviceClient.GetEarlyOrderOptionsCompleted += ServiceClient_GetEarlyOrderReasonsCompleted;
                serviceClient.GetEarlyOrderOptionsAsync(SharedData.Instance.GetSecurity());

            }
            catch (Exception e)
            {
                TriggerError("Error getting early order reasons", e, nameof(GetEarlyOrderReasons));
            }
        }

        private void ServiceClient_GetEarlyOrderReasonsCompleted(
            object sender,
            GetEarlyOrderOptionsCompletedEventArgs e)
        {
            serviceClient.GetEarlyOrderOptionsCompleted -= ServiceClient_GetEarlyOrderReasonsCompleted;
            // The completion may arrive off the UI thread, and handling it sets bound items and
            // dialogs, so the work is moved to the main thread.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                ProcessGetEarlyOrderReasonsComplete(e);
            });
        }

        private void ProcessGetEarlyOrderReasonsComplete(GetEarlyOrderOptionsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Early Order Reasons Error", e.Error, nameof(GetEarlyOrderReasons));
            }
            else if (e.Result == null)
            {
                TriggerError("Get Early Order Reasons Error", "No results returned", "-1", nameof(GetEarlyOrderReasons));
            }
            else if (e.Result.MessageCode == BaseResult.MessageCodes.SessionIdNotFound ||
                e.Result.MessageCode == BaseResult.MessageCodes.SessionTokenMissMatch)
            {
                // An expired or mismatched session is replaced with a temporary one, and the user
                // is asked to try again instead of being shown the raw result.
                CreateTempSession(false);

                TriggerError("Get Early Order Reasons Error", "Session expired, please try again.", "-1", nameof(GetEarlyOrderReasons));
            }
            else if (!e.Result.Success)
            {
                TriggerError("Get Early Order Reasons Error", e.Result, nameof(GetEarlyOrderReasons));
            }
            else
            {
                // Only this branch calls HideLoading and FinishAction directly; the other branches
                // go through TriggerError.
                EarlyOrderReason.Items = e.Result.EarlyOrderReasons.ToList();
                UserDialogs.Instance.HideLoading();

                FinishAction(nameof(GetEarlyOrderReasons));
            }
        }

        #endregion

    }
}
