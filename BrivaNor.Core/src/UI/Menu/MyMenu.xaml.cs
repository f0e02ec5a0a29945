/*
 * Code-behind for a menu page that binds to its own view model and, on request, fills that model's
 * patient ID and name from the current user in the shared data singleton.
 */
using MenuViewModel = RepeatsApp.ViewModels.Menu.MyMenu;
using RepeatsApp.Globals;
using RepeatsApp.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyMenu : ContentPage
    {
        public MenuViewModel MyViewModel { get; } = new MenuViewModel();

        public MyMenu()
        {
            InitializeComponent();

            // Binding to this same instance means values UpdatePatientDetails sets land on the
            // object the XAML binds to.
            BindingContext = MyViewModel;
        }

        public void UpdatePatientDetails()
        {
            MyViewModel.PatientIdText = SharedData.Instance.CurrentUser.MyDetails.PatientId.ToString();
            // The name is title, first name and surname joined by single spaces.
            MyViewModel.PatientNameText = $"{SharedData.Instance.CurrentUser.MyDetails.Title} " +
                $"{SharedData.Instance.CurrentUser.MyDetails.Firstname} {SharedData.Instance.CurrentUser.MyDetails.Surname}";
        }
    }
}
