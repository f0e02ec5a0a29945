/*
 * A content page compiled from XAML, with no behaviour beyond loading its layout.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Rooted : ContentPage
	{
		public Rooted()
		{
			// Builds the page's controls from its paired XAML markup.
			InitializeComponent();
		}
	}
}
