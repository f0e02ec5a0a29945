/*
 * Loads the page's XAML layout first, then gives the page a new menu Reminders view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu {
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class Reminders : Models.DisposablePage {
    public Reminders() {
      InitializeComponent();
      MyViewModel = new ViewModels.Menu.Reminders();
    }
  }
}
