/*
 * Picker subclass that applies its compiled XAML markup on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BorderlessPicker : Picker
	{
		public BorderlessPicker()
		{
			InitializeComponent();
		}
	}
}
