/*
 * Page that builds its XAML layout, then wraps the given result in a view model of the same name.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Menu;
using RepeatsAppService.Models.Results;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SplitResult : DisposablePage
    {
        public SplitResult(BaseResult results)
        {
            InitializeComponent();
            // The full global:: path picks the view model type, since a bare SplitResult here
            // means this page class.
            MyViewModel = new global::RepeatsApp.ViewModels.Menu.SplitResult(results);
        }
    }
}
