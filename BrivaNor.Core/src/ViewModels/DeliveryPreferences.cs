/*
 * Drives a delivery-preferences screen where the user says whether parcels may go through the
 * letterbox and, if so, whether a safe place may be used and which one. The constructor wires the
 * control events. BindData then copies the shared user's stored preferences into the controls,
 * creating default preference objects when they are absent. Each selection or return-key handler
 * changes which info boxes and inputs are visible and calls IsValid, which enables or disables
 * Continue. Continue checks the answers again, writes them back to the shared user record through
 * SaveData, logs an event for the registration or order flow and moves to the page passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Order;
using RepeatsApp.UI.Views.Registration;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels
{
    public class DeliveryPreferences : DisposableViewModel
    {
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        /// <summary>
        /// Heading and warning for the letterbox question; LLTConsentInfo becomes visible only when
        /// the user answers No.
        /// </summary>
        public SectionHead LLTConsentHead { get; } = new SectionHead("Letterbox delivery", "") {
            Icon = ImageSource.FromFile("Images/menu_icon_delivery.svg")
        };
        public InfoBox LLTConsentInfo { get; } = new InfoBox {
            InfoType = InfoBoxTypes.Warning,
            Text = "Please consider letterbox delivery if your property is safe to do so, otherwise somebody will need to sign for your delivery. If nobody is in, then you can collect your parcel or re-arrange delivery with Royal Mail for free.",
            IsVisible = false
        };

        /// <summary>
        /// Shown by SafePlaceConsent_OnSelectionChange when the safe-place answer is No, and hidden
        /// when it is Yes.
        /// </summary>
        public InfoBox SafeplaceInfo { get; } = new InfoBox {
            InfoType = InfoBoxTypes.Warning,
            Text = "Please consider setting a safeplace in case your parcel is too large for your letterbox.",
            IsVisible = false
        };

        /// <summary>
        /// Shown once the safe-place combo holds non-blank text after the user confirms a choice.
        /// </summary>
        public InfoBox SafeplaceFilledInfo { get; } = new InfoBox {
            InfoType = InfoBoxTypes.Success,
            Text = "Great! Royal Mail will make every effort to post your item via your letterbox. Where this isn't possible they will use your safeplace.",
            IsVisible = false
        };

        /// <summary>
        /// The last item, Other, is matched case-insensitively to reveal SafeplaceOther. The other
        /// five must stay in step with the fixed list BindData checks stored values against, or a
        /// stored choice will be restored as Other with free text.
        /// </summary>
        public ComboBox SafeplaceCombo { get; } = new ComboBox("Safeplace") {
            ValidationRules = new List<IValidation> {
                new IsNotEmpty("Please select a safeplace")
            },
            Items = new List<string> {
                "In the porch",
                "Leave with a neighbour",
                "In the garage",
                "In the shed",
                "At reception",
                "Other"
            },
            IsVisible = false
        };

        /// <summary>
        /// Free-text safe place used when the combo is on Other; its text is saved in place of the
        /// combo text.
        /// </summary>
        public TextBox SafeplaceOther { get; } = new TextBox("Specify your safeplace") {
            ValidationRules = new List<IValidation> {
                new IsNotEmpty("Please specify your safeplace"),
                new IsBelowCharLimit(200, "Safeplace must be 200 characters or fewer")
            },
            IsVisible = false
        };
        
        /// <summary>
        /// Assigned in the constructor, where both are built from one shared pair of Yes and No
        /// options carrying true and false.
        /// </summary>
        public BinaryChoice LLTConsent { get; }
        public BinaryChoice SafeplaceConsent { get; }
        public Button Continue { get; } = new Button("Continue", Button.ButtonTypes.Green) { IsDisabled = true };
        public LinkLabel ControlledDrugInfo { get; } = new LinkLabel("What is a controlled drug?") {
                LinkColour = (Color)Application.Current.Resources["TORNEVANBlue"]
            };

        /// <summary>
        /// Detaches each handler the constructor attached to control events, so the controls no
        /// longer call back into this view model.
        /// </summary>
        public override void Dispose()
        {
            LLTConsent.OnSelectionChange -= LLTConsent_OnSelectionChange;
            SafeplaceConsent.OnSelectionChange -= SafePlaceConsent_OnSelectionChange;
            Continue.OnClick -= Continue_OnClick;
            ControlledDrugInfo.OnClick -= ControlledDrugInfo_OnClick;
            SafeplaceCombo.OnReturnCommand -= SafeplaceCombo_OnReturnCommand;
            SafeplaceOther.OnReturnCommand -= SafeplaceOther_OnReturnCommand;
        }

        private readonly Tracking.Tracking tracking;
        private readonly NextPage nextPage;

        public DeliveryPreferences(NextPage nextPage)
        {
            tracking = new Tracking.Tracking(ToString());
            // The target page picks the flow: ConfirmRegistration means registration and
            // ConfirmOrder means checkout. Each sets the analytics view path and the EventFlow
            // label that Continue sends. For any other target neither is set here, so Continue
            // sends no event unless EventFlow is already non-blank.
            if(nextPage.PageType == typeof(ConfirmRegistration)){
                EventFlow = "registration";
                tracking.ViewName = "/register/delivery-preferences";
                ScreenHeader.SubTitle = "Confirm your delivery preferences";
            } else if(nextPage.PageType == typeof(ConfirmOrder)){
                ScreenHeader.MyNav.PageHeader = "Your Prescriptions";
                EventFlow = "order";
                tracking.ViewName = "/checkout/delivery-preferences";
            }
            ScreenHeader.MyNav.HasMenu = false;
            // Applied after the flow branch, so this title is the one the navigation bar shows in
            // every case.
            ScreenHeader.MyNav.PageHeader = "Your Delivery Options";
            ScreenHeader.MyNav.NavTracking = tracking;
            
            // Yes carries true and No carries false. The handlers cast SelectedValue to bool, and
            // SaveData stores these values directly.
            var yesOption = new BinaryChoiceOption{Text = "Yes", Value = true};
            var noOption = new BinaryChoiceOption{Text = "No", Value = false};
            LLTConsent = new BinaryChoice(yesOption, noOption, false){AllowNull = false};
            SafeplaceConsent = new BinaryChoice(yesOption, noOption, false){AllowNull = false};
            
            LLTConsent.OnSelectionChange += LLTConsent_OnSelectionChange;
            SafeplaceConsent.OnSelectionChange += SafePlaceConsent_OnSelectionChange;
            
            Continue.OnClick += Continue_OnClick;
            Continue.SetTracking(tracking, "Continue");
            
            // Exposed as commands for the view to bind, so Dispose has nothing to detach for these
            // two info pop-ups.
            LLTInfoCommand = new Command(() => { LLTInfoAction(); });
            SafeplaceInfoCommand = new Command(() => { SafeplaceInfoAction(); });
            ControlledDrugInfo.OnClick += ControlledDrugInfo_OnClick;
            
            SafeplaceCombo.OnReturnCommand += SafeplaceCombo_OnReturnCommand;
            SafeplaceCombo.SetTracking(tracking, "SafeplaceCombo");
            SafeplaceOther.OnReturnCommand += SafeplaceOther_OnReturnCommand;
            SafeplaceOther.SetTracking(tracking, "SafeplaceOther");
            this.nextPage = nextPage;
            
            // Runs after all handlers are attached. If assigning Selection raises
            // OnSelectionChange, the restored answers also drive visibility and validation.
            BindData();
            
            tracking.TrackView(null);
        }

        private void SafeplaceCombo_OnReturnCommand()
        {
            // For example, picking Other in any letter case shows the free-text box, while picking
            // In the shed hides it. Focus is requested on the box either way.
            SafeplaceOther.IsVisible = SafeplaceCombo.Text.ToLower() == "other";
            SafeplaceOther.SetFocus();
            // The success box reflects only whether the combo has text, not whether its rules
            // pass; IsValid then refreshes Continue.
            SafeplaceFilledInfo.IsVisible = !string.IsNullOrWhiteSpace(SafeplaceCombo.Text);
            IsValid();
        }
        private void SafeplaceOther_OnReturnCommand()
        {
            // Only revalidates; the free text is read from the control when saving.
            IsValid();
        }
        
        private void LLTConsent_OnSelectionChange(object selectedValue)
        {
            // Yes (true) hides the letterbox warning and reveals the safe-place section; No shows
            // the warning and hides the section. A hidden section does not block Continue, because
            // IsValid checks the safe-place answers only when letterbox consent is true.
            var val = (bool)selectedValue;
            LLTConsentInfo.IsVisible = !val;
            IsSafeplaceSectionVisible = val;
            IsValid();
        }
        
        private void SafePlaceConsent_OnSelectionChange(object selectedValue)
        {
            var val = (bool)selectedValue;
            SafeplaceInfo.IsVisible = !val;
            SafeplaceCombo.IsVisible = val;
            // Answering No hides the free-text box and clears the combo selection, so the earlier
            // choice is dropped from the form. Answering Yes shows the free-text box again only if
            // the combo is still on Other.
            if (!val)
            {
                SafeplaceOther.IsVisible = val;
                SafeplaceCombo.SelectedItem = string.Empty;
            }
            else if (SafeplaceCombo.Text != null && SafeplaceCombo.Text.ToLower() == "other")
            {
                SafeplaceOther.IsVisible = true;
            }
            IsValid();
            // Writes the answer straight into the shared user record on every change, before
            // Continue is pressed; SaveData later overwrites it with the final answer.
            SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.UseSafePlace = (bool?)selectedValue;
        }

        private void LLTInfoAction()
        {
            UserDialogs.Instance.Alert("Where possible our medication is packed to fit through a letterbox. However if this is not possible your delivery can be left in your safeplace. If you have no safeplace set you will need to be in to sign for delivery. If you have small children, pets or others who could be at risk in the property, please consider using a different delivery address.");
        }

        private void SafeplaceInfoAction()
        {
            UserDialogs.Instance.Alert("If you have selected letterbox delivery, your safeplace will only be used if your package is too big to fit through your letterbox. If you have both safeplace and letterbox delivery set to 'no' or your order contains controlled drugs or refrigerated items, somebody will need to sign for delivery.");
        }

        private void ControlledDrugInfo_OnClick()
        {
            UserDialogs.Instance.Alert("Some prescription medicines are controlled - meaning they have additional legal controls under the 'Misuse of drugs legislation'. These medicines are usually called controlled medicines or controlled drugs (CDs). For example, a strong painkiller such as morphine is classed as a controlled drug. As extra saftey measures are needed to make sure these are prescribed and supplied safely, a signature will always be required on delivery for a controlled medicine.", "What is a controlled drug?");
        }

        /// <summary>
        /// Bound from the view to show the letterbox and safe-place explanation alerts.
        /// </summary>
        public ICommand LLTInfoCommand { get; }
        public ICommand SafeplaceInfoCommand { get; }

        private void BindData()
        {
            // Set when either preference object had to be created, meaning there is no saved
            // safe-place answer to restore.
            var createDeliveryPrefs = false;
            if (SharedData.Instance.CurrentUser.MyDetails.MarketingInfo == null)
            {
                SharedData.Instance.CurrentUser.MyDetails.MarketingInfo = new Marketing();
                createDeliveryPrefs = true;
            }
            if (SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences == null)
            {
                // New preference records default to letterbox consent, so LLTConsent starts on
                // Yes.
                SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences =
                    new RepeatsAppService.Models.Data.DeliveryPreferences{LetterBoxConsent = true};
                createDeliveryPrefs = true;
            }
            
            // Left is the Yes option and Right is the No option, matching the order passed to the
            // BinaryChoice constructors.
            LLTConsent.Selection = SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences
                    .LetterBoxConsent
                ? BinaryChoice.SelectionOption.Left
                : BinaryChoice.SelectionOption.Right;
            // For freshly created preferences the safe-place choice keeps its initial state
            // instead of being restored.
            if (createDeliveryPrefs) return;
            // A null UseSafePlace leaves the safe-place choice untouched.
            if (SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.UseSafePlace != null) {
                if ((bool)SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.UseSafePlace) {
                    SafeplaceConsent.Selection = BinaryChoice.SelectionOption.Left;
                } else {
                    SafeplaceConsent.Selection = BinaryChoice.SelectionOption.Right;
                }
            }
            SafeplaceOther.IsVisible = false;
            // A safe place is restored only when UseSafePlace is true and the stored text is
            // non-blank.
            if (SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.UseSafePlace == true &&
                SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.SafePlace != null &&
                !string.IsNullOrWhiteSpace(SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.SafePlace))
            {
                // The match uses a lower-cased, trimmed copy, but the stored text itself is what
                // gets selected. For example, stored In the garage selects that item, while stored
                // Behind the bins selects Other and puts Behind the bins in the free-text box.
                var spTrimmed = SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.SafePlace.ToLower().Trim();
                if (spTrimmed == "in the porch" ||
                    spTrimmed == "leave with a neighbour" ||
                    spTrimmed == "in the garage" ||
                    spTrimmed == "in the shed" ||
                    spTrimmed == "at reception")
                {
                    SafeplaceCombo.SelectedItem = SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.SafePlace;
                }
                else
                {
                    SafeplaceCombo.SelectedItem = "Other";
                    SafeplaceOther.Text = SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences
                        .SafePlace;
                }
            }
        }

        /// <summary>
        /// SafePlace is cleared first, so after this method it stays empty unless letterbox consent
        /// is Yes and the combo has text. An earlier safe place is never carried over.
        /// </summary>
        private bool SaveData()
        {
            SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.SafePlace = string.Empty;
            SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.LetterBoxConsent = (bool)LLTConsent.SelectedValue;
            // Declining letterbox delivery forces UseSafePlace to false, whatever the safe-place
            // control shows.
            if (!SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.LetterBoxConsent)
            {
                SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.UseSafePlace = false;
            }
            else
            {
                SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.DeliveryPreferences.UseSafePlace = (bool?)SafeplaceConsent.SelectedValue;
                if (!string.IsNullOrWhiteSpace(SafeplaceCombo.Text))
                {
                    // Other saves the free text instead of the word Other; any other item saves
                    // the combo text, such as In the porch.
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

            // Always true; Continue_OnClick does not inspect the result.
            return true;
        }

        /// <summary>
        /// Enables Continue only when letterbox consent is answered and, if it is "Yes", the safe
        /// place is answered and, if that is "Yes", both the combo and free-text rules pass. Note
        /// that SafeplaceOther is validated only when visible.
        /// </summary>
        private bool IsValid()
        {
            var invalid = false;
            if (LLTConsent.SelectedValue == null)
            {
                invalid = true;
            }
            else if ((bool)LLTConsent.SelectedValue)
            {
                if (SafeplaceConsent.SelectedValue == null)
                {
                    invalid = true;
                }
                else if ((bool)SafeplaceConsent.SelectedValue)
                {
                    if (!SafeplaceCombo.IsValid() || !SafeplaceOther.IsValid())
                    {
                        invalid = true;
                    }
                }
            }

            // Setting the button state here is why each handler calls IsValid: Continue's enabled
            // state keeps pace with the current answers.
            Continue.IsDisabled = invalid;
            return !invalid;
        }

        private void Continue_OnClick()
        {
            // Checked again here so that nothing is saved and no navigation happens while the
            // answers are incomplete, whatever state the button shows.
            if (!IsValid()) return;
            
            SaveData();
            if(!string.IsNullOrWhiteSpace(EventFlow)) {
                tracking.TrackEvent(new EventData(EventFlow, "delivery-preferences-set"));
            }

            // Moves on to the page given to the constructor only after the answers are stored in
            // the shared user record.
            MyNav.PushSync(nextPage, false, false, true, true);
        }

        private bool isSafeplaceSectionVisible;
        public bool IsSafeplaceSectionVisible
        {
            get { return isSafeplaceSectionVisible; }
            // Raises change notification so the bound view shows or hides the safe-place section
            // when the letterbox answer changes.
            set
            {
                isSafeplaceSectionVisible = value;
                OnPropertyChanged(nameof(IsSafeplaceSectionVisible));
            }
        }
    }
}
