/*
 * Page that loads its compiled XAML layout, then sets MyViewModel to a new
 * ViewModels.SurgerySearch built from the given nextPage.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurgerySearch : DisposablePage
    {
        public SurgerySearch(NextPage nextPage)
        {
            InitializeComponent();
            MyViewModel = new ViewModels.SurgerySearch(nextPage);
        }
    }
}
