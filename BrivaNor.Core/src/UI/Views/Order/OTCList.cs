/*
 * Builds, in code, the product card that this page's item templates produce: a seven-row grid
 * holding an image, title, sub text, a fixed "Read more" line, old and current price, pack size
 * with a rating bar, and a bottom row that switches between an add button and a quantity stepper.
 * Every element binds by property name against the item set as the card's binding context. The
 * rating bar and the buttons receive their own context from a sub-object of the item, and their
 * inner bindings resolve against that sub-object. Each item template method builds a new template
 * and asks it for its content, so cards share no view instances.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;

using RepeatsApp.Models;

namespace RepeatsApp.UI.Views.Order
{
    public partial class OTCList : DisposablePage
    {
        DataTemplate LoadDataTemplate()
        {
            // The factory lambda runs on every CreateContent call, so each card gets a new tree of
            // views and bindings. Resource lookups below use the indexer of
            // Application.Current.Resources, which throws when a key is missing, and the casts
            // throw if the stored value has another type.
            return new DataTemplate(() =>
            {
                // Only the image row sizes to its content; the other six rows have fixed heights.
                // Text longer than its MaxLines is cut with an ellipsis, and the row does not
                // grow.
                var rowProductImage = new RowDefinition { Height = new GridLength(0, GridUnitType.Auto) };
                var rowProductName = new RowDefinition { Height = new GridLength(65, GridUnitType.Absolute) };
                var rowPackSize = new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) };
                var rowPrice = new RowDefinition { Height = new GridLength(25, GridUnitType.Absolute) };
                var rowRating = new RowDefinition { Height = new GridLength(25, GridUnitType.Absolute) };
                var rowAddtToBasket = new RowDefinition { Height = new GridLength(25, GridUnitType.Absolute) };
                var rowIncrementDecrement = new RowDefinition { Height = new GridLength(35, GridUnitType.Absolute) };

                var productImage = new SvgCachedImage
                {
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 100
                };
                productImage.SetBinding(CachedImage.SourceProperty, "ProductImageURL");
                // Rows are filled as 0 image, 1 title, 2 sub text, 3 read more, 4 prices, 5 pack
                // size and rating, 6 add button or quantity stepper. The elements hold these
                // indexes independently of the names of the row definitions above.
                Grid.SetRow(productImage, 0);
                Grid.SetColumnSpan(productImage, 2);

                var titleLabel = new Label
                {
                    TextType = TextType.Html,
                    Style = (Style)Application.Current.Resources["HeaderBold"],
                    TextColor = (Color)Application.Current.Resources["TORNEVANBlue"],
                    FontSize = 18,
                    MaxLines = 3,
                    LineHeight = 0.8,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    HeightRequest = 65
                };
                titleLabel.SetBinding(Label.TextProperty, "TitleText");
                Grid.SetRow(titleLabel, 1);
                Grid.SetColumnSpan(titleLabel, 2);

                var subTextLabel = new Label
                {
                    TextType = TextType.Html,
                    Style = (Style)Application.Current.Resources["Content"],
                    FontSize = 14,
                    MaxLines = 2,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                subTextLabel.SetBinding(Label.TextProperty, "SubText");
                Grid.SetRow(subTextLabel, 2);
                Grid.SetColumnSpan(subTextLabel, 2);

                // This label has a fixed text and no binding or gesture in this method, so it only
                // shows text.
                var readMoreLabel = new Label
                {
                    Text = "Read more",
                    Style = (Style)Application.Current.Resources["SemiBoldLabel"],
                    TextColor = Color.Black,
                    FontSize = 14,
                    Margin = new Thickness(0, 0, 0, 10),
                    Padding = new Thickness(0)
                };
                Grid.SetRow(readMoreLabel, 3);
                Grid.SetColumnSpan(readMoreLabel, 2);

                // The old price sits left in column 0 with a strikethrough, and the current price
                // is pushed to the right edge of column 1 on the same row.
                var wasPriceLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    TextColor = Color.Red,
                    TextDecorations = TextDecorations.Strikethrough
                };
                wasPriceLabel.SetBinding(Label.TextProperty, "WasPrice");
                Grid.SetRow(wasPriceLabel, 4);
                Grid.SetColumn(wasPriceLabel, 0);

                var offeredPriceLabel = new Label
                {
                    Style = (Style)Application.Current.Resources["ContentBold"],
                    HorizontalOptions = LayoutOptions.End,
                    TextColor = (Color)Application.Current.Resources["TORNEVANBlueLight"],
                    FontSize = 17
                };
                offeredPriceLabel.SetBinding(Label.TextProperty, "OfferedPrice");
                Grid.SetRow(offeredPriceLabel, 4);
                Grid.SetColumn(offeredPriceLabel, 1);

                var packSizeLabel = new Label
                {
                    Style = (Style)Application.Current.Resources["ContentBold"],
                    TextColor = Color.Black,
                    FontSize = 14,
                    MaxLines = 1,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                packSizeLabel.SetBinding(Label.TextProperty, "PackSize");
                Grid.SetRow(packSizeLabel, 5);
                Grid.SetColumn(packSizeLabel, 0);

                var ratingBar = new RepeatsApp.UI.Controls.RatingBar
                {
                    HorizontalOptions = LayoutOptions.End
                };
                // Binding the context rather than a value makes the rating bar read its data from
                // the item's RatingBar object.
                ratingBar.SetBinding(BindableObject.BindingContextProperty, "RatingBar");
                Grid.SetRow(ratingBar, 5);
                Grid.SetColumn(ratingBar, 1);

                var addButton = new RepeatsApp.UI.Controls.Button();
                addButton.SetBinding(BindableObject.BindingContextProperty, "AddButton");
                // This binding has no explicit source, so it resolves against the button's own
                // context, the AddButton object, not against the card item.
                addButton.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
                Grid.SetRow(addButton, 6);
                Grid.SetColumnSpan(addButton, 2);

                // The three stepper children take only a column; they default to row 0 of the
                // quantity grid, which has a single row.
                var decrementButton = new RepeatsApp.UI.Controls.Button();
                decrementButton.SetBinding(BindableObject.BindingContextProperty, "DecrementButton");
                Grid.SetColumn(decrementButton, 0);

                var quantityLabel = new Label
                {
                    Style = (Style)Application.Current.Resources["SemiBoldLabel"],
                    TextColor = Color.White,
                    BackgroundColor = (Color)Application.Current.Resources["Green"],
                    FontSize = 18,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                quantityLabel.SetBinding(Label.TextProperty, "Quantity");
                Grid.SetColumn(quantityLabel, 1);

                var incrementButton = new RepeatsApp.UI.Controls.Button();
                incrementButton.SetBinding(BindableObject.BindingContextProperty, "IncrementButton");
                Grid.SetColumn(incrementButton, 2);

                // The two star columns split what is left after the fixed 60-unit quantity column,
                // so the decrement and increment buttons get equal widths around the count.
                var quantityGrid = new Grid
                {
                    BackgroundColor = (Color)Application.Current.Resources["Green"],
                    Padding = new Thickness(1.6, 2, 2, 2),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(60, GridUnitType.Absolute) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    },
                    Children =
                    {
                        decrementButton,
                        quantityLabel,
                        incrementButton
                    }
                };
                // The stepper shares row 6 with the add button. Its visibility comes from the
                // item's InBasket, while the button's visibility comes from AddButton.IsVisible.
                // If both are true, the stepper is drawn over the button because it comes later in
                // the card's Children.
                quantityGrid.SetBinding(VisualElement.IsVisibleProperty, "InBasket");
                Grid.SetRow(quantityGrid, 6);
                Grid.SetColumnSpan(quantityGrid, 2);

                // WidthRequest and the horizontal padding set each card's requested width; with 15
                // left and 10 right padding, 130 of the requested 155 units remain for content.
                var grid = new Grid
                {
                    RowSpacing = 2,
                    WidthRequest = 155,
                    Padding = new Thickness(15, 0, 10, 0),
                    RowDefinitions =
                    {
                        rowProductImage,
                        rowProductName,
                        rowPackSize,
                        rowPrice,
                        rowRating,
                        rowAddtToBasket,
                        rowIncrementDecrement
                    },
                    Children =
                    {
                        productImage,
                        titleLabel,
                        subTextLabel,
                        readMoreLabel,
                        wasPriceLabel,
                        offeredPriceLabel,
                        packSizeLabel,
                        ratingBar,
                        addButton,
                        quantityGrid
                    }
                };
                return grid;
            });
        }

        // The four carousels of OTCList.Layout show the same product card.
        object LoadRecommendedItemTemplate() => LoadDataTemplate().CreateContent();
        /// <summary>
        /// CreateContent returns a new Grid whose binding context is unset. The item's context
        /// reaches the card through binding context inheritance once the caller places the card in
        /// its parent.
        /// </summary>
        object LoadSeasonalItemTemplate() => LoadDataTemplate().CreateContent();
        object LoadOfferItemTemplate() => LoadDataTemplate().CreateContent();
        object LoadHealthItemTemplate() => LoadDataTemplate().CreateContent();
    }
}
