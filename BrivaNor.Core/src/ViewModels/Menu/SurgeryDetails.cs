/*
 * Shows the current user's GP surgery from SharedData and offers three actions: calling the
 * surgery, calling the TORNEVAN number, and changing surgery. The address properties read
 * SharedData on every get. The title and the call link's visibility are computed once in the
 * constructor. CurrentUser, MyDetails and MySurgery must already be set, because field
 * initializers and the constructor dereference them.
 */
using System.Windows.Input;
using RepeatsApp.Globals;
using RepeatsApp.Models;
using RepeatsApp.UI.Views;
using RepeatsApp.UI.Views.Menu;
using RepeatsApp.ViewModels.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Globalization;
using Button = RepeatsApp.ViewModels.Controls.Button;

namespace RepeatsApp.ViewModels.Menu
{
    public class SurgeryDetails : DisposableViewModel
    {
        public MainHeader ScreenHeader { get; } = new MainHeader(true);
        /// <summary>
        /// This field initializer reads the telephone number before the constructor runs. A blank
        /// number is hidden afterwards by setting IsVisible.
        /// </summary>
        public LinkLabel CallSurgery { get; } = new LinkLabel(SharedData.Instance.CurrentUser.MyDetails.MySurgery.Telephone) { FontSize = 20 };
        public Button ChangeSurgery { get; } = new Button("Change Surgery", Button.ButtonTypes.Grey);

        public string SectionHeader { get; }
        public ICommand CallTORNEVAN { get; }

        /// <summary>
        /// The address properties read through to SharedData on each access and raise no change
        /// notification, so a later surgery change shows only after rebinding.
        /// </summary>
        public string AddressLine1 { get { return SharedData.Instance.CurrentUser.MyDetails.MySurgery.Address.Line1; } }
        public string AddressLine2 { get { return SharedData.Instance.CurrentUser.MyDetails.MySurgery.Address.Line2; } }
        public string City { get { return SharedData.Instance.CurrentUser.MyDetails.MySurgery.Address.City; } }
        public string PostCode { get { return SharedData.Instance.CurrentUser.MyDetails.MySurgery.Address.Postcode; } }

        private readonly Tracking.Tracking tracking;
        /// <summary>
        /// The culture is created with useUserOverride false, so the device's own regional settings
        /// do not change the casing rules.
        /// </summary>
        private readonly TextInfo cultureInfo = new CultureInfo("en-GB", false).TextInfo;

        public SurgeryDetails()
        {
            tracking = new Tracking.Tracking(ToString());

            ScreenHeader.MyNav.PageHeader = "Surgery Details";
            ScreenHeader.SubTitle = "View or change your GP surgery details";
            ScreenHeader.MyNav.NavTracking = tracking;

            CallSurgery.OnClick += CallSurgery_OnClick;
            CallSurgery.SetTracking(tracking, "CallSurgery");
            ChangeSurgery.OnClick += ChangeSurgery_OnClick;
            ChangeSurgery.SetTracking(tracking, "ChangeSurgery");
            CallTORNEVAN = new Command(CallTORNEVAN_OnClick);

            // The name is lowercased first because ToTitleCase leaves words that are all capitals
            // unchanged. For example, "HIGH STREET SURGERY" becomes "high street surgery" and then
            // "High Street Surgery".
            SectionHeader = cultureInfo.ToTitleCase(SharedData.Instance.CurrentUser.MyDetails.MySurgery.Name.ToLower());

            // The call link shows only when a non-blank telephone number exists.
            CallSurgery.IsVisible = !string.IsNullOrWhiteSpace(SharedData.Instance.CurrentUser.MyDetails.MySurgery.Telephone);

            tracking.TrackView("/account/surgery-details");
        }

        public override void Dispose()
        {
            CallSurgery.OnClick -= CallSurgery_OnClick;
            ChangeSurgery.OnClick -= ChangeSurgery_OnClick;
        }

        /// <summary>
        /// This rechecks the number at click time. It then removes spaces, so "01234 567 890" is
        /// opened as "tel:01234567890".
        /// </summary>
        private async void CallSurgery_OnClick()
        {
            if (!string.IsNullOrWhiteSpace(SharedData.Instance.CurrentUser.MyDetails.MySurgery.Telephone))
            {
                string surgeryNumber = SharedData.Instance.CurrentUser.MyDetails.MySurgery.Telephone.Replace(" ", string.Empty);
                await Xamarin.Essentials.Launcher.TryOpenAsync("tel:" + surgeryNumber);
            }
        }

        /// <summary>
        /// This dials the fixed StoredData.TORNEVANTelephone value, which does not depend on the
        /// user's surgery.
        /// </summary>
        private async void CallTORNEVAN_OnClick()
        {
            await Xamarin.Essentials.Launcher.TryOpenAsync("tel:" + StoredData.TORNEVANTelephone);
        }

        private void ChangeSurgery_OnClick()
        {
            // SurgerySearch is pushed with a NextPage describing SurgeryDetails as its navigation
            // parameter.
            MyNav.PushSync(new NextPage(typeof(UI.Views.SurgerySearch), new NextPage(typeof(UI.Views.Menu.SurgeryDetails))));
        }
    }
}
