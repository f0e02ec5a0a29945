/*
 * Xamarin.Forms page that builds its view model from a completion flag and checks the session each
 * time it appears.
 */
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.UI.Popups;
using RepeatsApp.ViewModels.Order;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RepeatsList : DisposablePage
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RepeatsList(bool isComplete)
        {
            InitializeComponent();
            // The qualified name is needed because this page class is also called RepeatsList;
            // isComplete is passed on unchanged.
            MyViewModel = new ViewModels.Order.RepeatsList(isComplete);
        }

        /// <summary>
        /// Called when the page is about to appear. 
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs after the base handler on every appearance, not only the first.
            SharedFunctions.Instance.CheckSession();
        }
    }
}
