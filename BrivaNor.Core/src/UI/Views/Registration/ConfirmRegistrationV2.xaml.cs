/*
 * Code-behind for a Xamarin.Forms page that loads its XAML layout and binds it to a view model the
 * page creates.
 */
using RepeatsApp.UI.Popups;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmRegistrationV2 : ContentPage
    {
        public ConfirmRegistrationV2()
        {
            InitializeComponent();
            BindingContext = myViewModels;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this instance already exists when
        /// it becomes the binding context.
        /// </summary>
        private readonly ViewModels.Registration.ConfirmRegistrationV2 myViewModels = new ViewModels.Registration.ConfirmRegistrationV2();
    }
}
