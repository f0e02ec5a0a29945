/*
 * Builds, in code, the visual tree for one product tile in the over-the-counter list, for use as
 * an item data template. LoadDataTemplate stacks a fixed grid of rows: an image, title, subtext, a
 * read-more caption, a price row, a pack-size and rating row, and a bottom row where an add button
 * and a quantity stepper share the same cell. Each field is bound by property name to the item's
 * binding context. Styles and colours are resolved through StaticResource, which looks in the
 * parent visual elements before falling back to application resources.
 */
using System.Linq;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using RepeatsApp.Models;
using Xamarin.Forms;

namespace RepeatsApp.UI.Views.Order
{
    public partial class OTCList : DisposablePage
    {
        sealed partial class ProductTileTemplate
        {
            /// <summary>
            /// Returns a new tile on every call, so each item gets its own controls. Widths work
            /// out to 155 minus padding 15 + 10, which leaves 130 units of content width.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var tile = new Grid
                {
                    RowSpacing = 2,
                    WidthRequest = 155,
                    Padding = new Thickness(15, 0, 10, 0)
                };
                // Only the image row sizes itself (about 100 from its HeightRequest). The fixed
                // rows add up to 65 + 40 + 25 + 25 + 25 + 35 = 215, plus six 2-unit row gaps, so a
                // tile is roughly 327 tall.
                tile.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The title row height of 65 matches the title label's HeightRequest, so three
                // truncated lines fit without pushing the rows below.
                tile.RowDefinitions.Add(new RowDefinition { Height = new GridLength(65) });
                tile.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
                tile.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
                tile.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
                tile.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
                tile.RowDefinitions.Add(new RowDefinition { Height = new GridLength(35) });

                var image = new SvgCachedImage
                {
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 100
                };
                image.SetBinding(CachedImage.SourceProperty, "ProductImageURL");
                Grid.SetRow(image, 0);
                Grid.SetColumnSpan(image, 2);
                tile.Children.Add(image);

                // The bound text is rendered as HTML, and the text is cut off after three lines.
                // The casts throw if a resource key resolves to a value of another type.
                var titleLabel = new Label
                {
                    TextType = TextType.Html,
                    Style = (Style)StaticResource("HeaderBold"),
                    TextColor = (Color)StaticResource("TORNEVANBlue"),
                    FontSize = 18,
                    MaxLines = 3,
                    LineHeight = 0.8,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    HeightRequest = 65
                };
                titleLabel.SetBinding(Label.TextProperty, "TitleText");
                Grid.SetRow(titleLabel, 1);
                Grid.SetColumnSpan(titleLabel, 2);
                tile.Children.Add(titleLabel);

                var subLabel = new Label
                {
                    TextType = TextType.Html,
                    Style = (Style)StaticResource("Content"),
                    FontSize = 14,
                    MaxLines = 2,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                subLabel.SetBinding(Label.TextProperty, "SubText");
                Grid.SetRow(subLabel, 2);
                Grid.SetColumnSpan(subLabel, 2);
                tile.Children.Add(subLabel);

                var readMoreLabel = new Label
                {
                    Text = "Read more",
                    Style = (Style)StaticResource("SemiBoldLabel"),
                    TextColor = Color.Black,
                    FontSize = 14,
                    Margin = new Thickness(0, 0, 0, 10),
                    Padding = new Thickness(0)
                };
                Grid.SetRow(readMoreLabel, 3);
                Grid.SetColumnSpan(readMoreLabel, 2);
                tile.Children.Add(readMoreLabel);

                // The old and new price share row 4, with the old price in column 0 and the
                // offered price right-aligned in column 1.
                var wasPriceLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    TextColor = Color.Red,
                    TextDecorations = TextDecorations.Strikethrough
                };
                wasPriceLabel.SetBinding(Label.TextProperty, "WasPrice");
                Grid.SetRow(wasPriceLabel, 4);
                Grid.SetColumn(wasPriceLabel, 0);
                tile.Children.Add(wasPriceLabel);

                var offeredPriceLabel = new Label
                {
                    Style = (Style)StaticResource("ContentBold"),
                    HorizontalOptions = LayoutOptions.End,
                    TextColor = (Color)StaticResource("TORNEVANBlueLight"),
                    FontSize = 17
                };
                offeredPriceLabel.SetBinding(Label.TextProperty, "OfferedPrice");
                Grid.SetRow(offeredPriceLabel, 4);
                Grid.SetColumn(offeredPriceLabel, 1);
                tile.Children.Add(offeredPriceLabel);

                var packSizeLabel = new Label
                {
                    Style = (Style)StaticResource("ContentBold"),
                    TextColor = Color.Black,
                    FontSize = 14,
                    MaxLines = 1,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                packSizeLabel.SetBinding(Label.TextProperty, "PackSize");
                Grid.SetRow(packSizeLabel, 5);
                Grid.SetColumn(packSizeLabel, 0);
                tile.Children.Add(packSizeLabel);

                // The rating bar's binding context becomes the item's RatingBar value, so the
                // control's own bindings resolve against that object rather than against the item.
                var ratingBar = new RepeatsApp.UI.Controls.RatingBar
                {
                    HorizontalOptions = LayoutOptions.End
                };
                ratingBar.SetBinding(BindableObject.BindingContextProperty, "RatingBar");
                Grid.SetRow(ratingBar, 5);
                Grid.SetColumn(ratingBar, 1);
                tile.Children.Add(ratingBar);

                var addButton = new RepeatsApp.UI.Controls.Button();
                // After its BindingContext is set to the item's AddButton, the IsVisible binding
                // below resolves against that AddButton object, not the item.
                addButton.SetBinding(BindableObject.BindingContextProperty, "AddButton");
                addButton.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
                Grid.SetRow(addButton, 6);
                Grid.SetColumnSpan(addButton, 2);
                tile.Children.Add(addButton);

                // Occupies the same row 6 cell as the add button. Which one shows depends on the
                // item's InBasket value and the AddButton's IsVisible value, and both can be
                // visible at once if those values disagree.
                var basketGrid = new Grid
                {
                    BackgroundColor = (Color)StaticResource("Green"),
                    Padding = new Thickness(1.6, 2, 2, 2)
                };
                basketGrid.SetBinding(VisualElement.IsVisibleProperty, "InBasket");
                basketGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                // Gives the quantity a fixed 60-unit middle column, with the decrement and
                // increment buttons splitting the rest. At the 130 content width, minus 3.6 of
                // padding, each button gets about 33.
                basketGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60) });
                basketGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                Grid.SetRow(basketGrid, 6);
                Grid.SetColumnSpan(basketGrid, 2);

                var decrementButton = new RepeatsApp.UI.Controls.Button();
                decrementButton.SetBinding(BindableObject.BindingContextProperty, "DecrementButton");
                Grid.SetColumn(decrementButton, 0);
                basketGrid.Children.Add(decrementButton);

                var quantityLabel = new Label
                {
                    Style = (Style)StaticResource("SemiBoldLabel"),
                    TextColor = Color.White,
                    BackgroundColor = (Color)StaticResource("Green"),
                    FontSize = 18,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                quantityLabel.SetBinding(Label.TextProperty, "Quantity");
                Grid.SetColumn(quantityLabel, 1);
                basketGrid.Children.Add(quantityLabel);

                var incrementButton = new RepeatsApp.UI.Controls.Button();
                incrementButton.SetBinding(BindableObject.BindingContextProperty, "IncrementButton");
                Grid.SetColumn(incrementButton, 2);
                basketGrid.Children.Add(incrementButton);

                tile.Children.Add(basketGrid);
                return tile;
            }

            /// <summary>
            /// Resolves a resource key from the nearest visual-element ancestor that defines it,
            /// walking parentValues in its stored order. Only when no ancestor has the key does it
            /// fall back to the application dictionary, whose indexer throws if the key is absent
            /// there too.
            /// </summary>
            object StaticResource(string key)
            {
                // Non-VisualElement entries are skipped, and ancestors whose Resources is null are
                // passed over rather than dereferenced.
                foreach (var parent in parentValues.OfType<VisualElement>())
                    if (parent.Resources != null && parent.Resources.TryGetValue(key, out var value))
                        return value;

                return Application.Current.Resources[key];
            }
        }
    }
}
