/*
 * Builds a Xamarin.Forms page from compiled XAML and binds it to a view model that the page
 * creates for itself.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RepeatsApp.ViewModels;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoConnection : ContentPage
    {
        #region - View model -

        /// <summary>
        /// Created with the page, so it exists before the constructor runs.
        /// </summary>
        private readonly ViewModels.NoConnection myViewModel = new ViewModels.NoConnection();

        #endregion

        #region - Constructors -

        public NoConnection()
        {
            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings resolve against this view model.
            BindingContext = myViewModel;
        }

        #endregion
    }
}
