/*
 * Entry subclass whose compiled XAML markup is applied when it is constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BorderlessEntry : Entry
	{
		public BorderlessEntry()
		{
            InitializeComponent();
        }
	}
}
