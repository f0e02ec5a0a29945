/*
 * Code-behind for a compiled XAML page that loads its markup, then attaches a contact-preferences
 * view model.
 */
using RepeatsApp.Models;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactPreferences : DisposablePage
    {
        public ContactPreferences()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the page's XAML elements already exist when the
            // view model is assigned.
            MyViewModel = new ViewModels.Menu.ContactPreferences();
        }
    }
}
