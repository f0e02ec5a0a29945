/*
 * Drives the checkout screen where the user edits and confirms an Address passed in by the caller.
 * The constructor copies that address into five validated text boxes and chains the keyboard
 * return key from box to box, ending in the same handler as the Confirm button. Confirming writes
 * the boxes back into the Address, validates every box and calls AddAddressAsync on the service
 * client. After a successful save, GetAddressListAsync refreshes the current user's address list,
 * and then navigation moves on to the nextPage given to the constructor. Each service reply is
 * handed to the main thread before it is processed.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Order;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Order
{
    public class AddAddress : DisposableViewModel
    {
        #region Properties, Indexers

        public MainHeader ScreenHeader { get; } = new(true);

        public Button AddAddressButton { get; } = new("Confirm", Button.ButtonTypes.Green);

        /// <summary>
        /// Address name has no IsNotEmpty rule, so it may be left blank. The regex matches any
        /// single character that is not a letter, digit, space, hyphen or ampersand, so "Home &amp;
        /// Work" contains no match while in "Flat 2/B" the slash is a match.
        /// </summary>
        public TextBox AddressName { get; set; } = new("Address name")
        {
            ValidationRules = new()
            {
                new IsNotCustomRegMatch(
                    new Regex(@"[^A-Za-z0-9 \-\&]"))
            }
        };

        public TextBox AddressLine1 { get; set; } = new("Address line 1")
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(),
                new IsPlainTextIncSpacesIncNumbers(),
            }
        };

        public TextBox AddressLine2 { get; set; } = new("Address line 2")
        {
            ValidationRules = new List<IValidation>
            {
                new IsPlainTextIncSpacesIncNumbers(),
            }
        };

        public TextBox City { get; set; } = new("Town / City")
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(),
                new IsPlainTextIncSpacesIncNumbers()
            }
        };

        /// <summary>
        /// The pattern must cover the whole text: one or two capital letters, a digit, an optional
        /// letter or digit, an optional space, a digit, then two capital letters. "SW1A 1AA" traces
        /// as SW, 1, A, space, 1, AA and fits, and so does "M1 1AE". Lower-case text such as "sw1a
        /// 1aa" does not fit, because only A-Z is allowed.
        /// </summary>
        public TextBox Postcode { get; set; } = new("Postcode")
        {
            ValidationRules = new List<IValidation>
            {
                new IsCustomRegMatch(new Regex(@"^[A-Z]{1,2}\d[A-Z\d]? ?\d[A-Z]{2}$"))
            }
        };

        #endregion

        #region Constructor

        public AddAddress(Address myAddress, NextPage nextPage)
        {
            // Tracking is created first because the header navigation, the Confirm button and
            // every text box are handed this same instance.
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Your Prescriptions";
            ScreenHeader.MyNav.HasMenu = false;

            ScreenHeader.TitleText = "Confirm address";
            ScreenHeader.SubTitle = "Edit and confirm your address";
            ScreenHeader.MyNav.NavTracking = tracking;

            AddAddressButton.OnClick += AddAddressButton_OnClick;
            AddAddressButton.SetTracking(tracking, "AddAddressButton");

            // These two assignments must stay ahead of SetTextBoxValues, which reads myAddress.
            // SetupControls then fills controlsList, and ValidateData depends on that list.
            this.myAddress = myAddress;
            this.nextPage = nextPage;

            SetTextBoxValues();
            SetupControls();
            tracking.TrackView("/checkout/add-address");
        }


        #endregion

        #region Fields

        private readonly Tracking.Tracking tracking;
        /// <summary>
        /// This is the caller's own Address object. GetTextBoxValues writes the edited text
        /// straight into it, and that same object is then sent to the service.
        /// </summary>
        private readonly Address myAddress;
        private readonly NextPage nextPage;

        /// <summary>
        /// The client comes from RepeatService.Instance. For that reason the completion handlers
        /// are attached once per call and detach themselves when they fire.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;

        /// <summary>
        /// Filled by SetupControls. ValidateData checks exactly these controls, so a new field is
        /// only validated once it is added here.
        /// </summary>
        private readonly List<CustomControlBase> controlsList = new();

        #endregion

        #region Interface Members

        /// <summary>
        /// Removes every handler that the constructor and SetupControls add. Any new subscription
        /// made there needs a matching removal here.
        /// </summary>
        public override void Dispose()
        {
            AddAddressButton.OnClick -= AddAddressButton_OnClick;

            AddressName.OnReturnCommand -= AddressLine1.SetFocus;
            AddressLine1.OnReturnCommand -= AddressLine2.SetFocus;
            AddressLine2.OnReturnCommand -= City.SetFocus;
            City.OnReturnCommand -= Postcode.SetFocus;
            Postcode.OnReturnCommand -= AddAddressButton_OnClick;
        }

        #endregion

        #region Data Editing

        private bool ValidateData()
        {
            var valid = true;

            // There is no early exit, so IsValid is called on every control even after an earlier
            // one has failed.
            foreach (var fld in controlsList)
            {
                if (!fld.IsValid())
                {
                    valid = false;
                }
            }

            return valid;
        }
        #endregion

        #region Private Methods

        private void SetupControls()
        {
            controlsList.Add(AddressName);
            AddressName.OnReturnCommand += AddressLine1.SetFocus;
            AddressName.SetTracking(tracking, "AddressName");

            controlsList.Add(AddressLine1);
            AddressLine1.OnReturnCommand += AddressLine2.SetFocus;
            AddressLine1.SetTracking(tracking, "AddressLine1");

            controlsList.Add(AddressLine2);
            AddressLine2.OnReturnCommand += City.SetFocus;
            AddressLine2.SetTracking(tracking, "AddressLine2");

            controlsList.Add(City);
            City.OnReturnCommand += Postcode.SetFocus;
            City.SetTracking(tracking, "City");

            controlsList.Add(Postcode);
            Postcode.OnReturnCommand += AddAddressButton_OnClick;
            Postcode.SetTracking(tracking, "Postcode");
        }

        /// <summary>
        /// In Line1, Line2 and City, commas are replaced with spaces, so "12, High St" is shown as
        /// "12  High St". Name and Postcode are copied unchanged. Those three source values must
        /// not be null, because Replace is called on them.
        /// </summary>
        private void SetTextBoxValues()
        {
            AddressName.Text = myAddress.Name;
            AddressLine1.Text = myAddress.Line1.Replace(",", " ");
            AddressLine2.Text = myAddress.Line2.Replace(",", " ");
            City.Text = myAddress.City.Replace(",", " ");
            Postcode.Text = myAddress.Postcode;
        }

        /// <summary>
        /// Copies the text back exactly as typed, with no trimming and no comma handling.
        /// </summary>
        private void GetTextBoxValues()
        {
            myAddress.Name = AddressName.Text;
            myAddress.Line1 = AddressLine1.Text;
            myAddress.Line2 = AddressLine2.Text;
            myAddress.City = City.Text;
            myAddress.Postcode = Postcode.Text;
        }

        /// <summary>
        /// Copies the boxes into myAddress, then saves only if every control in controlsList passes
        /// validation.
        /// </summary>
        private void AddAddressButton_OnClick()
        {
            GetTextBoxValues();

            if (!ValidateData())
            {
                return;
            }

            SaveAddress();
        }

        #region Backend Calls
        /// <summary>
        /// When PerformAction returns false, the method returns without showing the loading
        /// indicator and without contacting the service.
        /// </summary>
        private void SaveAddress()
        {
            var result = PerformAction("SaveAddress");
            if (!result)
            {
                return;
            }

            UserDialogs.Instance.ShowLoading();

            try
            {
                // The handler is attached just before each call and removes itself when it runs,
                // so one save leads to exactly one run of ServiceClient_AddAddressCompleted.
                serviceClient.AddAddressCompleted += ServiceClient_AddAddressCompleted;
                serviceClient.AddAddressAsync(SharedData.Instance.GetSecurity(), myAddress);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Add Medication", ex, "SaveAddress");
            }
        }

        /// <summary>
        /// Detaches first so that later AddAddress completions on this client no longer reach this
        /// view model. It then moves to the main thread, because the next step shows dialogs and
        /// navigates.
        /// </summary>
        private void ServiceClient_AddAddressCompleted(object sender, AddAddressCompletedEventArgs e)
        {
            serviceClient.AddAddressCompleted -= ServiceClient_AddAddressCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessAddAddressComplete(e));
        }

        /// <summary>
        /// An error, a null result or Result.Success being false is each reported through
        /// TriggerError and ends processing here. On success, the address list is requested again
        /// before the event is tracked, the loading indicator is hidden and SaveAddress is
        /// finished.
        /// </summary>
        private void ProcessAddAddressComplete(AddAddressCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Add Address Error", e.Error, "SaveAddress");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Add Address Error", "No results returned", "-1", "SaveAddress");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Add Address Error", e.Result, "SaveAddress");
                return;
            }

            GetAddressList();

            tracking.TrackEvent(new("order", "address-added"));

            UserDialogs.Instance.HideLoading();
            FinishAction("SaveAddress");
        }
            

        /// <summary>
        /// Runs only after a successful save. It follows the same steps as SaveAddress: the
        /// PerformAction gate, the loading indicator, a one-shot handler and the async call.
        /// </summary>
        private void GetAddressList()
        {
            var result = PerformAction("GetAddressList", true);
            if (!result)
            {
                return;
            }

            UserDialogs.Instance.ShowLoading();

            try
            {
                serviceClient.GetAddressListCompleted += ServiceClient_GetAddressListCompleted;
                serviceClient.GetAddressListAsync(SharedData.Instance.GetSecurity());
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Login", ex, "GetAddressList");
            }
        }
        /// <summary>
        /// Same one-shot pattern as the add-address handler: detach first, then process the reply
        /// on the main thread.
        /// </summary>
        private void ServiceClient_GetAddressListCompleted(object sender, GetAddressListCompletedEventArgs e)
        {
            serviceClient.GetAddressListCompleted -= ServiceClient_GetAddressListCompleted;
            Device.BeginInvokeOnMainThread(() => ProcessGetAddressListComplete(e));
        }

        private void ProcessGetAddressListComplete(GetAddressListCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Get Address List Error", e.Error, "GetAddressList");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Get Address List Error", "No results returned", "-1", "GetAddressList");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Get Address List Error", e.Result, "GetAddressList");
                return;
            }

            // The fresh list replaces the one on the current user before any page change, so it is
            // already in place when the next page is shown.
            SharedData.Instance.CurrentUser.MyDetails.AddressList = e.Result.Result;

            // Navigates to nextPage and names the AddAddress view and the AddressSearch view as
            // the pages to remove.
            var pagesToRemove = new List<Type> { typeof(UI.Views.Order.AddAddress), typeof(UI.Views.AddressSearch) };
            MyNav.ReplacePages(nextPage, pagesToRemove, false, true);

            FinishAction("GetAddressList");
        }
        #endregion

        #endregion
    }
}
