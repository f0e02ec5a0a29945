/*
 * Gives the OTCList page, a disposable page with compiled XAML, a parameterless constructor that
 * only builds its layout.
 */
using Xamarin.Forms;
using BrivaNor.Domain.Enums;
using BrivaNor.Domain.Models.Analytics;
using BrivaNor.Domain.Models.Basket;
using BrivaNor.Domain.Models.Details;
using RepeatsApp;
using RepeatsApp.Helpers;
using RepeatsApp.Models;
using RepeatsApp.Repositories;
using RepeatsApp.UI.Views.MyPharmacy;
using RepeatsApp.UI.Views.Redesigned;
using RepeatsApp.ViewModels.Order;
using RepeatsApp.ViewModels.Product;
using RepeatsApp.ViewModels.Redesigned;
using BrivaNor.Domain.Models.Status;
using RepeatsApp.Extensions;

namespace RepeatsApp.UI.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OTCList : DisposablePage
    {
        public OTCList ()
        {
            // Builds the elements declared in the page's XAML; named elements stay null until this
            // returns, so any code touching them must run after it.
            InitializeComponent();
        }
    }
}
