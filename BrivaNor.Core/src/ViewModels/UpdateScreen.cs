/*
 * Backs an update prompt whose button opens the app's store page, with the link chosen per
 * platform by GenericFunctions.OnPlatform.
 */
using System;
using RepeatsApp.Globals;
using RepeatsApp.LocalBusinessLogic;
using RepeatsApp.Models;
using RepeatsApp.Tracking;
using RepeatsApp.UI.Views;
using RepeatsApp.ViewModels.Controls;
using Xamarin.Essentials;

namespace RepeatsApp.ViewModels
{
 public class UpdateScreen : DisposableViewModel
 {
  private readonly Tracking.Tracking tracking;
  public Button UpdateButton { get; } = new Button("Update Now", Button.ButtonTypes.Green);

  /// <summary>
  /// Environment and version number joined by two spaces, for display.
  /// </summary>
  public string VersionNumber => $"{SharedData.Enviroment}  {SharedData.VersionNumber}";

  public UpdateScreen()
  {
   tracking = new Tracking.Tracking(ToString());
   UpdateButton.OnClick += UpdateButton_OnClick;
   UpdateButton.IsSlimVersion = false;
   UpdateButton.SetTracking(tracking, "UpdateButton");
   tracking.TrackView("/update-screen");
  }

  public override void Dispose()
  {
   UpdateButton.OnClick -= UpdateButton_OnClick;
  }

  private async void UpdateButton_OnClick()
  {
   // The first link uses the iOS App Store scheme and the second the Android market scheme.
   await Xamarin.Essentials.Launcher.TryOpenAsync(new Uri(GenericFunctions.OnPlatform("itms-apps://itunes.apple.com/gb/app/id<APP_STORE_ID>?mt=8", "market://details?id=<ANDROID_PACKAGE_ID>",
    string.Empty)));
  }
 }
}
