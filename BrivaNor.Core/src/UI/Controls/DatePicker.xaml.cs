/*
 * Wraps a Xamarin.Forms date picker and links it to a DatePicker view model. The view model can
 * ask for focus through its OnSetFocus event. When the picker loses focus, the chosen date is
 * written back as text, checked and tracked.
 */
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels;
using RepeatsApp.ViewModels.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DatePicker : ContentView
    {
        /// <summary>
        /// Ensures OnSetFocus is subscribed only once, on the first non-null binding context; later
        /// contexts are not subscribed.
        /// </summary>
        private bool isContextBound;

        public DatePicker()
        {
            InitializeComponent();

            MyDatePicker.Unfocused += MyDatePicker_Unfocused;
        }

        protected override void OnBindingContextChanged()
        {
            if (BindingContext != null && isContextBound == false)
            {
                isContextBound = true;
                ((RepeatsApp.ViewModels.Controls.DatePicker)BindingContext).OnSetFocus += DatePicker_OnSetFocus;
            }

            base.OnBindingContextChanged();
        }

        private void DatePicker_OnSetFocus()
        {
            MyDatePicker.Focus();
        }

        /// <summary>
        /// Reports a "focused" action through the view model's TrackAction.
        /// </summary>
        void TextBox_Focused(object sender, FocusEventArgs e)
        {
           ((RepeatsApp.ViewModels.Controls.DatePicker)BindingContext).TrackAction("focused");
        }

        /// <summary>
        /// Text is set from Date before IsValid runs, so validation sees the formatted date; 5
        /// March 2021 becomes "05/03/2021".
        /// </summary>
        void MyDatePicker_Unfocused(object sender, FocusEventArgs e)
        {
            ((RepeatsApp.ViewModels.Controls.DatePicker) BindingContext).Text = ((RepeatsApp.ViewModels.Controls.DatePicker) BindingContext).Date.ToString("dd/MM/yyyy");
            ((RepeatsApp.ViewModels.Controls.DatePicker) BindingContext).IsValid();
            ((RepeatsApp.ViewModels.Controls.DatePicker)BindingContext).TrackAction("completed");
        }
    }
}
