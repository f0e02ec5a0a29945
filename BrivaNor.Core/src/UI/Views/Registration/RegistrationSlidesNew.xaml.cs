/*
 * Code-behind for a registration slides page that creates its own view model, binds it, and calls
 * the shared status colour helper with true both when the page appears and when it disappears.
 */
using RepeatsApp.Globals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Registration
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class RegistrationSlidesNew : ContentPage
  {
    /// <summary>
    /// Each page instance owns a separate view model, so state is not shared between page
    /// instances.
    /// </summary>
    readonly RepeatsApp.ViewModels.Registration.RegistrationSlidesNew myViewModel = new RepeatsApp.ViewModels.Registration.RegistrationSlidesNew();

    public RegistrationSlidesNew()
    {
      InitializeComponent();
      // Set after InitializeComponent so the bindings declared in the XAML resolve against this
      // view model.
      BindingContext = myViewModel;
    }

    protected override void OnAppearing()
    {
      base.OnAppearing();
      SharedFunctions.Instance.ChangeStatusColour(true);
    }

    protected override void OnDisappearing()
    {
      base.OnDisappearing();
      SharedFunctions.Instance.ChangeStatusColour(true);
    }
  }
}
