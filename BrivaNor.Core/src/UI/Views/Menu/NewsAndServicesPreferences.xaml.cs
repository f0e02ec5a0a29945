/*
 * Code-behind for a compiled XAML page that loads its markup, then attaches a new instance of the
 * menu view model with the same name.
 */
namespace RepeatsApp.UI.Views.Menu {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class NewsAndServicesPreferences : RepeatsApp.Models.DisposablePage {
        
        public NewsAndServicesPreferences() {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the controls built from the XAML already exist
            // when the view model is set.
            this.MyViewModel = new RepeatsApp.ViewModels.Menu.NewsAndServicesPreferences();
        }
    }
}
