/*
 * Shows and saves the signed-in user's contact details: a preferred contact type, a preferred time
 * and four phone numbers, all read from and written back to
 * SharedData.Instance.CurrentUser.MyDetails. The constructor fills the lists, maps the stored type
 * onto a list item, copies the stored values into the controls and only then hooks the change
 * handler. Changing the type writes the boxes back to the shared details and rebinds, so the time
 * box shows or hides. Save validates, copies the boxes into the shared details, checks that the
 * chosen type has a number and sends the details through the shared service client; success
 * returns to the dashboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    public class ContactPreferences : DisposableViewModel
    {
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        private readonly Tracking.Tracking tracking;

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Controls.Button Save { get; } = new Controls.Button("Save changes", Controls.Button.ButtonTypes.Green);
        public ComboBox Type { get; set; } = new ComboBox("Contact Preference");
        public LinkLabel EditDevices { get; set; } = new LinkLabel("Edit")
        {
            IsVisible = true,
            UnderlineOption = LayoutOptions.Center
        };

        /// <summary>
        /// Read once when the view model is built, so later changes to the shared details do not
        /// show here.
        /// </summary>
        public string UserEmail { get; } = SharedData.Instance.CurrentUser.MyDetails.Email;

        /// <summary>
        /// Its items AM and PM are set in SetTextBoxValues. BindData upper-cases the stored value
        /// to match them, and LoadData stores it lower-cased.
        /// </summary>
        public ComboBox PreferredContactTime { get; set; } = new ComboBox("Preferred Contact Time")
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty("Please tell us your Preferred Contact Time.")
            }
        };

        /// <summary>
        /// Required. The pattern takes 07 followed by nine digits, eleven digits in all with
        /// nothing else, so 07123456789 passes and 0712 345 6789 fails.
        /// </summary>
        public TextBox MobileNumber { get; set; } = new TextBox("Mobile Phone")
        {
            KeyboardType = Keyboard.Telephone,
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
                new IsCustomRegMatch(new System.Text.RegularExpressions.Regex(@"^(07(\d){9})$"), "")
            }
        };

        /// <summary>
        /// Optional, because ValidateData checks it only when it has non-blank text. The pattern
        /// takes 0 plus ten digits, for example 01234567890; the Work and Carer boxes use the same
        /// rule.
        /// </summary>
        public TextBox HomeNumber { get; set; } = new TextBox("Home Phone")
        {
            KeyboardType = Keyboard.Telephone,
            ValidationRules = new List<IValidation>
            {
                new IsCustomRegMatch(new System.Text.RegularExpressions.Regex(@"^(0(\d){10})$"), "")
            }
        };

        public TextBox WorkNumber { get; set; } = new TextBox("Work Phone")
        {
            KeyboardType = Keyboard.Telephone,
            ValidationRules = new List<IValidation>
            {
                new IsCustomRegMatch(new System.Text.RegularExpressions.Regex(@"^(0(\d){10})$"), "")
            }
        };

        public TextBox CarerNumber { get; set; } = new TextBox("Carer / Alternative")
        {
            KeyboardType = Keyboard.Telephone,
            ValidationRules = new List<IValidation>
            {
                new IsCustomRegMatch(new System.Text.RegularExpressions.Regex(@"^(0(\d){10})$"), "")
            }
        };

        /// <summary>
        /// Type.Text is set before SetupControls hooks Type_PropertyChanged, so the initial value
        /// does not trigger LoadData and write the boxes back over the shared details. BindData
        /// comes after the type is set because it reads Type.Text for visibility.
        /// </summary>
        public ContactPreferences()
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Contact Preferences";
            ScreenHeader.SubTitle = "Update your contact details and preferences.";
            ScreenHeader.MyNav.NavTracking = tracking;

            SetTextBoxValues();
            // The stored type is title-cased with en-GB rules to match the list items, so mobile
            // phone becomes Mobile Phone. Email becomes Email, which differs from the item Email
            // Address, hence the mapping below.
            var myTextInfo = new CultureInfo("en-GB", false).TextInfo;
            Type.Text = myTextInfo.ToTitleCase(SharedData.Instance.CurrentUser.MyDetails.PreferredContactType);
            if (Type.Text == "Email")
            {
                Type.Text = "Email Address";
            }
            
            BindData();
            SetupControls();
            Save.OnClick += Save_OnClick;
            Save.SetTracking(tracking, "Save");
            ContactCareCommand = new Command(() => ContactCareCommand_OnClick());

            EditDevices.OnClick += EditDevicesClicked;
            tracking.TrackView("/account/contact-preferences");
        }

        public ICommand ContactCareCommand { get; }

        /// <summary>
        /// Removes the three handlers added in the constructor and SetupControls;
        /// ContactCareCommand holds no subscription of its own.
        /// </summary>
        public override void Dispose()
        {
            Type.PropertyChanged -= Type_PropertyChanged;
            Save.OnClick -= Save_OnClick;
            EditDevices.OnClick -= EditDevicesClicked;
        }

        /// <summary>
        /// Every check runs with no early exit, so each failing box shows its state. Home, work and
        /// carer numbers are validated only when they have non-blank text, while mobile and contact
        /// time are validated on every call.
        /// </summary>
        private bool ValidateData()
        {
            bool retVal = true;

            if (!MobileNumber.IsValid())
            {
                retVal = false;
            }

            if (!string.IsNullOrWhiteSpace(HomeNumber.Text) && !HomeNumber.IsValid())
            {
                retVal = false;
            }

            if (!string.IsNullOrWhiteSpace(WorkNumber.Text) && !WorkNumber.IsValid())
            {
                retVal = false;
            }

            if (!string.IsNullOrWhiteSpace(CarerNumber.Text) && !CarerNumber.IsValid())
            {
                retVal = false;
            }

            if (!PreferredContactTime.IsValid())
            {
                retVal = false;
            }

            return retVal;
        }

        private void SetTextBoxValues()
        {
            Type.Items = new List<string>
            {
                "Email Address",
                "Mobile Phone",
                "Home Phone",
                "Work Phone",
                "Carer / Alternative"
            };

            PreferredContactTime.Items = new List<string>
            {
                "AM",
                "PM"
            };
        }

        /// <summary>
        /// Copies the shared details into the controls. The time box is hidden when the type is
        /// Email Address, and a blank stored time becomes an empty string.
        /// </summary>
        private void BindData()
        {
            var preferredContactTime = string.IsNullOrWhiteSpace(SharedData.Instance.CurrentUser.MyDetails.PreferredContactTime) ? string.Empty : SharedData.Instance.CurrentUser.MyDetails.PreferredContactTime.ToUpper();
            PreferredContactTime.IsVisible = Type.Text != "Email Address";
            PreferredContactTime.Text = preferredContactTime;
            MobileNumber.Text = SharedData.Instance.CurrentUser.MyDetails.MobileNumber;
            HomeNumber.Text = SharedData.Instance.CurrentUser.MyDetails.HomeNumber;
            WorkNumber.Text = SharedData.Instance.CurrentUser.MyDetails.WorkNumber;
            CarerNumber.Text = SharedData.Instance.CurrentUser.MyDetails.CarerAlternativeNumber;
        }

        private void SetupControls()
        {
            Type.PropertyChanged += Type_PropertyChanged;
            Type.SetTracking(tracking, "Type");
            MobileNumber.SetTracking(tracking, "MobileNumber");
            HomeNumber.SetTracking(tracking, "HomeNumber");
            WorkNumber.SetTracking(tracking, "WorkNumber");
            CarerNumber.SetTracking(tracking, "CarerNumber");
            PreferredContactTime.SetTracking(tracking, "PreferredContactTime");
        }

        /// <summary>
        /// Runs on any property change of the combo box that has a selected item. The current box
        /// texts are written to the shared details first, so the rebind keeps unsaved edits. Then
        /// the new type is stored, and BindData reapplies the values and the time box visibility.
        /// </summary>
        private void Type_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ComboBox cb && cb.SelectedItem != null)
            {
                LoadData();
                SharedData.Instance.CurrentUser.MyDetails.PreferredContactType = cb.SelectedItem;
                BindData();
            }
        }

        /// <summary>
        /// Copies the control texts into the shared details and reads nothing from the service. The
        /// time is stored lower-case, so PM becomes pm.
        /// </summary>
        private void LoadData()
        {
            SharedData.Instance.CurrentUser.MyDetails.MobileNumber = MobileNumber.Text;
            SharedData.Instance.CurrentUser.MyDetails.HomeNumber = HomeNumber.Text;
            SharedData.Instance.CurrentUser.MyDetails.WorkNumber = WorkNumber.Text;
            SharedData.Instance.CurrentUser.MyDetails.CarerAlternativeNumber = CarerNumber.Text;
            SharedData.Instance.CurrentUser.MyDetails.PreferredContactTime = PreferredContactTime.Text.ToLower();
        }

        /// <summary>
        /// Each early exit after PerformAction calls FinishAction. When the request is sent, the
        /// action is finished in ProcessUpdateContactPreferencesComplete instead.
        /// </summary>
        private void Save_OnClick()
        {
            if (!PerformAction("Save_OnClick"))
            {
                return;
            }

            if (!ValidateData())
            {
                FinishAction("Save_OnClick");
                return;
            }

            // The shared details must hold the box values before IsRequiredDataMissing reads them.
            LoadData();
            string preferredContactMethod = SharedData.Instance.CurrentUser.MyDetails.PreferredContactType;

            if (!IsRequiredDataMissing(preferredContactMethod))
            {
                UserDialogs.Instance.ShowLoading();
                serviceClient.UpdateContactPreferencesCompleted += ServiceClient_UpdateContactPreferencesCompleted;
                serviceClient.UpdateContactPreferencesAsync(SharedData.Instance.GetSecurity(), SharedData.Instance.CurrentUser.MyDetails);
            }
            else
            {
                FinishAction("Save_OnClick");
            }
        }

        /// <summary>
        /// Compares the stored type with the item labels. For example, type Work Phone with an
        /// empty work number marks the Work box invalid and returns true, which stops the save.
        /// Email Address, or any type whose number is present, returns false.
        /// </summary>
        private bool IsRequiredDataMissing(string preferredContactMethod)
        {
            switch (preferredContactMethod)
            {
                case "Work Phone" when string.IsNullOrEmpty(SharedData.Instance.CurrentUser.MyDetails.WorkNumber):
                    WorkNumber.ValidationStatus = ValidationState.Invalid;
                    return true;
                case "Mobile Phone" when string.IsNullOrEmpty(SharedData.Instance.CurrentUser.MyDetails.MobileNumber):
                    MobileNumber.ValidationStatus = ValidationState.Invalid;
                    return true;
                case "Home Phone" when string.IsNullOrEmpty(SharedData.Instance.CurrentUser.MyDetails.HomeNumber):
                    HomeNumber.ValidationStatus = ValidationState.Invalid;
                    return true;
                case "Carer / Alternative" when string.IsNullOrEmpty(SharedData.Instance.CurrentUser.MyDetails.CarerAlternativeNumber):
                    CarerNumber.ValidationStatus = ValidationState.Invalid;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unhooked first so one save leads to one handling on the shared client, then moved to the
        /// main thread for UI work.
        /// </summary>
        private void ServiceClient_UpdateContactPreferencesCompleted(object sender, UpdateContactPreferencesCompletedEventArgs e)
        {
            serviceClient.UpdateContactPreferencesCompleted -= ServiceClient_UpdateContactPreferencesCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessUpdateContactPreferencesComplete(e);
            });
        }

        /// <summary>
        /// An error or an unsuccessful result ends in TriggerError. On success, loading is hidden,
        /// the dashboard is pushed and the action is finished.
        /// </summary>
        private void ProcessUpdateContactPreferencesComplete(UpdateContactPreferencesCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Error Updating New and Service Preferences", e.Error, "Save_OnClick");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Error Updating New and Service Preferences", e.Result, "Save_OnClick");
                return;
            }

            UserDialogs.Instance.HideLoading();

            MyNav.PushSync(new NextPage(typeof(UI.Views.Dashboard)), false, false, false, true);

            FinishAction("Save_OnClick");
        }

        /// <summary>
        /// Builds a tel: URI from the number held in StoredData and asks the platform to open it;
        /// TryOpenAsync returns false instead of opening when no app handles the URI.
        /// </summary>
        private async void ContactCareCommand_OnClick()
        {
            await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri("tel:" + StoredData.TORNEVANTelephone));
        }

        /// <summary>
        /// Pushes the notification preferences page; Dispose removes this handler.
        /// </summary>
        private void EditDevicesClicked()
        {
            MyNav.PushSync(new NextPage(typeof(UI.Views.Menu.NotificationPreferences)), false, false, false, true);
        }
    }
}
