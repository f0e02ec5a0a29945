/*
 * Connects a Xamarin.Forms picker to its view model in both directions. The first non-null binding
 * context subscribes the picker to the view model's OnSetFocus requests. When the picker loses
 * focus, the control runs the view model's IsValid and then tracks a "completed" action.
 */
using RepeatsApp.Models.Controls;
using RepeatsApp.Tracking;
using RepeatsApp.ViewModels.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ComboBoxViewModel = RepeatsApp.ViewModels.Controls.ComboBox;

namespace RepeatsApp.UI.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ComboBox : ContentView
	{
		/// <summary>
		/// Set once the OnSetFocus handler is attached, so later binding context changes never
		/// subscribe again, even if a different view model arrives.
		/// </summary>
		private bool isContextBound = false;

		public ComboBox()
		{
			InitializeComponent();
			MyPicker.Unfocused += MyPicker_Unfocused;
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			if (BindingContext != null && !isContextBound)
			{
				isContextBound = true;

				((ComboBoxViewModel)BindingContext).OnSetFocus += Picker_OnSetFocus;
			}
		}

		private void Picker_OnSetFocus()
		{
			MyPicker.Focus();
		}

		private void TextBox_Focused(object sender, FocusEventArgs e)
		{
			((ComboBoxViewModel)BindingContext).TrackAction("focused");
		}

		private void MyPicker_Unfocused(object sender, FocusEventArgs e)
		{
			((ComboBoxViewModel)BindingContext).IsValid();
			((ComboBoxViewModel)BindingContext).TrackAction("completed");
		}
	}
}
