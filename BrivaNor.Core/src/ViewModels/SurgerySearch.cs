/*
 * Runs a surgery lookup from free text and opens the results page. Enter in the search box starts
 * the lookup. The service reply is handled on the main thread, turned into SurgeryListItem rows
 * and passed, with the same nextPage, to SurgeryResults, which decides what picking a surgery
 * does. Whether nextPage is ConfirmRegistration or AddressSearch selects the registration or
 * account header, view path and EventFlow.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Registration;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using RepeatsAppService.Models.Results;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels
{
 public class SurgerySearch : DisposableViewModel
 {
  private readonly Tracking.Tracking tracking;
  private ObservableCollection<SurgeryListItem> searchResults;
  private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
  private readonly NextPage nextPage;
  public MainHeader ScreenHeader { get; } = new MainHeader(true);
  public TextBox SearchBox { get; set; } = new TextBox("Search by postcode or address")
  {
   BorderVisible = false
  };

  public ObservableCollection<SurgeryListItem> SearchResults
  {
   get { return searchResults; }
   set
   {
    searchResults = value;
    OnPropertyChanged("SearchResults");
   }
  }

  public SurgerySearch(NextPage nextPage)
  {
   tracking = new Tracking.Tracking(ToString());
   if(nextPage.PageType == typeof(ConfirmRegistration) || nextPage.PageType == typeof(UI.Views.AddressSearch))
   {
    ScreenHeader.MyNav.PageHeader = "Find Your GP Surgery";
    EventFlow = "registration";
    tracking.ViewName = "/register/surgery/search";
   }
   else
   {
    ScreenHeader.MyNav.PageHeader = "Your Account";
    tracking.ViewName = "/account/surgery/search";
   }

   ScreenHeader.MyNav.HasMenu = false;
   ScreenHeader.MyNav.NavTracking = tracking;
   SearchBox.OnReturnCommand += SearchSurgeries;
   SearchBox.SetTracking(tracking, "SearchBox");
   SearchBox.IsLabelVisible = false;
   this.nextPage = nextPage;
   tracking.TrackView();
  }

  public override void Dispose()
  {
   SearchBox.OnReturnCommand -= SearchSurgeries;
  }

  private void SearchSurgeries()
  {
   // Blank text or a refused PerformAction ends the call before the loading indicator is shown.
   if(string.IsNullOrWhiteSpace(SearchBox.Text) || !PerformAction("SearchSurgeries"))
   {
    return;
   }

   UserDialogs.Instance.ShowLoading();
   if(!string.IsNullOrWhiteSpace(EventFlow))
   {
    tracking.TrackEvent(new EventData(EventFlow, "surgery-search"));
   }

   string search = SearchBox.Text;
   // A 150-character entry is cut to its first 99 characters; entries of up to 100 characters pass
   // unchanged.
   if(search.Length > 100)
   {
    search = search.Substring(0, 99);
   }

   try
   {
    serviceClient.LookupSurgeryCompleted += ServiceClient_LookupSurgeryCompleted;
    serviceClient.LookupSurgeryAsync(SharedData.Instance.GetSecurity(), search);
   }
   catch(Exception e)
   {
    TriggerError("Error creating temp session", e, "SearchSurgeries");
   }
  }

  private void ServiceClient_LookupSurgeryCompleted(object sender, LookupSurgeryCompletedEventArgs e)
  {
   // Detaches itself so each lookup gets one callback and handlers do not accumulate on the shared
   // client.
   serviceClient.LookupSurgeryCompleted -= ServiceClient_LookupSurgeryCompleted;
   Device.BeginInvokeOnMainThread(delegate
   {
    ProcessLookupSurgeryComplete(e);
   });
  }

  private void ProcessLookupSurgeryComplete(LookupSurgeryCompletedEventArgs e)
  {
   if(e.Error != null)
   {
    TriggerError("Surgery Lookup Service Error", e.Error, "SearchSurgeries");
   }
   else if(e.Result == null)
   {
    TriggerError("Surgery Lookup Service Error", "No results returned", "-1", "SearchSurgeries");
   }
   else if(e.Result.MessageCode == (int)ErrorCodes.SessionAuthExpired || e.Result.MessageCode == (int)ErrorCodes.SessionAuthDeactivated)
   {
    TriggerError("Surgery Lookup Service Error", "Session expired, please try again.", "-1", "SearchSurgeries");
    CreateTempSession(false);
   }
   else if(!e.Result.Success)
   {
    TriggerError("Surgery Lookup  Service Error", e.Result, "SearchSurgeries");
    // Failures are tracked only inside a named flow, with the service message attached as an error
    // parameter.
    if(!string.IsNullOrWhiteSpace(EventFlow))
    {
     tracking.TrackEvent(new EventData(EventFlow, "surgery-search-error", new EventParameter("error", e.Result.Message, "nhs")));
    }
   }
   else
   {
    // A fresh collection replaces any earlier results before it is passed to the results page.
    SearchResults = new ObservableCollection<SurgeryListItem>();
    foreach(Surgery item in e.Result.Result)
    {
     SearchResults.Add(RemoteSurgeryToLocal(item));
     OnPropertyChanged("SearchResults");
    }

    UserDialogs.Instance.HideLoading();
    FinishAction("SearchSurgeries");
    MyNav.PushSync(new NextPage(typeof(UI.Views.SurgeryResults), SearchResults, nextPage), false);
   }
  }

  private SurgeryListItem RemoteSurgeryToLocal(Surgery value)
  {
   // ToTitleCase leaves all-capital words untouched, so the name is lower-cased first: "HIGH
   // STREET SURGERY" becomes "High Street Surgery".
   TextInfo textInfo = new CultureInfo("en-GB", false).TextInfo;
   SurgeryListItem surgeryListItem = new SurgeryListItem(tracking)
   {
    FullSurgeryItem = value,
    SurgeryId = value.SurgeryId,
    SurgeryName = textInfo.ToTitleCase(value.Name.ToLower()),
    SurgeryNotSupported = !value.EPSAvailable,
    SurgeryCCG = value.CCGRestricted,
    Latitude = value.Latitude,
    Longitude = value.Longitude,
    IsExpanded = false,
    SurgeryAddress = GenericFunctions.RemoteAddressToString(value.Address)
   };
   // The label matches what SurgeryResults does on a pick: a non-EPS surgery leads to a
   // prospect-patient registration, and an EPS one is selected.
   if(!surgeryListItem.FullSurgeryItem.EPSAvailable)
   {
    surgeryListItem.SelectSurgery.Label = "Notify Me";
   }
   else
   {
    surgeryListItem.SelectSurgery.Label = "Select this surgery";
   }

   return surgeryListItem;
  }
 }
}
