/*
 * Compiled-XAML page whose bindings read from one view model instance, created with the page and
 * held for its lifetime.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlreadyRegistered : ContentPage
    {
        private readonly ViewModels.Registration.AlreadyRegistered myViewModels = new ViewModels.Registration.AlreadyRegistered();

        public AlreadyRegistered()
        {
            InitializeComponent();

            // Assigned after InitializeComponent, so the bindings declared in the XAML resolve
            // against this view model.
            BindingContext = myViewModels;
        }
    }
}
