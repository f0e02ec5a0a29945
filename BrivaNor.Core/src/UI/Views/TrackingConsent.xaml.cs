/*
 * Page code-behind that loads its compiled XAML, then sets MyViewModel to a
 * ViewModels.TrackingConsent built from the given nextPage.
 */
using RepeatsApp.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrackingConsent : DisposablePage
    {
        public TrackingConsent(NextPage nextPage)
        {
            InitializeComponent();
            MyViewModel = new ViewModels.TrackingConsent(nextPage);
        }
    }
}
