/*
 * Xamarin.Forms page for creating a PIN that builds its view model from a screen type and optional
 * earlier PIN, then binds to it.
 */
using RepeatsApp.UI.Controls;
using CreatePinViewModel = RepeatsApp.ViewModels.Menu.CreatePin;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreatePin : ContentPage
    {
        readonly CreatePinViewModel myViewModel;
        public CreatePin(CreatePinViewModel.ScreenTypes screenType, string previousPin = null)
        {
            InitializeComponent();

            // previousPin stays null when the caller omits it and is passed on as is.
            myViewModel = new CreatePinViewModel(screenType, previousPin);
            BindingContext = myViewModel;
        }
    }
}
