/*
 * Shows the surgeries found by a search and acts on the one the user picks. The constructor wires
 * each row's click and expand events, and the header and tracking flow depend on whether nextPage
 * belongs to registration. A surgery without EPS is saved through a prospect-patient registration.
 * An EPS surgery goes through a change-surgery service call when heading to Dashboard or
 * SurgeryDetails, and otherwise is stored on the current user before nextPage is pushed. Both
 * service calls follow one pattern: a PerformAction guard, a loading indicator, a one-shot
 * completion handler and result processing on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.UI.Views.Registration;
using RepeatsApp.ViewModels.Controls;
using RepeatsApp.ViewModels.ListItems;
using RepeatsAppService;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;

namespace RepeatsApp.ViewModels
{
 public class SurgeryResults : ViewModelBase
 {
  private readonly Tracking.Tracking tracking;
  private readonly RepeatsAppSrvClient serviceClient = RepeatService.Instance.ServiceClient;
  private readonly NextPage nextPage;
  public MainHeader ScreenHeader { get; } = new MainHeader(true);
  public ObservableCollection<SurgeryListItem> SearchResults { get; set; }

  /// <summary>
  /// The getter always returns null and the setter only raises PropertyChanged, so a bound list
  /// reads back no selection; picks arrive through the row events instead.
  /// </summary>
  public SurgeryListItem SelectedSurgeryRow
  {
   get { return null; }
   set
   {
    OnPropertyChanged("SelectedSurgeryRow");
   }
  }

  /// <summary>
  /// Set by the click and expand handlers and read after ChangeSurgery succeeds, to know which
  /// surgery to store.
  /// </summary>
  private SurgeryListItem selectedItem;

  public SurgeryResults(ObservableCollection<SurgeryListItem> results, NextPage nextPage)
  {
   tracking = new Tracking.Tracking(ToString());
   this.nextPage = nextPage;
   // These two destinations mark the registration flow, which TrackView later reads through
   // EventFlow to pick the registration view path.
   if(nextPage.PageType == typeof(ConfirmRegistration) || nextPage.PageType == typeof(UI.Views.AddressSearch))
   {
    ScreenHeader.MyNav.PageHeader = "Find Your GP Surgery";
    ScreenHeader.SubTitle = "Please select the surgery we need to connect with";
    ScreenHeader.TitleText = "Find your GP Surgery";
    EventFlow = "registration";
   }
   else
   {
    ScreenHeader.MyNav.PageHeader = "Your Account";
   }
   SearchResults = results;
   foreach(SurgeryListItem val in SearchResults)
   {
    val.OnClick += SurgeryItem_OnClick;
    val.OnExpand += SurgeryItem_OnExpand;
   }

   ScreenHeader.MyNav.HasMenu = false;
   ScreenHeader.MyNav.NavTracking = tracking;
   UserDialogs.Instance.HideLoading();
  }

  private void SurgeryItem_OnExpand(SurgeryListItem sender)
  {
   selectedItem = sender;
   // Expanding an EPS surgery is treated as a selection and the row is collapsed again; a non-EPS
   // row instead stays expanded.
   if(selectedItem.FullSurgeryItem.EPSAvailable)
   {
    SurgeryItem_OnClick(sender);
    sender.IsExpanded = false;
   }
   else
   {
    // Collapses the first other expanded row, so while every expansion goes through here at most
    // one row is open at a time.
    if(sender.IsExpanded)
    {
     SurgeryListItem val = SearchResults.Where((SurgeryListItem b)=>b.IsExpanded && b != sender).FirstOrDefault();
     if(val != null)
     {
      val.IsExpanded = false;
     }
    }

    // The containing view cell is re-measured so the list takes the new row height; the ?. skips
    // this when no cell is found.
    SharedFunctions.Instance.GetViewCellFromParent(sender.Parent)?.ForceUpdateSize();
   }
  }

  private void SurgeryItem_OnClick(SurgeryListItem sender)
  {
   TrackView();
   selectedItem = sender;
   // Non-EPS is tested first, so the Dashboard and SurgeryDetails branches only reach the service
   // call for EPS surgeries; for example, a non-EPS pick while heading to Dashboard still
   // registers a prospect patient.
   if(!selectedItem.FullSurgeryItem.EPSAvailable)
   {
    SharedData.Instance.CurrentUser.MyDetails.MySurgery = sender.FullSurgeryItem;
    SaveProspectPatient();
   }
   else if(nextPage.PageType == typeof(UI.Views.Dashboard))
   {
    SaveSurgeryCall(sender.FullSurgeryItem);
   }
   else if(nextPage.PageType == typeof(SurgeryDetails))
   {
    SaveSurgeryCall(sender.FullSurgeryItem);
   }
   else
   {
    SharedData.Instance.CurrentUser.MyDetails.MySurgery = sender.FullSurgeryItem;
    MyNav.PushSync(nextPage, false);
   }
  }

  private void TrackView()
  {
   // Yields "/register/surgery/search-results/list-view" in the registration flow and
   // "/account/surgery/search-results/list-view" otherwise.
   if(!string.IsNullOrWhiteSpace(EventFlow) && EventFlow == "registration")
   {
    tracking.ViewName = "/register/surgery/search-results/";
   }
   else
   {
    tracking.ViewName = "/account/surgery/search-results/";
   }

   tracking.ViewName += "list-view";
   tracking.TrackView();
  }

  private void SaveProspectPatient()
  {
   // PerformAction, keyed by name, gates the call; here FinishAction with the same key runs only
   // on the success path.
   if(PerformAction("SaveProspectPatient"))
   {
    UserDialogs.Instance.ShowLoading();
    try
    {
     serviceClient.RegisterProspectPatientCompleted += ServiceClient_RegisterProspectPatientCompleted;
     serviceClient.RegisterProspectPatientAsync(SharedData.Instance.GetSecurity(), SharedData.Instance.CurrentUser.MyDetails);
    }
    catch(Exception e)
    {
     TriggerError("Error Saving Surgery", e, "SaveProspectPatient");
    }
   }
  }

  private void ServiceClient_RegisterProspectPatientCompleted(object sender, RegisterProspectPatientCompletedEventArgs e)
  {
   // The handler removes itself before processing, so it runs once per request and handlers do not
   // pile up on the shared service client.
   serviceClient.RegisterProspectPatientCompleted -= ServiceClient_RegisterProspectPatientCompleted;
   Device.BeginInvokeOnMainThread(delegate
   {
    ProcessRegisterProspectPatientComplete(e);
   });
  }

  private void ProcessRegisterProspectPatientComplete(RegisterProspectPatientCompletedEventArgs e)
  {
   // Checks run in order: transport error, missing result, then a result flagged unsuccessful;
   // only when all three pass is the registration treated as finished.
   if(e.Error != null)
   {
    TriggerError("Save Prospect Patient Error", e.Error, "SaveProspectPatient");
   }
   else if(e.Result == null)
   {
    TriggerError("Save Prospect Patient Error", "No results returned", "-1", "SaveProspectPatient");
   }
   else if(!e.Result.Success)
   {
    TriggerError("Save Prospect Patient Error", e.Result, "SaveProspectPatient");
   }
   else
   {
    tracking.TrackEvent(new EventData("registration", "surgery-prospect"));
    tracking.TrackEvent(new EventData("registration", "finish"));
    FinishAction("SaveProspectPatient");
    UserDialogs.Instance.HideLoading();
    MyNav.PushSync(new NextPage(typeof(ProspectRegistrationSuccess)), false, false, false, true);
   }
  }

  private void SaveSurgeryCall(Surgery surgery)
  {
   if(PerformAction("SaveSurgeryCall"))
   {
    UserDialogs.Instance.ShowLoading();
    try
    {
     serviceClient.ChangeSurgeryCompleted += ServiceClient_ChangeSurgeryCompleted;
     serviceClient.ChangeSurgeryAsync(SharedData.Instance.GetSecurity(), surgery.SurgeryId);
    }
    catch(Exception e)
    {
     TriggerError("Error Saving Surgery", e, "SaveSurgeryCall");
    }
   }
  }

  private void ServiceClient_ChangeSurgeryCompleted(object sender, ChangeSurgeryCompletedEventArgs e)
  {
   serviceClient.ChangeSurgeryCompleted -= ServiceClient_ChangeSurgeryCompleted;
   Device.BeginInvokeOnMainThread(delegate
   {
    ProcessChangeSurgeryComplete(e);
   });
  }

  private void ProcessChangeSurgeryComplete(ChangeSurgeryCompletedEventArgs e)
  {
   if(e.Error != null)
   {
    TriggerError("Save Surgery Error", e.Error, "SaveSurgeryCall");
   }
   else if(e.Result == null)
   {
    TriggerError("Save Surgery Error", "No results returned", "-1", "SaveSurgeryCall");
   }
   else if(!e.Result.Success)
   {
    TriggerError("Save Surgery Error", e.Result, "SaveSurgeryCall");
   }
   else
   {
    FinishAction("SaveSurgeryCall");
    // The surgery is written to the current user only after the server confirms the change, using
    // the row recorded at click time.
    SharedData.Instance.CurrentUser.MyDetails.MySurgery = selectedItem.FullSurgeryItem;
    if(nextPage.PageType == typeof(SurgeryDetails))
    {
     // For SurgeryDetails, the results and search page types are passed for removal as nextPage is
     // shown, instead of pushing it on top of them.
     List<Type> pagesToRemove = new List<Type> { typeof(UI.Views.SurgeryResults), typeof(UI.Views.SurgerySearch) };
     MyNav.ReplacePages(nextPage, pagesToRemove, false, true, true);
    }
    else
    {
     MyNav.PushSync(nextPage, false);
    }
   }
  }
 }
}
