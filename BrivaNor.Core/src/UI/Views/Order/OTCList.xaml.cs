using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RepeatsApp.Models;
using RepeatsApp.ViewModels.Order;
using Xamarin.Essentials;
using OTCListViewModel = RepeatsApp.ViewModels.Order.OTCList;

namespace RepeatsApp.UI.Views.Order
{
    /// <summary>
    /// Generates a page for over-the-counter products.
    /// Inherits from DisposablePage.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OTCList : DisposablePage
    {
        /// <summary>
        /// Initialise a new OTCList with no ViewModel set.
        /// Assigns a new default ViewModel.
        /// </summary>
        public OTCList()
        {
            InitializeComponent();
            // The XAML is loaded before a ViewModel exists, so any bindings first resolve without
            // one.
            MyViewModel = new OTCListViewModel();
        }

        /// <summary>
        /// Initialize an instance of OTCList with the given ViewModel
        /// and puts it into editing mode.
        /// </summary>
        /// <param name="viewModel">ViewModel for the OTC page.</param>
        public OTCList(OTCListViewModel viewModel) : base()
        {
            InitializeComponent();
            MyViewModel = viewModel;
            // A null viewModel throws NullReferenceException here, after it has already been
            // stored in MyViewModel. This constructor is the only place that turns editing mode
            // on; the parameterless constructor leaves the new ViewModel's default.
            viewModel.IsEditing = true;
        }

        /// <summary>
        /// Methods that tracks and saves the last position of the Recommended carousel.
        /// 
        /// OnRecommendedScrolled called in OTCList.xaml, when user does any actions inside the Recommended carousel.
        /// </summary>
        /// <param name="sender">Default object for methodes invoke when the Iteme Scroll Event occurs.</param>
        /// <param name="recommendedCarouselArgs">Saved last selected item ind last position of the Recommended carousel.</param>
        public void OnRecommendedScrolled(object sender, ItemsViewScrolledEventArgs recommendedCarouselArgs)
        {
            // InitializeComponent runs before MyViewModel is assigned in both constructors, so a
            // scroll event raised while the view is first laid out can arrive with no ViewModel
            // yet; the check skips saving in that case. A ViewModel of another type throws
            // InvalidCastException.
            if (MyViewModel != null)
            {
                ((OTCListViewModel)MyViewModel)
                    .LastRecommendedScrollPosition = recommendedCarouselArgs.LastVisibleItemIndex;
            }
        }

        /// <summary>
        /// Methods that tracks and saves the last position of the Seasonal carousel.
        /// 
        /// OnSeasonalScrolled called in OTCList.xaml, when user does any action inside the Seasonal carousel.
        /// </summary>
        /// <param name="sender">Default object for methodes invoke when the Iteme Scroll Event occurs.</param>
        /// <param name="seasonalCarouselArgs">Saved last selected item and last position of the Seasonal carousel.</param>
        public void OnSeasonalScrolled(object sender, ItemsViewScrolledEventArgs seasonalCarouselArgs)
        {
            // The last visible index is stored, not the first, so a restore that scrolls to it
            // puts that item at the trailing edge. For example, items 3 to 5 showing saves 5.
            if (MyViewModel != null)
            {
                ((OTCListViewModel)MyViewModel)
                    .LastSeasonalScrollPosition = seasonalCarouselArgs.LastVisibleItemIndex;
            }
        }

        /// <summary>
        /// Methods that tracks and saves the last position of the Offers carousel.
        /// 
        /// OnOffersScrolled called in OTCList.xaml, when user does any action inside the Offers carousel.
        /// </summary>
        /// <param name="sender">Default object for methodes invoke when the Iteme Scroll Event occurs.</param>
        /// <param name="offersCarouselArgs">Saved last selected item and last position of the Offers carousel.</param>
        public void OnOffersScrolled(object sender, ItemsViewScrolledEventArgs offersCarouselArgs)
        {
            // Same rule as the Recommended row: only the last visible index is kept, and nothing
            // is saved until a ViewModel is set.
            if (MyViewModel != null)
            {
                ((OTCListViewModel)MyViewModel)
                    .LastOffersScrollPosition = offersCarouselArgs.LastVisibleItemIndex;
            }
        }

        /// <summary>
        /// Methods that tracks and saves the last position of the Health carousel.
        /// 
        /// OnHealthScrolled called in OTCList.xaml, when user does any action inside the Health carousel.
        /// </summary>
        /// <param name="sender">Default object for methodes invoke when the Iteme Scroll Event occurs.</param>
        /// <param name="healthCarouselArgs">Saved last selected item and last position of the Health carousel.</param>
        public void OnHealthScrolled(object sender, ItemsViewScrolledEventArgs healthCarouselArgs)
        {
            // Same rule as the other rows; each row has its own property, so the four positions
            // never overwrite one another.
            if (MyViewModel != null)
            {
                ((OTCListViewModel)MyViewModel)
                    .LastHealthScrollPosition = healthCarouselArgs.LastVisibleItemIndex;
            }
        }
    }
}
