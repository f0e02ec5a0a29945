/*
 * A page that owns one view model as its binding context and, on each appearance, checks the
 * session before running the view model's push check, refresh and version check.
 */
using CarouselView.FormsPlugin.Abstractions;
using RepeatsApp.Globals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Dashboard : ContentPage
    {
        private readonly ViewModels.Dashboard myViewModel = new ViewModels.Dashboard();

        public Dashboard()
        {
            InitializeComponent();
            // Set after InitializeComponent, so bindings declared in the XAML resolve against this
            // view model.
            BindingContext = myViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            SharedFunctions.Instance.CheckSession();

            myViewModel.CheckFromPush();
            myViewModel.RefreshScreen();
            myViewModel.CheckVersion();
        }
    };
}
