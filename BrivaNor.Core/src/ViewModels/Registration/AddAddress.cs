/*
 * Lets the user confirm a registration address and a mobile number before moving on. The
 * constructor fills five text boxes from the passed Address and the current user's saved mobile
 * number. It then chains the boxes so Enter moves focus down the form, and Enter on the last box
 * submits. Submitting copies the boxes back into the Address, checks every box's rules and stores
 * the address and number on the shared current user. It then either broadcasts the address and
 * pops back when heading to ConfirmRegistration, or pushes the next page, and instances heading
 * elsewhere listen for that broadcast.
 */
using System.Collections.Generic;
using RepeatsApp.LocalBusinessLogic.ValidationRules;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService.Models.Data;
using RepeatsApp.UI.Views.Registration;
using RepeatsApp.Globals;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Registration
{
 public class AddAddress : DisposableViewModel
 {
  private readonly Tracking.Tracking tracking;
  private readonly Address myAddress;
  private readonly NextPage nextPage;
  public MainHeader ScreenHeader { get; } = new MainHeader(true);
  public Button AddAddressButton { get; } = new Button("Continue", Button.ButtonTypes.Green);
  public TextBox AddressLine1 { get; set; } = new TextBox("Address line 1")
  {
   ValidationRules = new List<IValidation>
   {
    new IsNotEmpty(string.Empty),
    new IsPlainTextIncSpacesIncNumbers(string.Empty)
   }
  };

  public TextBox AddressLine2 { get; set; } = new TextBox("Address line 2")
  {
   ValidationRules = new List<IValidation>
   {
    new IsPlainTextIncSpacesIncNumbers(string.Empty)
   }
  };

  public TextBox City { get; set; } = new TextBox("Town / City")
  {
   ValidationRules = new List<IValidation>
   {
    new IsNotEmpty(string.Empty),
    new IsPlainTextIncSpacesIncNumbers(string.Empty)
   }
  };

  /// <summary>
  /// Accepts, for example, "SW1A 1AA" or "M11AE": one or two capital letters, a digit, an optional
  /// letter or digit, an optional space, a digit and two letters; lower-case input does not match.
  /// </summary>
  public TextBox Postcode { get; set; } = new TextBox("Postcode")
  {
   ValidationRules = new List<IValidation>
   {
    new IsCustomRegMatch(new Regex("^[A-Z]{1,2}\\d[A-Z\\d]? ?\\d[A-Z]{2}$"), string.Empty)
   }
  };

  /// <summary>
  /// Requires exactly eleven digits starting with 07, such as 07123456789, so spaces or a +44
  /// prefix fail.
  /// </summary>
  public TextBox TelNumber { get; set; } = new TextBox("Mobile Number")
  {
   KeyboardType = Keyboard.Telephone,
   ValidationRules = new List<IValidation>
   {
    new IsNotEmpty(string.Empty),
    new IsCustomRegMatch(new Regex("^(07(\\d){9})$"), string.Empty)
   }
  };

  /// <summary>
  /// Filled by SetupControls in form order; ValidateData walks only this list, so a box left out of
  /// it is never validated.
  /// </summary>
  private readonly List<CustomControlBase> controlsList = new List<CustomControlBase>();

  public AddAddress(Address myAddress, NextPage nextPage)
  {
   tracking = new Tracking.Tracking(ToString());
   ScreenHeader.MyNav.HasMenu = false;
   ScreenHeader.MyNav.PageHeader = "Add A Contact Number";
   ScreenHeader.SubTitle = "Check your address and add a contact number for if we need to get in touch";
   ScreenHeader.MyNav.NavTracking = tracking;
   AddAddressButton.OnClick += AddAddressButton_OnClick;
   AddAddressButton.SetTracking(tracking, "AddAddressButton");
   this.myAddress = myAddress;
   this.nextPage = nextPage;
   // Only instances not returning to ConfirmRegistration subscribe, and the ConfirmRegistration
   // path is the one that sends "UpdateAddress" on submit, so a receiving instance refills its
   // boxes with the confirmed address. The number is read from shared data because the sender
   // stores it there before sending.
   if(nextPage.PageType != typeof(UI.Views.Registration.ConfirmRegistration))
   {
    MessagingCenter.Subscribe<Address>(this, "UpdateAddress", delegate (Address address)
    {
     AddressLine1.Text = address.Line1;
     AddressLine2.Text = address.Line2;
     City.Text = address.City;
     Postcode.Text = address.Postcode;
     TelNumber.Text = SharedData.Instance.CurrentUser.MyDetails.MobileNumber;
    });
   }

   SetTextBoxValues();
   SetupControls();
   tracking.TrackView("/register/confirm-address");
  }

  public override void Dispose()
  {
   AddAddressButton.OnClick -= AddAddressButton_OnClick;
   AddressLine1.OnReturnCommand -= AddressLine2.SetFocus;
   AddressLine2.OnReturnCommand -= City.SetFocus;
   City.OnReturnCommand -= Postcode.SetFocus;
   Postcode.OnReturnCommand -= TelNumber.SetFocus;
   TelNumber.OnReturnCommand -= AddAddressButton_OnClick;
  }

  private bool ValidateData()
  {
   bool result = true;
   // Every control is asked, without stopping at the first failure, and the result is false if any
   // one of them fails.
   foreach(CustomControlBase controls in controlsList)
   {
    if(!controls.IsValid())
    {
     result = false;
    }
   }

   return result;
  }

  private void SetupControls()
  {
   controlsList.Add(AddressLine1);
   // Enter in each box moves focus to the next one, and Enter in TelNumber submits; Dispose
   // detaches these same handlers.
   AddressLine1.OnReturnCommand += AddressLine2.SetFocus;
   AddressLine1.SetTracking(tracking, "AddressLine1");
   controlsList.Add(AddressLine2);
   AddressLine2.OnReturnCommand += City.SetFocus;
   AddressLine2.SetTracking(tracking, "AddressLine2");
   controlsList.Add(City);
   City.OnReturnCommand += Postcode.SetFocus;
   City.SetTracking(tracking, "City");
   controlsList.Add(Postcode);
   Postcode.OnReturnCommand += TelNumber.SetFocus;
   Postcode.SetTracking(tracking, "Postcode");
   controlsList.Add(TelNumber);
   TelNumber.OnReturnCommand += AddAddressButton_OnClick;
   TelNumber.SetTracking(tracking, "TelNumber");
  }

  private void SetTextBoxValues()
  {
   // Commas become spaces, so "12, High St" shows as "12  High St"; the postcode is copied
   // unchanged.
   AddressLine1.Text = myAddress.Line1.Replace(",", " ");
   AddressLine2.Text = myAddress.Line2.Replace(",", " ");
   City.Text = myAddress.City.Replace(",", " ");
   Postcode.Text = myAddress.Postcode;
   TelNumber.Text = SharedData.Instance.CurrentUser.MyDetails.MobileNumber;
  }

  private void GetTextBoxValues()
  {
   myAddress.Line1 = AddressLine1.Text;
   myAddress.Line2 = AddressLine2.Text;
   myAddress.City = City.Text;
   myAddress.Postcode = Postcode.Text;
  }

  private void AddAddressButton_OnClick()
  {
   // Boxes are copied into myAddress before validation, so the object holds the typed text even
   // when validation fails and the method returns.
   GetTextBoxValues();
   if(!ValidateData())
   {
    return;
   }

   tracking.TrackEvent(new EventData("registration", "address-confirmed"));
   // Replaces the first entry of the user's address list, so that list must already hold at least
   // one address.
   SharedData.Instance.CurrentUser.MyDetails.AddressList[0] = myAddress;
   SharedData.Instance.CurrentUser.MyDetails.MobileNumber = TelNumber.Text;
   if(nextPage.PageType == typeof(UI.Views.Registration.ConfirmRegistration))
   {
    // Shared data is updated before sending so a subscriber reading the mobile number from
    // SharedData sees the new value.
    MessagingCenter.Send(myAddress, "UpdateAddress");
    MyNav.PopSync();
   }
   else
   {
    MyNav.PushSync(nextPage, false);
   }
  }
 }
}
