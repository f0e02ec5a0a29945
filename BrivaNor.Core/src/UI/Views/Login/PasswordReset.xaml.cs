/*
 * Code-behind for a compiled XAML password-reset page that builds its layout, then gives the page
 * a new view model through the inherited MyViewModel property.
 */
using RepeatsApp.Models;
using PasswordResetViewModel = RepeatsApp.ViewModels.Login.PasswordReset;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordReset : DisposablePage
    {
        public PasswordReset()
        {
            InitializeComponent();
            // Each page instance gets its own view model, assigned only after InitializeComponent
            // has built the XAML layout.
            MyViewModel = new PasswordResetViewModel();
        }
    }
}
