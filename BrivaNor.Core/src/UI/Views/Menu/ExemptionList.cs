/*
 * Code-behind for a XAML page compiled ahead of time that loads its layout, then sets a new menu
 * ExemptionList view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExemptionList : Models.DisposablePage
    {
        #region Constructors

        public ExemptionList()
        {
            InitializeComponent();
            
            MyViewModel = new ViewModels.Menu.ExemptionList();
        }

        #endregion
    }
}
