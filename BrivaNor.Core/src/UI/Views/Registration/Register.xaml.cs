/*
 * Registration page code-behind that builds its compiled XAML layout, then attaches a new
 * registration view model.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Registration;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Registration
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Register : DisposablePage
	{
		public Register()
		{
			InitializeComponent();
			// Each page instance creates its own view model.
			this.MyViewModel = new ViewModels.Registration.Register();
        }
    }
}
