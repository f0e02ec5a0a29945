/*
 * Handles Continue on a tracking consent screen: while the tracking status is still unknown it
 * requests permission with nextPage, otherwise it goes straight to nextPage, making Dashboard a
 * new root.
 */
using System;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using RepeatsAppService.Models.Data;

namespace RepeatsApp.ViewModels
{
 public class TrackingConsent : DisposableViewModel
 {
  private readonly NextPage nextPage;
  public Button ContinueButton { get; } = new Button("Continue", Button.ButtonTypes.Green);

  public TrackingConsent(NextPage nextPage)
  {
   ContinueButton.OnClick += ContinueButton_OnClick;
   this.nextPage = nextPage;
  }

  public override void Dispose()
  {
   ContinueButton.OnClick -= ContinueButton_OnClick;
  }

  private async void ContinueButton_OnClick()
  {
   if(!PerformAction("ContinueButton_OnClick"))
   {
    return;
   }

   try
   {
    // Detached at once so further taps cannot start a second navigation.
    ContinueButton.OnClick -= ContinueButton_OnClick;
    if(Tracking.Tracking.Status == Tracking.Tracking.TrackingStatus.Unknown)
    {
     Tracking.Tracking.RequestTrackingPermission(nextPage);
    }
    else if(nextPage.PageType == typeof(UI.Views.Dashboard))
    {
     await MyNav.PushNewRootAsync(new UI.Views.Dashboard());
    }
    else
    {
     await MyNav.Pop();
     await MyNav.Push(nextPage, false, false);
    }
   }
   catch (Exception e)
   {
    TriggerError("An error occurred while obtaining tracking consent", e, "ContinueButton_OnClick");
   }

   // Reached after a success and after a caught error alike, whenever the guard let the call
   // through.
   FinishAction("ContinueButton_OnClick");
  }
 }
}
