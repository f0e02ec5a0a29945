/*
 * Edits one Address on a single screen. It serves both to add a new address and, when edit is set,
 * to change or delete an existing one. The constructor copies the address into the text boxes
 * through BindData and links the boxes with SetupControls. On the save button, ValidateData checks
 * the linked boxes, LoadData writes the boxes back into the same Address object, and SaveAddress
 * sends it with AddAddressAsync. Each service call subscribes a completion handler on the shared
 * client, and success on save or delete leads to GetAddressList, which stores the returned list
 * and navigates to nextPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Menu;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels.Menu
{
    public class AddAddress : ViewModelBase
    {
        private readonly Tracking.Tracking tracking;
        private readonly Address myAddress;
        private readonly NextPage nextPage;
        /// <summary>
        /// The client comes from RepeatService.Instance, so the address book screen uses this same
        /// object and its completion events.
        /// </summary>
        private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
        /// <summary>
        /// Filled by SetupControls; ValidateData checks only the controls in this list.
        /// </summary>
        private readonly List<CustomControlBase> controlsList = new List<CustomControlBase>();

        /// <summary>
        /// The pattern matches any single character that is not a letter, digit, space, hyphen or
        /// ampersand, so "Home &amp; Work" has no match while "Home, Work" matches at the comma.
        /// </summary>
        public Controls.TextBox AddressName { get; } = new Controls.TextBox("Address Name")
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotCustomRegMatch(new Regex("[^A-Za-z0-9 \\-\\&]"), "")
            }
        };

        public Controls.MainHeader ScreenHeader { get; } = new Controls.MainHeader(true);

        public Controls.Button AddAddressButton { get; } = new Controls.Button("Add Address", Controls.Button.ButtonTypes.Green);
        public Controls.Button DeleteButton { get; } = new Controls.Button("Delete Address", Controls.Button.ButtonTypes.Red);

        public Controls.TextBox AddressLine1 { get; } = new Controls.TextBox("Address line 1")
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
                new IsPlainTextIncSpacesIncNumbers("")
            }
        };

        public Controls.TextBox AddressLine2 { get; } = new Controls.TextBox("Address line 2")
        {
            ValidationRules = new List<IValidation>
            {
                new IsPlainTextIncSpacesIncNumbers("")
            }
        };

        public Controls.TextBox City { get; } = new Controls.TextBox("Town / City")
        {
            ValidationRules = new List<IValidation>
            {
                new IsNotEmpty(""),
                new IsPlainTextIncSpacesIncNumbers("")
            }
        };

        /// <summary>
        /// The pattern must match the whole text: one or two capitals, a digit, an optional capital
        /// or digit, an optional space, then a digit and two capitals. "SW1A 1AA" and "M11AE"
        /// match, while "sw1a 1aa" or an empty box do not, because the Regex is case-sensitive.
        /// </summary>
        public Controls.TextBox Postcode { get; } = new Controls.TextBox("Postcode")
        {
            ValidationRules = new List<IValidation>
            {
                new IsCustomRegMatch(new Regex("^[A-Z]{1,2}\\d[A-Z\\d]? ?\\d[A-Z]{2}$"), "")
            }
        };

        /// <summary>
        /// Reads and writes the flag directly on myAddress, so a toggle is part of the object
        /// SaveAddress sends without passing through LoadData.
        /// </summary>
        public bool IsDefaultAddressToggled
        {
            get => myAddress.IsDefault;
            set
            {
                myAddress.IsDefault = value;
                OnPropertyChanged("IsDefaultAddressToggled");
            }
        }

        /// <summary>
        /// Set once in the constructor: true when adding, and when editing only if the address is
        /// not already the default.
        /// </summary>
        public bool EditDefaultProperty { get; }

        /// <summary>
        /// True only when editing an address that is not the default; it keeps its false default
        /// when adding.
        /// </summary>
        public bool CanDelete { get; }

        /// <summary>
        /// The edit branch reads the myAddress parameter, because the field is assigned only
        /// afterwards; BindData and SetupControls need the field, so they run last.
        /// </summary>
        public AddAddress(Address myAddress, NextPage nextPage, bool edit = false)
        {
            tracking = new Tracking.Tracking(ToString());
            ScreenHeader.MyNav.NavTracking = tracking;
            ScreenHeader.MyNav.PageHeader = "Your Account";
            ScreenHeader.MyNav.HasMenu = false;

            if (edit)
            {
                ScreenHeader.TitleText = "Edit address";
                ScreenHeader.SubTitle = "Edit and confirm your address.";
                AddAddressButton.Label = "Save Changes";
                // Editing the current default gives false for both flags, so this screen offers
                // neither changing its default status nor deleting it.
                EditDefaultProperty = !myAddress.IsDefault;
                CanDelete = !myAddress.IsDefault;
            }
            else
            {
                ScreenHeader.TitleText = "Confirm address";
                ScreenHeader.SubTitle = "Edit and confirm your address.";
                EditDefaultProperty = true;
            }
            // Raised here because EditDefaultProperty is get-only and has no notification of its
            // own.
            OnPropertyChanged("EditDefaultProperty");

            AddAddressButton.OnClick += AddAddressButton_OnClick;
            AddAddressButton.SetTracking(tracking, "AddAddressButton");
            DeleteButton.OnClick += DeleteButton_OnClick;
            DeleteButton.SetTracking(tracking, "DeleteButton");

            this.myAddress = myAddress;
            this.nextPage = nextPage;

            BindData();
            SetupControls();

            tracking.TrackView("/account/add-address");
        }

        /// <summary>
        /// Returns true only if every control in controlsList reports valid. The loop does not stop
        /// at the first failure, so IsValid runs on each box, and an empty list gives true.
        /// </summary>
        private bool ValidateData()
        {
            bool result = true;

            foreach (CustomControlBase control in controlsList)
            {
                if (!control.IsValid())
                    result = false;
            }

            return result;
        }

        private void SetupControls()
        {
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
            Postcode.SetTracking(tracking, "Postcode");
        }

        private void BindData()
        {
            AddressLine1.Text = myAddress.Line1.Replace(",", " ");
            AddressLine2.Text = myAddress.Line2.Replace(",", " ");
            City.Text = myAddress.City.Replace(",", " ");
            Postcode.Text = myAddress.Postcode;
            AddressName.Text = myAddress.Name;
        }

        /// <summary>
        /// Writes the box text into the same Address instance the screen was given, so the caller's
        /// object holds the edited values from this point on.
        /// </summary>
        private void LoadData()
        {
            myAddress.Name = AddressName.Text;
            myAddress.Line1 = AddressLine1.Text;
            myAddress.Line2 = AddressLine2.Text;
            myAddress.City = City.Text;
            myAddress.Postcode = Postcode.Text;
        }

        /// <summary>
        /// Validation runs before LoadData, so an invalid form leaves myAddress unchanged.
        /// </summary>
        private void AddAddressButton_OnClick()
        {
            if (!ValidateData())
                return;

            LoadData();

            SaveAddress();
        }

        /// <summary>
        /// PerformAction and FinishAction share the key "SaveAddress"; when PerformAction returns
        /// false nothing is sent. FinishAction for this key is reached only from a successful
        /// ProcessAddAddressComplete.
        /// </summary>
        private void SaveAddress()
        {
            if (!PerformAction("SaveAddress"))
                return;

            UserDialogs.Instance.ShowLoading();

            try
            {
                // Subscribed just before the call and removed in the handler, so each completion
                // reaches this page once, and later calls made on the shared client by other
                // screens do not.
                serviceClient.AddAddressCompleted += ServiceClient_AddAddressCompleted;
                serviceClient.AddAddressAsync(SharedData.Instance.GetSecurity(), myAddress);
            }
            catch (Exception ex)
            {
                TriggerError("Error Calling Add Medication", ex, "SaveAddress");
            }
        }

        /// <summary>
        /// Processing moves to the main thread because it shows dialogs and navigates.
        /// </summary>
        private void ServiceClient_AddAddressCompleted(object sender, AddAddressCompletedEventArgs e)
        {
            serviceClient.AddAddressCompleted -= ServiceClient_AddAddressCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessAddAddressComplete(e);
            });
        }

        /// <summary>
        /// Checks run in order: transport error, missing result, then a result whose Success is
        /// false; each reports under "SaveAddress" and stops. On success the address list is
        /// refreshed before the save action is finished.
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
            UserDialogs.Instance.HideLoading();
            FinishAction("SaveAddress");
        }

        /// <summary>
        /// Called after a successful save or delete so that SharedData holds the server's current
        /// list before the screen is left.
        /// </summary>
        private void GetAddressList()
        {
            if (!PerformAction("GetAddressList", true))
                return;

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

        private void ServiceClient_GetAddressListCompleted(object sender, GetAddressListCompletedEventArgs e)
        {
            serviceClient.GetAddressListCompleted -= ServiceClient_GetAddressListCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessGetAddressListComplete(e);
            });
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

            // Replaces the shared list that AddressBook reads when it is built, so the next
            // address book screen shows the added or removed address.
            SharedData.Instance.CurrentUser.MyDetails.AddressList = e.Result.Result;
            // These view types go to ReplacePages together with nextPage; the address book passes
            // itself as nextPage when it opens either of these screens.
            List<Type> toRemove = new List<Type>()
            {
                typeof(UI.Views.Menu.AddAddress),
                typeof(UI.Views.AddressSearch)
            };
            MyNav.ReplacePages(nextPage, toRemove, false, true);
            FinishAction("GetAddressList");
        }

        /// <summary>
        /// The handler is async void so it can await the confirm dialog before anything is sent;
        /// declining finishes the action with no service call.
        /// </summary>
        private async void DeleteButton_OnClick()
        {
            if (!PerformAction("DeleteButton_OnClick"))
                return;

            bool result = await UserDialogs.Instance.ConfirmAsync("Are you sure you wish to delete this address from your account?");

            if (!result)
            {
                FinishAction("DeleteButton_OnClick");
                return;
            }

            UserDialogs.Instance.ShowLoading();
            
            serviceClient.DeleteAddressCompleted += ServiceClient_DeleteAddressCompleted;
            // Only the AddressId is sent, not the full address.
            serviceClient.DeleteAddressAsync(SharedData.Instance.GetSecurity(), myAddress.AddressId);
        }

        private void ServiceClient_DeleteAddressCompleted(object sender, DeleteAddressCompletedEventArgs e)
        {
            serviceClient.DeleteAddressCompleted -= ServiceClient_DeleteAddressCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessDeleteAddressComplete(e);
            });
        }

        /// <summary>
        /// Uses the same three checks as the save path under the "DeleteButton_OnClick" key; here
        /// the delete action is finished before GetAddressList starts its own action.
        /// </summary>
        private void ProcessDeleteAddressComplete(DeleteAddressCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                TriggerError("Delete Address Error", e.Error, "DeleteButton_OnClick");
                return;
            }

            if (e.Result == null)
            {
                TriggerError("Delete Address Error", "No results returned", "-1", "DeleteButton_OnClick");
                return;
            }

            if (!e.Result.Success)
            {
                TriggerError("Delete Address Error", e.Result, "DeleteButton_OnClick");
                return;
            }

            FinishAction("DeleteButton_OnClick");
            GetAddressList();
        }
    }
}
