/*
 * Page code-behind that loads its compiled XAML, then gives the page a new menu Share view model.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Menu;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Share : DisposablePage
    {
        public Share()
        {
            InitializeComponent();
            // Fully qualified because this page class is itself named Share.
            MyViewModel = new RepeatsApp.ViewModels.Menu.Share();
        }
    }
}
