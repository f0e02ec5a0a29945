/*
 * Builds the app's flyout shell. It picks a start page from a platform root check and wraps it in
 * the shared MyNav stack as Detail. It sets the menu as Flyout and turns off swipe-to-open.
 */
using RepeatsApp.Models;
using RepeatsApp.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyMaster : FlyoutPage
    {
        public MyMaster()
        {
            InitializeComponent();
            bool rooted = DependencyService.Get<IRootDetector>().IsRooted();
            if (rooted)
            {
                MyNav.Init(new Rooted());
            }
            else
            {
                MyNav.Init(new Splash());
            }
            // MyNav.Init must run first, because Detail takes the Instance that Init creates.
            Detail = MyNav.Instance;

            var menu = new UI.Menu.MyMenu();
            Flyout = menu;
            this.IsPresentedChanged += menu.MyViewModel.IsPresentedChanged;
            IsGestureEnabled = false;
        }


    }


}
