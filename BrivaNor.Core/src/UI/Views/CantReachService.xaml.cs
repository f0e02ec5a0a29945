/*
 * Builds the page's compiled XAML layout, then assigns a new CantReachService view model to
 * MyViewModel.
 */
using RepeatsApp.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CantReachService : DisposablePage
    {
        public CantReachService()
        {
            InitializeComponent();
            MyViewModel = new ViewModels.CantReachService();
        }
    }
}
