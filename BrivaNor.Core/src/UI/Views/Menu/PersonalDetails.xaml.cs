/*
 * Code-behind for a compiled XAML page that builds its controls, then assigns a new menu view
 * model.
 */
using RepeatsApp.ViewModels.Menu;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PersonalDetails : Models.DisposablePage
    {
        public PersonalDetails()
        {
            InitializeComponent();

            // Qualified because the bare name would mean this page class.
            this.MyViewModel = new ViewModels.Menu.PersonalDetails();
        }
    }
}
