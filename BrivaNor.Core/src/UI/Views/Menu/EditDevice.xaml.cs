/*
 * Page for editing one DeviceInfo: it loads its XAML layout, then sets a view model built from
 * that device.
 */
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Menu;
using RepeatsAppService.Models.Data;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditDevice : DisposablePage
    {
        public EditDevice(DeviceInfo device)
        {
            InitializeComponent();
            // The name is fully qualified because EditDevice on its own would mean this page
            // class.
            MyViewModel = new RepeatsApp.ViewModels.Menu.EditDevice(device);
        }
    }
}
