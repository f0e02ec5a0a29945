/*
 * A XAML-compiled content view whose constructor only builds its markup-declared layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]    
    public partial class OTCItem : ContentView
	{
		public OTCItem()
		{
			InitializeComponent();			
		}		
	}
}
