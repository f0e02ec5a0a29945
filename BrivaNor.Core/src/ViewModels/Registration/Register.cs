/*
 * Drives the personal-details step of registration: it builds validated form controls, loads the
 * how-did-you-hear options from the service and, on Continue, asks the service whether the email
 * is taken before moving on. Form values are mirrored into
 * SharedData.Instance.CurrentUser.MyDetails. The constructor creates that record if it is absent,
 * GetTextBoxValues fills it from the form and SetTextBoxValues reads it back. Both service calls
 * follow one path: attach a completion handler, start the async call, detach in the handler and
 * finish on the main thread. In edit mode the page sends an UpdateDetails message and pops;
 * otherwise it pushes the surgery search with a nested chain of later pages.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Registration;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;
using DatePicker = RepeatsApp.ViewModels.Controls.DatePicker;

namespace RepeatsApp.ViewModels.Registration
{
    public class Register : DisposableViewModel
    {
        /// <summary>
        /// Shared service client from the RepeatService singleton. Its completion events are
        /// attached per request and detached inside the handlers, so handlers do not stack up over
        /// repeated calls.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        /// <summary>
        /// Controls checked by ValidateData, filled by SetupControls in form order.
        /// </summary>
        private readonly List<CustomControlBase> controlsList = new List<CustomControlBase>();
        private readonly Tracking.Tracking tracking;

        /// <summary>
        /// Set by the constructor when the page is opened over ConfirmRegistration. It decides
        /// whether the how-did-you-hear selection is restored after loading and which exit path
        /// follows a successful email check.
        /// </summary>
        private bool isEditPage;

        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        public Button CreateAccountButton { get; } = new Button("Continue", Button.ButtonTypes.Green);

        public ComboBox Title { get; set; } = new ComboBox("Title")
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty("Please tell us your title."),
                new IsPlainText("")
            }
        };

        /// <summary>
        /// The pattern matches any character other than a letter, space, hyphen or apostrophe. In
        /// O'Neil-Smith nothing matches, while Anne2 matches the 2.
        /// </summary>
        public TextBox Firstname { get; set; } = new TextBox("First Name")
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
                new IsNotCustomRegMatch(new Regex(@"[^A-Za-z \-\']"), "")
            }
        };

        public TextBox Surname { get; set; } = new TextBox("Surname")
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
                new IsNotCustomRegMatch(new Regex(@"[^A-Za-z \-\']"), "")
            }
        };

        /// <summary>
        /// The initial date is computed once, 40 years before the moment the view model is built.
        /// </summary>
        public DatePicker DateofBirth { get; set; } = new DatePicker("Date of birth", DateTime.Now.AddYears(-40))
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty("")
            }
        };

        public ComboBox Gender { get; set; } = new ComboBox("Birth Gender")
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
                new IsPlainText("")
            }
        };

        public TextBox EmailAddress { get; set; } = new TextBox("Email Address")
        {
            KeyboardType = Keyboard.Email,
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
                new IsEmail("")
            }
        };

        /// <summary>
        /// The lookaheads require 10 to 200 characters, a digit, one of the symbols !@#$%^&amp;*()
        /// and an uppercase letter, and \S+ forbids whitespace. Passw0rd!xy (11 characters)
        /// satisfies all of them; passw0rd!xy matches nothing because it has no uppercase letter.
        /// </summary>
        public TextBox Password { get; set; } = new TextBox("Password")
        {
            HasPasswordMask = true,
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
                new IsCustomRegMatch(new Regex(@"^(?=.{10,200}$)(?=.*\d)(?=.*[!@#$%^&*()])(?=.*[A-Z])\S+$"), "")
            }
        };

        /// <summary>
        /// The confirm field uses the same pattern as Password. Matching the two fields is checked
        /// separately in ValidateData.
        /// </summary>
        public TextBox PasswordConfirm { get; set; } = new TextBox("Confirm Password")
        {
            HasPasswordMask = true,
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
                new IsCustomRegMatch(new Regex(@"^(?=.{10,200}$)(?=.*\d)(?=.*[!@#$%^&*()])(?=.*[A-Z])\S+$"), "")
            }
        };

        public InfoBox PasswordInfo { get; set; } = new InfoBox
        {
            Text = "Passwords must be 10 or more characters, with at least 1 uppercase character and 1 number and symbol",
            InfoType = InfoBoxTypes.Info
        };

        public ComboBox HowDidYouHearParent { get; set; } = new ComboBox("How did you hear about us?")
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty("")
            }
        };

        /// <summary>
        /// Hidden until a parent with children is chosen. It starts with no rules, and
        /// HowDidYouHearParent_OnReturnCommand adds a required-selection rule only when it shows
        /// the box.
        /// </summary>
        public ComboBox HowDidYouHearChild { get; set; } = new ComboBox("Please select...")
        {
            IsVisible = false
        };

        /// <summary>
        /// The checkbox value is saved as MarketingInfo.OptIn by GetTextBoxValues and restored by
        /// SetTextBoxValues and the UpdateDetails handler.
        /// </summary>
        public InfoBox TermsInfo { get; set; } = new InfoBox
        {
            Text =
                "We would like to keep you up to date with products and services provided by us,  our group of companies and selected partners. If you are happy for us to do this by digital communications, please agree here. You can manage how you hear from us in your account settings.",
            CheckboxText = "I Agree",
            InfoType = InfoBoxTypes.Warning
        };

        private ObservableCollection<HowDidYouHearParent> howDidYouHearOptions;
        private bool showPassword;

        /// <summary>
        /// Showing passwords turns the mask off on both password fields together, so this value is
        /// always the inverse of each field's HasPasswordMask after a set.
        /// </summary>
        public bool ShowPassword
        {
            get => showPassword;
            set
            {
                showPassword = value;
                OnPropertyChanged("ShowPassword");
                Password.HasPasswordMask = !value;
                PasswordConfirm.HasPasswordMask = !value;
            }
        }

        public Register()
        {
            // Tracking is created first because the header, the button and every control wired in
            // SetupControls receive it.
            tracking = new Tracking.Tracking(ToString());
            // Must run before SetTextBoxValues and GetTextBoxValues, which read and write
            // CurrentUser.MyDetails without a null check.
            SetupUser();
            ScreenHeader.MyNav.PageHeader = "Your Personal Details";
            ScreenHeader.MyNav.HasMenu = false;
            ScreenHeader.SubTitle = "Please make sure these details match with your GP surgery";
            ScreenHeader.MyNav.NavTracking = tracking;

            CreateAccountButton.IsSlimVersion = true;
            CreateAccountButton.OnClick += CreateAccount;

            CreateAccountButton.SetTracking(tracking, "CreateAccountButton");

            SetupComboBoxes();
            SetupControls();

            //When not editing details, we are sometimes sent through from other register pages with users details, so set them again
            GetHowHearOptions();
            // Edit mode is chosen by the current page type. Over ConfirmRegistration the form is
            // filled from CurrentUser; otherwise the page listens for details sent back by a
            // Register instance in edit mode.
            if (MyNav.GetCurrentPageType() == typeof(UI.Views.Registration.ConfirmRegistration))
            {
                isEditPage = true;
                SetTextBoxValues();
            }
            else
            {
                //Get details back from other pages if info changes whilst on this page
                MessagingCenter.Subscribe<PatientDetails>(this, "UpdateDetails", details =>
                {
                    Title.Text = details.Title;
                    Firstname.Text = details.Firstname;
                    Surname.Text = details.Surname;
                    DateofBirth.Date = details.DateOfBirth;
                    Gender.Text = details.Gender;
                    EmailAddress.Text = details.Email;
                    Password.Text = details.Password;
                    PasswordConfirm.Text = details.Password;
                    TermsInfo.CheckboxValue = details.MarketingInfo.OptIn;
                    SetHowDidYouHear();
                });
            }

            // Both start events are sent every time the view model is built, including in edit
            // mode.
            tracking.TrackView("/register/details");
            tracking.TrackEvent(new EventData("registration_start"));
            tracking.TrackEvent(new EventData("registration", "start"));
        }

        /// <summary>
        /// Detaches each handler attached in the constructor and SetupControls. DateofBirth has no
        /// return handler, so it has no line here.
        /// </summary>
        public override void Dispose()
        {
            CreateAccountButton.OnClick -= CreateAccount;
            Title.OnReturnCommand -= Firstname.SetFocus;
            Firstname.OnReturnCommand -= Surname.SetFocus;
            Surname.OnReturnCommand -= DateofBirth.SetFocus;
            Gender.OnReturnCommand -= EmailAddress.SetFocus;
            EmailAddress.OnReturnCommand -= Password.SetFocus;
            Password.OnReturnCommand -= PasswordConfirm.SetFocus;
            PasswordConfirm.OnReturnCommand -= HowDidYouHearParent.SetFocus;
            HowDidYouHearParent.OnReturnCommand -= HowDidYouHearParent_OnReturnCommand;
            HowDidYouHearChild.OnReturnCommand -= TriggerValidation;
        }

        #region Setup & Validate data

        /// <summary>
        /// Creates CurrentUser only when none exists, so details kept from earlier registration
        /// pages survive. The new record holds one empty address, empty marketing and surgery
        /// records and one device entry. The device id is parsed from the stored string by the Guid
        /// constructor, and a manufacturer M with model X1 gives the friendly name My M X1.
        /// </summary>
        private void SetupUser()
        {
            if (SharedData.Instance.CurrentUser != null) return;

            SharedData.Instance.CurrentUser = new UserDetailsResult
            {
                MyDetails = new PatientDetails
                {
                    AddressList = new ObservableCollection<Address> {new Address()},
                    MarketingInfo = new Marketing(),
                    DeviceDetails = new ObservableCollection<DeviceInfo>
                    {
                        new DeviceInfo
                        {
                            DeviceId = new Guid(StoredData.Instance.DeviceDetails.DeviceId),
                            Platform = Xamarin.Essentials.DeviceInfo.Platform.ToString(),
                            Version = Xamarin.Essentials.DeviceInfo.Version.ToString(),
                            Name = Xamarin.Essentials.DeviceInfo.Model,
                            FriendlyName = "My " + Xamarin.Essentials.DeviceInfo.Manufacturer + " " +
                                           Xamarin.Essentials.DeviceInfo.Model
                        }
                    },
                    MySurgery = new Surgery()
                }
            };
        }

        /// <summary>
        /// Adapts ValidateData to the parameterless return handler of HowDidYouHearChild, dropping
        /// its result.
        /// </summary>
        private void TriggerValidation()
        {
            ValidateData();
        }

        /// <summary>
        /// Calls IsValid on every control instead of stopping at the first failure, so each control
        /// evaluates its own rules. The lazy Where runs inside the foreach, whose body only clears
        /// the flag.
        /// </summary>
        private bool ValidateData()
        {
            var valid = true;
            foreach (var control in
                controlsList.Where(control => !control.IsValid()))
                valid = false;

            // The match check runs only when both fields hold non-blank text, so empty fields are
            // left to their own rules. The comparison is ordinal and case-sensitive: Passw0rd!xy
            // against passw0rd!xy marks both fields invalid with the same message.
            if (!string.IsNullOrWhiteSpace(Password.Text) && !string.IsNullOrWhiteSpace(PasswordConfirm.Text) &&
                !Password.Text.Equals(PasswordConfirm.Text))
            {
                PasswordConfirm.ValidationMessage = "Passwords do not match.";
                PasswordConfirm.ValidationStatus = ValidationState.Invalid;
                Password.ValidationMessage = "Passwords do not match.";
                Password.ValidationStatus = ValidationState.Invalid;
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// The add order is the order in which ValidateData checks the controls. Each return
        /// handler moves focus to the next field. The chain breaks at DateofBirth, which gets no
        /// handler, and resumes at Gender. The parent combo's return rebuilds the child list, and
        /// the child combo's return runs validation.
        /// </summary>
        private void SetupControls()
        {
            controlsList.Add(Title);
            Title.OnReturnCommand += Firstname.SetFocus;
            Title.SetTracking(tracking, "Title");

            controlsList.Add(Firstname);
            Firstname.OnReturnCommand += Surname.SetFocus;
            Firstname.SetTracking(tracking, "Firstname");

            controlsList.Add(Surname);
            Surname.OnReturnCommand += DateofBirth.SetFocus;
            Surname.SetTracking(tracking, "Surname");

            controlsList.Add(DateofBirth);
            DateofBirth.SetTracking(tracking, "DateofBirth");

            controlsList.Add(Gender);
            Gender.OnReturnCommand += EmailAddress.SetFocus;
            Gender.SetTracking(tracking, "Gender");

            controlsList.Add(EmailAddress);
            EmailAddress.OnReturnCommand += Password.SetFocus;
            EmailAddress.SetTracking(tracking, "EmailAddress");

            controlsList.Add(Password);
            Password.OnReturnCommand += PasswordConfirm.SetFocus;
            Password.SetTracking(tracking, "Password");

            controlsList.Add(PasswordConfirm);
            PasswordConfirm.OnReturnCommand += HowDidYouHearParent.SetFocus;
            PasswordConfirm.SetTracking(tracking, "PasswordConfirm");

            controlsList.Add(HowDidYouHearParent);
            HowDidYouHearParent.OnReturnCommand += HowDidYouHearParent_OnReturnCommand;
            HowDidYouHearParent.SetTracking(tracking, "HowDidYouHearParent");

            controlsList.Add(HowDidYouHearChild);
            HowDidYouHearChild.SetTracking(tracking, "HowDidYouHearChild");
            HowDidYouHearChild.OnReturnCommand += TriggerValidation;
        }

        /// <summary>
        /// Title and Gender take fixed lists. The how-did-you-hear items come later from the
        /// service.
        /// </summary>
        private void SetupComboBoxes()
        {
            var titles = new List<string> { "Mr", "Mrs", "Miss", "Ms", "Dr", "Prof" };
            Title.Items = titles;

            var genders = new List<string> { "Male", "Female" };
            Gender.Items = genders;
        }

        #endregion Setup & Validate data

        #region How Did You Hear

        /// <summary>
        /// Copies the form into CurrentUser.MyDetails, including the plain password and the
        /// marketing opt-in.
        /// </summary>
        private void GetTextBoxValues()
        {
            SharedData.Instance.CurrentUser.MyDetails.Title = Title.Text;
            SharedData.Instance.CurrentUser.MyDetails.Firstname = Firstname.Text;
            SharedData.Instance.CurrentUser.MyDetails.Surname = Surname.Text;
            SharedData.Instance.CurrentUser.MyDetails.DateOfBirth = DateofBirth.Date;
            SharedData.Instance.CurrentUser.MyDetails.Gender = Gender.Text;
            SharedData.Instance.CurrentUser.MyDetails.Email = EmailAddress.Text;
            SharedData.Instance.CurrentUser.MyDetails.Password = Password.Text;
            SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.OptIn = TermsInfo.CheckboxValue;

            // A parent with children makes the child box visible, so the chosen child's MappingId
            // is saved. A parent without children hides the box, and the parent's own MappingId is
            // used.
            var mappingId = HowDidYouHearChild.IsVisible
                ? GetHowDidYouHearSelectedChild().MappingId
                : GetHowDidYouHearSelectedParent().MappingId;

            SharedData.Instance.CurrentUser.MyDetails.HowDidYouHearAboutUs = mappingId;
        }

        /// <summary>
        /// Fills the form from CurrentUser.MyDetails. The confirm field also receives the stored
        /// password, so ValidateData's match check passes. The how-did-you-hear boxes are left to
        /// SetHowDidYouHear.
        /// </summary>
        private void SetTextBoxValues()
        {
            Title.Text = SharedData.Instance.CurrentUser.MyDetails.Title;
            Firstname.Text = SharedData.Instance.CurrentUser.MyDetails.Firstname;
            Surname.Text = SharedData.Instance.CurrentUser.MyDetails.Surname;
            DateofBirth.Date = SharedData.Instance.CurrentUser.MyDetails.DateOfBirth;
            Gender.Text = SharedData.Instance.CurrentUser.MyDetails.Gender;
            EmailAddress.Text = SharedData.Instance.CurrentUser.MyDetails.Email;
            Password.Text = SharedData.Instance.CurrentUser.MyDetails.Password;
            PasswordConfirm.Text = SharedData.Instance.CurrentUser.MyDetails.Password;
            TermsInfo.CheckboxValue = SharedData.Instance.CurrentUser.MyDetails.MarketingInfo.OptIn;
        }

        /// <summary>
        /// Scans the parents in service order and stops at the first one that has the saved mapping
        /// id itself or has a child with it. A parent match selects only the parent. A child match
        /// selects the parent, shows the child box with that parent's children and selects the
        /// child. When nothing matches, both boxes keep their current text.
        /// </summary>
        private void SetHowDidYouHear()
        {
            var mappingId = SharedData.Instance.CurrentUser.MyDetails.HowDidYouHearAboutUs;
            var childSelection = string.Empty;

            foreach (var parent in howDidYouHearOptions)
            {
                if (parent.MappingId != mappingId)
                {
                    childSelection = parent.Children.Where(o => o.MappingId == mappingId)
                        .Select(o => o.HowDidYouHearAboutUsText).FirstOrDefault();
                    // FirstOrDefault over strings gives null when no child has the id, so the loop
                    // moves on to the next parent.
                    if (childSelection == null)
                        continue;

                    HowDidYouHearParent.Text = parent.HowDidYouHearAboutUsText;
                    // Unlike HowDidYouHearParent_OnReturnCommand, this path leaves the shown child
                    // box with no validation rules.
                    HowDidYouHearChild.ValidationRules = null;
                    HowDidYouHearChild.IsVisible = true;
                    HowDidYouHearChild.Items = parent.Children.Select(b => b.HowDidYouHearAboutUsText).ToList();
                    HowDidYouHearChild.Text = childSelection;
                }
                else
                    HowDidYouHearParent.Text = parent.HowDidYouHearAboutUsText;

                break;
            }
        }

        /// <summary>
        /// Rebuilds the child box for the parent whose text is selected. The child list and rules
        /// are cleared first, and with no matching parent the method stops there. A parent with
        /// three children shows the box with those three texts and a rule requiring a choice; a
        /// parent with none hides the box and adds no rule.
        /// </summary>
        private void HowDidYouHearParent_OnReturnCommand()
        {
            HowDidYouHearChild.Items = new List<string>();
            HowDidYouHearChild.ValidationRules = null;
            var parent = GetHowDidYouHearSelectedParent();
            if (parent == null || HowDidYouHearChild.Items.Count > 0) return;
            HowDidYouHearChild.Items = parent.Children.Select(b => b.HowDidYouHearAboutUsText).ToList();
            HowDidYouHearChild.IsVisible = HowDidYouHearChild.Items.Count > 0;
            if (HowDidYouHearChild.IsVisible)
                HowDidYouHearChild.ValidationRules = new List<IValidation>
                {
                    new IsNotEmpty("Please select the details for how you heard about us")
                };
        }

        /// <summary>
        /// Finds the parent by its display text, taking the first match, and gives null when no
        /// text matches.
        /// </summary>
        private HowDidYouHearParent GetHowDidYouHearSelectedParent()
        {
            return howDidYouHearOptions.Where(b => b.HowDidYouHearAboutUsText == HowDidYouHearParent.Text)
                .FirstOrDefault();
        }

        /// <summary>
        /// Searches only the children of the selected parent, again by display text, and gives null
        /// when no child text matches.
        /// </summary>
        private HowDidYouHear GetHowDidYouHearSelectedChild()
        {
            return GetHowDidYouHearSelectedParent().Children.Where(b => b.HowDidYouHearAboutUsText == HowDidYouHearChild.Text)
                .FirstOrDefault();
        }

        #endregion How Did You Hear

        #region Validate Email

        /// <summary>
        /// Runs only when PerformAction allows this name. The handler is attached before the async
        /// call so the completion is caught, and an exception thrown while starting the call goes
        /// to TriggerError.
        /// </summary>
        private void CheckEmailInUse()
        {
            if (!PerformAction(nameof(CheckEmailInUse))) return;

            UserDialogs.Instance.ShowLoading();

            try
            {
                serviceClient.IsEmailInUseCompleted += ServiceClient_IsEmailInUseCompleted;
                serviceClient.IsEmailInUseAsync(SharedData.Instance.GetSecurity(), EmailAddress.Text);
            }
            catch (Exception ex)
            {
                TriggerError("Error getting full address", ex, nameof(CheckEmailInUse));
            }
        }

        /// <summary>
        /// Detaches itself first so the next request attaches a single handler. It then moves
        /// processing to the main thread because that processing changes controls and navigates.
        /// </summary>
        private void ServiceClient_IsEmailInUseCompleted(object sender, IsEmailInUseCompletedEventArgs e)
        {
            serviceClient.IsEmailInUseCompleted -= ServiceClient_IsEmailInUseCompleted;
            Device.BeginInvokeOnMainThread(() => { ProcessIsEmailInUseComplete(e); });
        }

        /// <summary>
        /// Checks run in order: a transport error, a missing result, then an expired or deactivated
        /// session, which also starts a new temporary session through CreateTempSession(false).
        /// </summary>
        private void ProcessIsEmailInUseComplete(IsEmailInUseCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Email In Use Check Error", e.Error, nameof(CheckEmailInUse));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Email In Use Check Error", "No results returned", "-1", nameof(CheckEmailInUse));
                return;
            }

            if (e.Result.MessageCode == (int)ErrorCodes.SessionAuthExpired ||
                e.Result.MessageCode == (int)ErrorCodes.SessionAuthDeactivated)
            {
                TriggerError("Email In Use Check Error", "Session expired, please try again.", "-1", nameof(CheckEmailInUse));
                CreateTempSession(false);
                return;
            }

            // Success from the service means the address is already registered. The
            // AlreadyRegistered page is pushed, and the email field is marked invalid so the form
            // shows why.
            if (e.Result.Success)
            {
                UserDialogs.Instance.HideLoading();
                MyNav.PushSync(new NextPage(typeof(UI.Views.Registration.AlreadyRegistered)));
                EmailAddress.ValidationStatus = ValidationState.Invalid;
                EmailAddress.ValidationMessage = "Email already in use";
                FinishAction(nameof(CheckEmailInUse));
                return;
            }

            //Save user entered details to main app object
            GetTextBoxValues();

            //Track success
            tracking.TrackEvent(new EventData("registration", "entered-details"));

            //Determine SurgerySearch/AddressSearch Back navigation Request
            if (isEditPage)
            {
                // In edit mode the new details return through the UpdateDetails message, which a
                // Register built outside edit mode applies to its fields before this page is
                // popped. The message has no how-did-you-hear value; receivers read it from the
                // shared mapping id just saved by GetTextBoxValues.
                MessagingCenter.Send(new PatientDetails
                {
                    Title = Title.Text,
                    Firstname = Firstname.Text,
                    Surname = Surname.Text,
                    DateOfBirth = DateofBirth.Date,
                    Gender = Gender.Text,
                    Email = EmailAddress.Text,
                    Password = Password.Text,
                    MarketingInfo = new Marketing {OptIn = TermsInfo.CheckboxValue}
                }, "UpdateDetails");
                UserDialogs.Instance.HideLoading();
                MyNav.PopSync(false);
            }
            else
            {
                // Pages are nested innermost first: SurgerySearch holds AddressSearch, which holds
                // DeliveryPreferences, which holds ConfirmRegistration.
                var confirmRegBackNav = new NextPage(typeof(UI.Views.Registration.ConfirmRegistration));
                var deliveryPrefBackNav = new NextPage(typeof(UI.Views.DeliveryPreferences), confirmRegBackNav);
                var addressSearchBackNav = new NextPage(typeof(UI.Views.AddressSearch), deliveryPrefBackNav);

                MyNav.PushSync(new NextPage(typeof(UI.Views.SurgerySearch), addressSearchBackNav));
            }

            // FinishAction pairs with the PerformAction check in CheckEmailInUse for the same
            // name.
            UserDialogs.Instance.HideLoading();
            FinishAction(nameof(CheckEmailInUse));
        }

        /// <summary>
        /// Bound to the Continue button. Invalid input stops here with no service call; otherwise
        /// the email check decides where navigation goes.
        /// </summary>
        private void CreateAccount()
        {
            if (!ValidateData()) return;

            UserDialogs.Instance.ShowLoading();

            CheckEmailInUse();
        }

        #endregion Validate Email

        #region How Did You Hear

        /// <summary>
        /// Follows the same attach, call and detach pattern as CheckEmailInUse. The constructor
        /// starts it, so the loading indicator shows while the page opens.
        /// </summary>
        private void GetHowHearOptions()
        {
            if (!PerformAction(nameof(GetHowHearOptions))) return;

            UserDialogs.Instance.ShowLoading();

            try
            {
                serviceClient.GetHowHearOptionsCompleted += ServiceClient_GetHowHearOptionsCompleted;
                serviceClient.GetHowHearOptionsAsync(SharedData.Instance.GetSecurity(), 1);
            }
            catch (Exception ex)
            {
                TriggerError("Error getting How Did You Hear About Us options", ex, nameof(GetHowHearOptions));
            }
        }

        private void ServiceClient_GetHowHearOptionsCompleted(object sender, GetHowHearOptionsCompletedEventArgs e)
        {
            serviceClient.GetHowHearOptionsCompleted -= ServiceClient_GetHowHearOptionsCompleted;
            Device.BeginInvokeOnMainThread(() => { ProcessHowHearOptionsComplete(e); });
        }

        /// <summary>
        /// Besides the checks made for the email call, a result whose Success is false is also
        /// passed to TriggerError here.
        /// </summary>
        private void ProcessHowHearOptionsComplete(GetHowHearOptionsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("How Did You Hear About Us Options Error", e.Error, nameof(GetHowHearOptions));
                return;
            }

            if (e.Result == null)
            {
                TriggerError("How Did You Hear About Us Options Error", "No results returned", "-1",
                    nameof(GetHowHearOptions));
                return;
            }

            if (e.Result.MessageCode == (int)ErrorCodes.SessionAuthExpired ||
                e.Result.MessageCode == (int)ErrorCodes.SessionAuthDeactivated)
            {
                TriggerError("How Did You Hear About Us Options Error", "Session expired, please try again.", "-1",
                    nameof(GetHowHearOptions));
                CreateTempSession(false);
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("How Did You Hear About Us Options Error", e.Result, nameof(GetHowHearOptions));
                return;
            }

            howDidYouHearOptions = e.Result.HowDidYouHearOptions;
            // The options list is kept for the lookups by display text, and the parent box lists
            // the parent texts in service order. In edit mode the saved selection is restored
            // right after, since the options are only available from this point.
            HowDidYouHearParent.Items = howDidYouHearOptions.Select(b => b.HowDidYouHearAboutUsText).ToList();

            //Set How Did You Hear?
            if (isEditPage)
                SetHowDidYouHear();

            UserDialogs.Instance.HideLoading();
            FinishAction(nameof(GetHowHearOptions));
        }

        #endregion How Did You Hear
    }
}
