using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RepeatsApp.Models;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddExemption : ContentPage
    {
        readonly ViewModels.AddExemption myViewModel;

        /// <summary>
        /// Initializes a new instance of the AddExemption class.
        /// </summary>
        /// <param name="nextPage">Next page.</param>
        public AddExemption(NextPage nextPage)
        {
            // Builds the XAML controls first, so the context set below reaches them.
            InitializeComponent();

            this.myViewModel = new ViewModels.AddExemption(nextPage);

            // The page's ExemptionList and ScreenHeader bindings resolve against this view model.
            this.BindingContext = this.myViewModel;
        }

        /// <summary>
        /// Initializes a new instance of the AddExemption class.
        /// </summary>
        /// <param name="nextPage">Next page.</param>
        /// <param name="exemption">Exemption.</param>
        public AddExemption(NextPage nextPage, LocalExemption exemption)
        {
            InitializeComponent();

            // Same setup, but the view model also receives the exemption.
            this.myViewModel = new ViewModels.AddExemption(nextPage, exemption);

            this.BindingContext = this.myViewModel;
        }
    }
}
