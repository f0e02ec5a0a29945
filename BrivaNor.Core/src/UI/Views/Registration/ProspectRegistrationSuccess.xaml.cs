/*
 * Page code-behind that loads its compiled XAML, then assigns a new view model to MyViewModel.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Registration;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Registration
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProspectRegistrationSuccess : DisposablePage
	{
	public ProspectRegistrationSuccess ()
		{
			InitializeComponent ();
			// Qualified because an unqualified ProspectRegistrationSuccess here would mean this
			// page class, not the view model.
			MyViewModel = new ViewModels.Registration.ProspectRegistrationSuccess ();
		}
	}
}
