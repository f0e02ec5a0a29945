/*
 * Builds the page's XAML-defined layout, then assigns the inherited MyViewModel a Warfarin view
 * model made from the given NextPage.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Order;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Warfarin : DisposablePage
    {
        public Warfarin(NextPage nextPage)
        {
            InitializeComponent();
            // Fully qualified because this page class is also named Warfarin.
            MyViewModel = new RepeatsApp.ViewModels.Order.Warfarin(nextPage);
        }
    }
}
