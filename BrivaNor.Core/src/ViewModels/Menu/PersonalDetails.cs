/*
 * Edits the signed-in patient's title, names, gender and date of birth. The controls are filled
 * from SharedData's current user, and pressing Return moves focus from one text field to the next.
 * Save_OnClick validates the controls, then sends the new values through the shared service
 * client. The completion handler detaches itself and, on the main thread, copies the values into
 * the stored details and goes to the Dashboard only once the service reports success. IsNominated
 * and NotNominated expose NominationStatus so the view can choose between the editable and
 * read-only forms.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    /// <summary>
    /// The patient's name, gender and date of birth. Once the patient has nominated the pharmacy
    /// the details are shown read-only (they must match the GP's); before that they can be edited
    /// and saved with the service's UpdatePersonalDetails.
    /// </summary>
    public class PersonalDetails : DisposableViewModel
    {
        /// <summary>
        /// Shared client from RepeatService.Instance; its Completed handler is attached per save
        /// and detached when it fires.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        private readonly Tracking.Tracking tracking;

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Controls.Button Save { get; } = new Controls.Button("Save changes", Controls.Button.ButtonTypes.Green);

        public ComboBox Title { get; } = new ComboBox("Title")
        {
            Items = new List<string> { "Mr", "Mrs", "Miss", "Ms", "Dr", "Prof" },
            ValidationRules = new List<IValidation> { new IsNotEmpty("Please tell us your title."), new IsPlainText("") }
        };

        /// <summary>
        /// The pattern matches any character other than an ASCII letter, space, hyphen or
        /// apostrophe: "O'Brien-Smith" gives no match, "Zoë" or "Ann2" does. That pattern is given
        /// to IsNotCustomRegMatch.
        /// </summary>
        public TextBox Firstname { get; } = new TextBox("First Name")
        {
            ValidationRules = new List<IValidation> { new IsNotEmpty(""), new IsNotCustomRegMatch(new Regex(@"[^A-Za-z \-\']"), "") }
        };

        /// <summary>
        /// Same rules as Firstname.
        /// </summary>
        public TextBox Surname { get; } = new TextBox("Surname")
        {
            ValidationRules = new List<IValidation> { new IsNotEmpty(""), new IsNotCustomRegMatch(new Regex(@"[^A-Za-z \-\']"), "") }
        };

        public ComboBox Gender { get; } = new ComboBox("Birth Gender")
        {
            Items = new List<string> { "Male", "Female" },
            ValidationRules = new List<IValidation> { new IsNotEmpty(""), new IsPlainText("") }
        };

        /// <summary>
        /// No validation rules are attached, and Save_OnClick does not check the date.
        /// </summary>
        public Controls.DatePicker DateofBirth { get; } = new Controls.DatePicker("Date of birth");

        /// <summary>
        /// Read from the shared user on every access, so the writes in
        /// ProcessUpdatePersonalDetailsComplete change the object that other pages hold.
        /// </summary>
        public PatientDetails Details => SharedData.Instance.CurrentUser.MyDetails;
        /// <summary>
        /// 4 March 1985 gives "04/03/1985"; the "/" is replaced by the current culture's date
        /// separator.
        /// </summary>
        public string DetailsDOB => Details.DateOfBirth.ToString("dd/MM/yyyy");
        public string DetailsGender => Details.Gender;

        /// <summary>
        /// A null, empty or whitespace NominationStatus means not nominated; any other text counts
        /// as nominated, whatever it says.
        /// </summary>
        public bool IsNominated => !string.IsNullOrWhiteSpace(Details.NominationStatus);
        public bool NotNominated => !IsNominated;

        public ICommand EntitlementClickCommand { get; }

        public PersonalDetails()
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.PageHeader = "Your Account";
            ScreenHeader.SubTitle = "Personal details";
            ScreenHeader.MyNav.NavTracking = tracking;

            // The controls start from the stored details, so an unchanged form saves the same
            // values.
            Title.Text = Details.Title;
            Firstname.Text = Details.Firstname;
            Surname.Text = Details.Surname;
            Gender.Text = Details.Gender;
            DateofBirth.Date = Details.DateOfBirth;

            // Return moves focus from Title to Firstname to Surname to Gender; Dispose removes
            // exactly these handlers.
            Title.OnReturnCommand += Firstname.SetFocus;
            Firstname.OnReturnCommand += Surname.SetFocus;
            Surname.OnReturnCommand += Gender.SetFocus;

            // Opens the dialler with the stored number through a tel: URI. TryOpenAsync reports
            // through its result whether anything could open it.
            EntitlementClickCommand = new Command(async () => await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri("tel:" + StoredData.TORNEVANTelephone)));
            Save.OnClick += Save_OnClick;
            Save.SetTracking(tracking, "Save");

            tracking.TrackView("/account/personal-details");
        }

        public override void Dispose()
        {
            Title.OnReturnCommand -= Firstname.SetFocus;
            Firstname.OnReturnCommand -= Surname.SetFocus;
            Surname.OnReturnCommand -= Gender.SetFocus;
            Save.OnClick -= Save_OnClick;
        }

        private void Save_OnClick()
        {
            // Returns at once when PerformAction refuses the "Save_OnClick" key. Every later exit
            // passes the same key to FinishAction or TriggerError.
            if (!PerformAction("Save_OnClick")) return;

            // Every control is checked so each one shows its own message.
            var isValid = true;
            foreach (CustomControlBase control in new List<CustomControlBase> { Title, Firstname, Surname, Gender })
            {
                // The &= operator, unlike &&, calls IsValid on each control even after one has
                // failed.
                isValid &= control.IsValid();
            }

            if (!isValid)
            {
                FinishAction("Save_OnClick");
                return;
            }

            UserDialogs.Instance.ShowLoading();
            serviceClient.UpdatePersonalDetailsCompleted += ServiceClient_UpdatePersonalDetailsCompleted;
            // Only these six fields are sent, in a new PatientDetails; the date goes as picked.
            serviceClient.UpdatePersonalDetailsAsync(SharedData.Instance.GetSecurity(), new PatientDetails
            {
                PatientId = Details.PatientId,
                Title = Title.Text,
                Firstname = Firstname.Text,
                Surname = Surname.Text,
                Gender = Gender.Text,
                DateOfBirth = DateofBirth.Date
            });
        }

        private void ServiceClient_UpdatePersonalDetailsCompleted(object sender, UpdatePersonalDetailsCompletedEventArgs e)
        {
            // Detached first, so a later save attaches it afresh; the outcome is handled on the
            // main thread because it changes the UI.
            serviceClient.UpdatePersonalDetailsCompleted -= ServiceClient_UpdatePersonalDetailsCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessUpdatePersonalDetailsComplete(e));
        }

        private void ProcessUpdatePersonalDetailsComplete(UpdatePersonalDetailsCompletedEventArgs e)
        {
            // Result is read only after Error is known to be null, because its getter rethrows the
            // call's Error.
            if (e.Error != null) { TriggerError("Error Updating Personal Details", e.Error, "Save_OnClick"); return; }
            if (e.Result == null) { TriggerError("Error Updating Personal Details", "No results returned", "-1", "Save_OnClick"); return; }
            if (!e.Result.Success) { TriggerError("Error Updating Personal Details", e.Result, "Save_OnClick"); return; }

            // The local copy changes only once the service has accepted the new details.
            Details.Title = Title.Text;
            Details.Firstname = Firstname.Text;
            Details.Surname = Surname.Text;
            Details.Gender = Gender.Text;
            Details.DateOfBirth = DateofBirth.Date;

            // Only the success path reaches here: it ends loading, releases the key and opens the
            // Dashboard.
            UserDialogs.Instance.HideLoading();
            FinishAction("Save_OnClick");
            MyNav.PushSync(new NextPage(typeof(UI.Views.Dashboard)));
        }
    }
}
