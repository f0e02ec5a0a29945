/*
 * Edits the signed-in user's letterbox consent and safe place. BindData loads the saved
 * preferences from SharedData into the controls. Selection and return handlers then toggle which
 * controls and info boxes are visible and re-run IsValid, which enables or disables Save. On save,
 * LoadData writes the control values back into the shared preferences object, and that same object
 * is sent to UpdateDeliveryPreferences. On success, this page is replaced by the caller-supplied
 * nextPage. The handlers attached in the constructor are removed in Dispose.
 */
using System;
using Acr.UserDialogs;
using RepeatsAppService;
using RepeatsApp.ViewModels.Controls;
using System.Collections.Generic;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using System.Windows.Input;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    /// <summary>
    /// Dispose must be called to detach the control events wired up in the constructor.
    /// </summary>
    public class DeliveryPreferences : DisposableViewModel
    {
        private readonly Tracking.Tracking tracking;
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public SectionHead LLTConsentHead { get;} = new SectionHead("Letterbox delivery", "") {Icon = ImageSource.FromFile("Images/menu_icon_delivery.svg") };
        public SectionHead SafeplaceHead { get; } = new SectionHead("Setting a safe place", "") { Icon = ImageSource.FromFile("Images/menu_icon_delivery.svg") };
        /// <summary>
        /// All three info boxes start hidden. LLTConsentInfo appears when letterbox delivery is No,
        /// SafeplaceInfo when safe place is No, and SafeplaceFilledInfo when the combo holds text.
        /// </summary>
        public InfoBox LLTConsentInfo { get; } = new InfoBox() { InfoType = InfoBoxTypes.Warning, Text = "Please consider letterbox delivery if your property is safe to do so, " + "otherwise somebody will need to sign for your delivery. If nobody " + "is in, then you can collect your parcel or re-arrange delivery with Royal Mail for free.", IsVisible = false };
        public InfoBox SafeplaceInfo { get; } = new InfoBox() { InfoType = InfoBoxTypes.Warning, Text = "Please consider setting a safeplace in case your parcel is too large " + "for your letterbox.", IsVisible = false };
        public InfoBox SafeplaceFilledInfo { get; } = new InfoBox() { InfoType = InfoBoxTypes.Success, Text = "Great! Royal Mail will make every effort to post your item via your " + "letterbox. Where this isn't possible they will use your safeplace.", IsVisible = false };

        public BinaryChoice LLTConsent { get; }
        public BinaryChoice SafeplaceConsent { get; }
        /// <summary>
        /// BindData matches a saved safe place against the first five items case-insensitively;
        /// choosing "Other" reveals SafeplaceOther for free text.
        /// </summary>
        public ComboBox SafeplaceCombo { get; } = new ComboBox("Safeplace") { ValidationRules = new List<IValidation>() { new IsNotEmpty("Please select a safeplace") }, Items = new List<string> { "In the porch", "Leave with a neighbour", "In the garage", "In the shed", "At reception" , "Other" }, IsVisible = false };
        /// <summary>
        /// The free-text safe place must be non-empty and no longer than 200 characters.
        /// </summary>
        public TextBox SafeplaceOther { get; } = new TextBox("Specify your safeplace") { ValidationRules = new List<IValidation>() { new IsNotEmpty("Please specify your safeplace"), new IsBelowCharLimit(200, "Safeplace must be 200 characters or fewer") }, IsVisible = false };
        public Controls.Button Save { get; } = new Controls.Button("Save", Controls.Button.ButtonTypes.Green);
        public LinkLabel ControlledDrugInfo { get; } = new LinkLabel("What is a controlled drug?") { LinkColour = (Color)Application.Current.Resources["TORNEVANBlue"] };

        public ICommand LLTInfoCommand { get; }
        public ICommand SafeplaceInfoCommand { get; }

        /// <summary>
        /// The page shown after a successful save, supplied by the caller.
        /// </summary>
        private readonly NextPage nextPage;

        public DeliveryPreferences(NextPage nextPage)
        {
            tracking = new Tracking.Tracking(ToString());
            this.nextPage = nextPage;

            ScreenHeader.MyNav.PageHeader = "Your Account";
            ScreenHeader.TitleText = "Delivery preferences";
            ScreenHeader.SubTitle = "Set your letterbox preference and safeplace.";
            ScreenHeader.MyNav.NavTracking = tracking;

            // Both choices share these option instances; BindData maps a true preference to Left,
            // so Left is Yes and Right is No.
            var yes = new BinaryChoiceOption() { Text = "Yes", Value = true };
            var no = new BinaryChoiceOption() { Text = "No", Value = false };

            LLTConsent = new BinaryChoice(yes, no) { AllowNull = false };
            SafeplaceConsent = new BinaryChoice(yes, no) { AllowNull = false };

            LLTConsent.OnSelectionChange += LLTConsent_OnSelectionChange;
            SafeplaceConsent.OnSelectionChange += SafePlaceConsent_OnSelectionChange;
            Save.OnClick += Save_OnClick;

            LLTInfoCommand = new Command(() => LLTInfoAction());
            SafeplaceInfoCommand = new Command(() => SafeplaceInfoAction());
            ControlledDrugInfo.OnClick += ControlledDrugInfo_OnClick;
            SafeplaceCombo.OnReturnCommand += SafeplaceCombo_OnReturnCommand;
            SafeplaceOther.OnReturnCommand += SafeplaceOther_OnReturnCommand;

            // Runs after the handlers are attached, so any OnSelectionChange raised while loading
            // saved values reaches them.
            BindData();

            tracking.TrackView("/account/delivery-preferences");
        }
        /// <summary>
        /// Detaches each event subscribed in the constructor; the two info commands are plain
        /// commands and need no detaching.
        /// </summary>
        public override void Dispose()
        {
            LLTConsent.OnSelectionChange -= LLTConsent_OnSelectionChange;
            SafeplaceConsent.OnSelectionChange -= SafePlaceConsent_OnSelectionChange;
            Save.OnClick -= Save_OnClick;

            ControlledDrugInfo.OnClick -= ControlledDrugInfo_OnClick;
            SafeplaceCombo.OnReturnCommand -= SafeplaceCombo_OnReturnCommand;
            SafeplaceOther.OnReturnCommand -= SafeplaceOther_OnReturnCommand;
        }
        
        private void BindData()
        {
            // For example, LetterBoxConsent true selects Left (Yes), and false selects Right (No).
            LLTConsent.Selection = SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.LetterBoxConsent 
                ? BinaryChoice.SelectionOption.Left 
                : BinaryChoice.SelectionOption.Right;

            // UseSafePlace is nullable; when it is null, SafeplaceConsent is left with no
            // selection.
            if (SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.UseSafePlace != null)
            {
                if (SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.UseSafePlace == true)
                {
                    SafeplaceConsent.Selection = BinaryChoice.SelectionOption.Left;
                }
                else
                {
                    SafeplaceConsent.Selection = BinaryChoice.SelectionOption.Right;
                }
            }

            if (SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.UseSafePlace == true)
            {
                // Trimmed and lower-cased before comparing, so "  In The Shed " matches a list
                // item; the saved text itself is assigned unchanged to the combo.
                var safeplace = SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.SafePlace.ToLower().Trim();
                if (safeplace == "in the porch" || safeplace == "leave with a neighbour" || safeplace == "in the garage" || safeplace == "in the shed" || safeplace == "at reception")
                {
                    SafeplaceCombo.SelectedItem = SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.SafePlace;
                }
                else
                {
                    // Any other saved text, for example "Behind the gate", selects "Other" and
                    // goes into the free-text box.
                    SafeplaceCombo.SelectedItem = "Other";
                    SafeplaceOther.Text = SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.SafePlace;
                }
            }
        }

        private bool isSafeplaceSectionVisible;
        public bool IsSafeplaceSectionVisible
        {
            get => isSafeplaceSectionVisible;

            set
            {
                isSafeplaceSectionVisible = value;
                OnPropertyChanged(nameof(IsSafeplaceSectionVisible));
            }
        }

        private void SafeplaceCombo_OnReturnCommand()
        {
            // Compared in lower case; the free-text box is shown only when "Other" is chosen.
            SafeplaceOther.IsVisible = SafeplaceCombo.Text.ToLower() == "other";
            SafeplaceOther.SetFocus();

            SafeplaceFilledInfo.IsVisible = !string.IsNullOrWhiteSpace(SafeplaceCombo.Text);
            IsValid();
        }

        private void SafeplaceOther_OnReturnCommand()
        {
            IsValid();
        }

        /// <summary>
        /// Yes shows the safe place section and hides the warning, and No reverses both; IsValid
        /// then refreshes the Save button.
        /// </summary>
        private void LLTConsent_OnSelectionChange(object selectedValue)
        {
            var value = (bool)selectedValue;
            LLTConsentInfo.IsVisible = !value;
            IsSafeplaceSectionVisible = value;
            IsValid();
        }

        private void SafePlaceConsent_OnSelectionChange(object selectedValue)
        {
            var value = (bool)selectedValue;
            SafeplaceInfo.IsVisible = !value;
            SafeplaceCombo.IsVisible = value;

            // Choosing No also clears the combo. Without that, LoadData would still copy a
            // leftover selection into SafePlace, because it copies the combo text whenever it is
            // non-blank.
            if (!value)
            {
                SafeplaceOther.IsVisible = value;
                SafeplaceCombo.SelectedItem = string.Empty;
            }
            else if (SafeplaceCombo.Text != null && SafeplaceCombo.Text.ToLower() == "other")
            {
                SafeplaceOther.IsVisible = true;
            }
            IsValid();
        }

        private void LLTInfoAction()
        {
            UserDialogs.Instance.Alert("Where possible our medication is packed to fit through a letterbox. " + "However if this is not possible your delivery can be left in your safeplace. " + "If you have no safeplace set you will need to be in to sign for delivery. If " + "you have small children, pets or others who could be at risk in the property, " + "please consider using a different delivery address.");
        }

        private void SafeplaceInfoAction()
        {
            UserDialogs.Instance.Alert("If you have selected letterbox delivery, your safeplace will only be " + "used if your package is too big to fit through your letterbox. If you have " + "both safeplace and letterbox delivery set to 'no' or your order contains " + "controlled drugs or refrigerated items, somebody will need to sign for delivery.");
        }

        private void ControlledDrugInfo_OnClick()
        {
            UserDialogs.Instance.Alert("Some prescription medicines are controlled - meaning they have additional " + "legal controls under the 'Misuse of drugs legislation'. These medicines " + "are usually called controlled medicines or controlled drugs (CDs). For " + "example, a strong painkiller such as morphine is classed as a controlled drug. " + "As extra saftey measures are needed to make sure these are prescribed and " + "supplied safely, a signature will always be required on delivery for a controlled medicine.", "What is a controlled drug?");
        }

        /// <summary>
        /// Fails when letterbox is unselected, or letterbox is Yes and safe place is unselected, or
        /// both are Yes and either the combo or the free-text box fails its rules; letterbox No
        /// passes whatever the safe place controls hold.
        /// </summary>
        private bool IsValid()
        {
            var failedValidation = false;

            if (LLTConsent.SelectedValue == null)
            {
                failedValidation = true;
            }
            else if ((bool)LLTConsent.SelectedValue && SafeplaceConsent.SelectedValue == null)
            {
                failedValidation = true;
            }
            else if ((bool)LLTConsent.SelectedValue && SafeplaceConsent.SelectedValue != null && (bool)SafeplaceConsent.SelectedValue)
            {
                if (!SafeplaceCombo.IsValid() || !SafeplaceOther.IsValid())
                {
                    failedValidation = true;
                }
            }

            // Keeps the Save button's disabled state in step with the result, so every call also
            // refreshes the button.
            Save.IsDisabled = failedValidation;
            return !failedValidation;
        }

        /// <summary>
        /// Writes into the SharedData preferences object that Save_OnClick sends. SafePlace is
        /// reset first, so with letterbox No the result is UseSafePlace false and SafePlace empty.
        /// </summary>
        private void LoadData()
        {
            SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.SafePlace = string.Empty;
            SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.LetterBoxConsent = (bool)LLTConsent.SelectedValue;

            if (!SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.LetterBoxConsent)
            {
                SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.UseSafePlace = false;
                return;
            }

            // True only when safe place is explicitly Yes; an unselected choice counts as false.
            SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.UseSafePlace = (SafeplaceConsent.SelectedValue != null && (bool)SafeplaceConsent.SelectedValue);

            // For example, combo "Other" with the text "Behind the gate" stores "Behind the gate",
            // while combo "In the shed" stores "In the shed".
            if (!string.IsNullOrWhiteSpace(SafeplaceCombo.Text))
            {
                if (SafeplaceCombo.Text.ToLower() == "other")
                {
                    SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.SafePlace = SafeplaceOther.Text;
                }
                else
                {
                    SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.SafePlace = SafeplaceCombo.Text;
                }
            }
        }

        private void Save_OnClick()
        {
            // Every path that gets past this guard must reach FinishAction with the same name; the
            // invalid case does so right away.
            if (!PerformAction(nameof(Save_OnClick), false)) return;

            if (!IsValid())
            {
                FinishAction(nameof(Save_OnClick));
                return;
            }

            UserDialogs.Instance.ShowLoading();
            // Must run before the call, because the request sends the shared preferences object
            // that LoadData fills.
            LoadData();

            serviceClient.UpdateDeliveryPreferencesCompleted += ServiceClient_UpdateDeliveryPreferencesCompleted;
            serviceClient.UpdateDeliveryPreferencesAsync(SharedData.Instance.GetSecurity(), SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences);
        }

        private void ServiceClient_UpdateDeliveryPreferencesCompleted(object sender, UpdateDeliveryPreferencesCompletedEventArgs e)
        {
            // Detached first, because the client is shared and later calls would otherwise invoke
            // this handler again.
            serviceClient.UpdateDeliveryPreferencesCompleted -= ServiceClient_UpdateDeliveryPreferencesCompleted;
            // Hands the result to the UI thread without waiting for it to be processed.
            Device.BeginInvokeOnMainThread(() => ProcessUpdateDeliveryPreferencesComplete(e));
        }

        private void ProcessUpdateDeliveryPreferencesComplete(UpdateDeliveryPreferencesCompletedEventArgs e)
        {
            // Transport errors and service-reported failures both go to TriggerError; only the
            // success path hides the loading dialog here.
            if (e.Error != null)
            {
                TriggerError("Error Updating Delivery Preferences", e.Error, nameof(Save_OnClick));
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Error Updating Delivery Preferences", e.Result, nameof(Save_OnClick));
                return;
            }

            UserDialogs.Instance.HideLoading();
            // After a successful save this page is replaced by a new next page (the one below was
            // disposed), so going back does not return to the form.
            var pagesToRemove =
                new List<Type>
                {
                    typeof(UI.Views.Menu.DeliveryPreferences),                    
                };

            // Shows nextPage and removes every page of the DeliveryPreferences view type listed
            // above from the navigation stack.
            MyNav.ReplacePages(nextPage, pagesToRemove, false, true);
            FinishAction(nameof(Save_OnClick));
        }

    }
}
