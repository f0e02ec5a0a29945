/*
 * Code-behind for a Xamarin.Forms page that creates its own view model, loads the compiled XAML,
 * then binds the page to it.
 */
using RepeatsApp.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePassword : ContentPage
    {
        private readonly ViewModels.Menu.ChangePassword myViewModel;

        public ChangePassword()
        {
            myViewModel = new ViewModels.Menu.ChangePassword();

            InitializeComponent();

            // Controls built by InitializeComponent inherit this binding context, so their XAML
            // bindings resolve against the view model.
            this.BindingContext = myViewModel;
        }
    };
}
