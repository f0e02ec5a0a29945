using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RepeatsApp.Models;

namespace RepeatsApp.UI.Views.Order
{
#if REPEATS_DUPLICATE_ATTRIBUTES // left out: the attribute is kept once, on ConfirmOrder.xaml.cs (CS0579)
    [XamlCompilation(XamlCompilationOptions.Compile)]
#endif
    public partial class ConfirmOrder : DisposablePage
    {
		/// <summary>
		/// Builds one order item as a two-row grid: description and quantity on row 0, price
		/// spanning both columns on row 1. The bindings are relative, so each view takes its
		/// BindingContext from the item it is created for.
		/// </summary>
		private View CreateOrderItemView()
		{
			var grid = new Grid();
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			// Star widths are proportional, so 0.7 and 0.3 give the description 70% and the
			// quantity 30% of the row width.
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.7, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.3, GridUnitType.Star) });

			var descriptionLabel = new Label();
			Grid.SetRow(descriptionLabel, 0);
			Grid.SetColumn(descriptionLabel, 0);
			Grid.SetColumnSpan(descriptionLabel, 1);
			// The style is applied after TextColor, but an explicitly set property still takes
			// precedence over a style setter.
			descriptionLabel.TextColor = (Color)FindStaticResource("GreyDark");
			descriptionLabel.SetBinding(Label.TextProperty, "Description");
			descriptionLabel.Style = (Style)FindStaticResource("SummaryContentBold");
			descriptionLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
			descriptionLabel.Margin = new Thickness(0);
			grid.Children.Add(descriptionLabel);

			var quantityLabel = new Label();
			Grid.SetRow(quantityLabel, 0);
			Grid.SetColumn(quantityLabel, 1);
			quantityLabel.TextColor = (Color)FindStaticResource("GreyDark");
			quantityLabel.SetBinding(Label.TextProperty, "Quantity");
			quantityLabel.Style = (Style)FindStaticResource("SummaryContentBold");
			quantityLabel.HorizontalOptions = LayoutOptions.End;
			quantityLabel.Margin = new Thickness(0);
			grid.Children.Add(quantityLabel);

			var priceLabel = new Label();
			Grid.SetRow(priceLabel, 1);
			Grid.SetColumn(priceLabel, 0);
			Grid.SetColumnSpan(priceLabel, 2);
			priceLabel.Style = (Style)FindStaticResource("SummaryContent");
			priceLabel.Margin = new Thickness(0, 0, 0, 2);
			var priceText = new FormattedString();
			// The pound sign sits in its own literal span, so the bound Price value must not
			// include a currency symbol.
			priceText.Spans.Add(new Span { Text = "£" });
			var priceSpan = new Span();
			priceSpan.SetBinding(Span.TextProperty, "Price");
			priceText.Spans.Add(priceSpan);
			priceLabel.FormattedText = priceText;
			grid.Children.Add(priceLabel);

			return new ContentView { Content = grid };
		}

		/// <summary>
		/// Looks in the page's resources first and then the application's, so a page-level key
		/// overrides an app-wide one. A missing key throws rather than returning null.
		/// </summary>
		private object FindStaticResource(string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			throw new KeyNotFoundException("StaticResource not found for key " + key);
		}
    }
}
