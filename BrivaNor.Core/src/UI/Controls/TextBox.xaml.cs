/*
 * Wraps MyTextBox and reflects its focus state into a ViewModels.Controls.TextBox binding context.
 * Once a context is set, the view model can request focus through OnSetFocus. Focus sets line
 * weight 2 and a light-blue border. Unfocus sets weight 1 and a grey border, then validates and
 * tracks the action. The focus handlers cast BindingContext, so they expect that view-model type.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextBox : ContentView
    {
        private bool isContextBound = false;

        public TextBox()
        {
            InitializeComponent();

            MyTextBox.Focused += TextBox_Focused;
            MyTextBox.Unfocused += MyTextBox_Unfocused;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // The flag limits subscription to the first non-null context. A context assigned later
            // is never subscribed to OnSetFocus.
            if (BindingContext != null && !isContextBound)
            {
                isContextBound = true;

                ((ViewModels.Controls.TextBox)BindingContext).OnSetFocus += TextBox_OnSetFocus;
            }
        }

        private void TextBox_OnSetFocus()
        {
            MyTextBox.Focus();
        }

        private void TextBox_Focused(object sender, FocusEventArgs e)
        {
            ((ViewModels.Controls.TextBox)BindingContext).TrackAction("focused");
            ((ViewModels.Controls.TextBox)BindingContext).LineWeight = 2;
            ((ViewModels.Controls.TextBox)BindingContext).BorderColour = (Color)Application.Current.Resources["TORNEVANBlueLight"];
        }

        /// <summary>
        /// Validation runs after the border is restyled, and "completed" is tracked last.
        /// </summary>
        private void MyTextBox_Unfocused(object sender, FocusEventArgs e)
        {
            ((ViewModels.Controls.TextBox)BindingContext).LineWeight = 1;
            ((ViewModels.Controls.TextBox)BindingContext).BorderColour = (Color)Application.Current.Resources["TORNEVANGrey"];
            ((ViewModels.Controls.TextBox)BindingContext).IsValid();
            ((ViewModels.Controls.TextBox)BindingContext).TrackAction("completed");
        }
    }
}
