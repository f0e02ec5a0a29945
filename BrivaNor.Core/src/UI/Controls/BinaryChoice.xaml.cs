/*
 * Code-behind for a Xamarin.Forms view whose layout is compiled from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BinaryChoice : ContentView
	{
		public BinaryChoice()
		{
			// Builds the XAML-declared content before the view is used.
			InitializeComponent();
		}
	}
}
