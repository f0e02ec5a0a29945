/*
 * Code-behind for a Xamarin.Forms page that wraps the supplied result list and next-page value in
 * a view model, builds the XAML layout, and binds the page to that view model.
 */
using FFImageLoading.Svg.Forms;
using RepeatsApp.Models;
using RepeatsApp.ViewModels;
using RepeatsApp.ViewModels.ListItems;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SurgeryResultsViewModel = RepeatsApp.ViewModels.SurgeryResults;

namespace RepeatsApp.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SurgeryResults : ContentPage
    {
        private readonly SurgeryResultsViewModel myViewModel;

        public SurgeryResults(ObservableCollection<SurgeryListItem> results, NextPage nextPage)
        {
            myViewModel = new SurgeryResultsViewModel(results, nextPage);

            InitializeComponent();

            // Assigned after InitializeComponent, so the bindings declared in the XAML already
            // exist and resolve against this view model.
            BindingContext = myViewModel;
        }
    }
}
