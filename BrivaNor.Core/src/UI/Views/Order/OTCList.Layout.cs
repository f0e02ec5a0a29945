using RepeatsApp.Models;
using RepeatsApp.UI.Controls;
using RepeatsApp.UI.Popups;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Xaml;

namespace RepeatsApp.UI.Views.Order
{
#if REPEATS_DUPLICATE_ATTRIBUTES // left out: the attribute is kept once, on OTCList.xaml.cs (CS0579)
    [XamlCompilation(XamlCompilationOptions.Compile)]
#endif
    public partial class OTCList : DisposablePage
    {
        private CollectionView recommendedCarousel;
        private CollectionView seasonalCarousel;
        private CollectionView offersCarousel;
        private CollectionView healthCarousel;

        /// <summary>
        /// Builds the page in code; carousel fields are assigned here so the scroll handlers and
        /// item template loaders can reach them.
        /// </summary>
        private void InitializeComponent()
        {
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this, true);
            BackgroundColor = GetStaticResource<Color>("RealWhite");

            Resources.Add(new Style(typeof(Grid))
            {
                Setters =
                {
                    new Setter
                    {
                        Property = VisualStateManager.VisualStateGroupsProperty,
                        Value = new VisualStateGroupList
                        {
                            new VisualStateGroup
                            {
                                Name = "CommonStates",
                                States =
                                {
                                    new VisualState { Name = "Normal" },
                                    new VisualState
                                    {
                                        Name = "Selected",
                                        Setters =
                                        {
                                            new Setter { Property = Xamarin.Forms.VisualElement.BackgroundColorProperty, Value = Color.White }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            });

            var mainGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = 50 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 100 },
                    new RowDefinition { Height = 70 },
                    new RowDefinition { Height = GridLength.Star }
                }
            };

            var header = new MainHeader();
            header.SetBinding(BindingContextProperty, "ScreenHeader");
            mainGrid.Children.Add(header, 0, 0);

            var quantityInfo = new InfoBox();
            quantityInfo.SetBinding(BindingContextProperty, "QuantityRestrictionInfo");
            quantityInfo.SetBinding(IsVisibleProperty, "IsVisible");
            mainGrid.Children.Add(quantityInfo, 0, 1);

            var introLabel = CreateHeaderLabel();
            introLabel.Text = "Grab some essentials before you checkout!";
            introLabel.Margin = new Thickness(20, 20, 20, 10);
            mainGrid.Children.Add(introLabel, 0, 2);

            var addedItem = new AddedItem { HeightRequest = 20 };
            addedItem.SetBinding(BindingContextProperty, "AddedItem");
            addedItem.SetBinding(IsVisibleProperty, "IsVisible");
            mainGrid.Children.Add(addedItem, 0, 2);

            var continueButton = new Controls.Button { Margin = new Thickness(50, 10) };
            continueButton.SetBinding(BindingContextProperty, "ContinueButton");
            mainGrid.Children.Add(continueButton, 0, 3);

            var carouselsGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = 350 },
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = 350 },
                    new RowDefinition { Height = 40 },
                    new RowDefinition { Height = 350 },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            var recommendedLabel = CreateCarouselTitle("RecommendedCarousel");
            recommendedLabel.SetBinding(IsVisibleProperty, "DisplayRecommended");
            carouselsGrid.Children.Add(recommendedLabel, 0, 0);

            recommendedCarousel = CreateCarousel("recommendedCarousel", "RecommendedItems", "SelectedRecommendedItem", OnRecommendedScrolled, LoadRecommendedItemTemplate);
            recommendedCarousel.SetBinding(IsVisibleProperty, "DisplayRecommended");
            recommendedCarousel.HeightRequest = 350;
            carouselsGrid.Children.Add(recommendedCarousel, 0, 1);

            carouselsGrid.Children.Add(CreateCarouselTitle("FirstCarousel"), 0, 2);

            seasonalCarousel = CreateCarousel("seasonalCarousel", "SeasonalItems", "SelectedSeasonalItem", OnSeasonalScrolled, LoadSeasonalItemTemplate);
            carouselsGrid.Children.Add(seasonalCarousel, 0, 3);

            carouselsGrid.Children.Add(CreateCarouselTitle("SecondCarousel"), 0, 4);

            offersCarousel = CreateCarousel("offersCarousel", "OfferItems", "SelectedOfferItem", OnOffersScrolled, LoadOfferItemTemplate);
            carouselsGrid.Children.Add(offersCarousel, 0, 5);

            carouselsGrid.Children.Add(CreateCarouselTitle("ThirdCarousel"), 0, 6);

            healthCarousel = CreateCarousel("healthCarousel", "HealthItems", "SelectedHealthItem", OnHealthScrolled, LoadHealthItemTemplate);
            carouselsGrid.Children.Add(healthCarousel, 0, 7);

            var recommendedArrow = CreateScrollRightArrow("ScrollRecommendedRight", recommendedCarousel);
            recommendedArrow.SetBinding(IsVisibleProperty, "DisplayRecommended");
            carouselsGrid.Children.Add(recommendedArrow, 0, 1);
            carouselsGrid.Children.Add(CreateScrollRightArrow("ScrollSeasonalRight", seasonalCarousel), 0, 3);
            carouselsGrid.Children.Add(CreateScrollRightArrow("ScrollOffersRight", offersCarousel), 0, 5);
            carouselsGrid.Children.Add(CreateScrollRightArrow("ScrollHealthRight", healthCarousel), 0, 7);

            var deliveryLabel = new Label
            {
                Style = GetStaticResource<Style>("ContentBold"),
                Text = "Items will be delivered for free, and we will try to deliver all your items together to minimise disruption.\n\nWe will arrange your delivery when your GP has approved your prescription request. This may take 3-5 working days.",
                Margin = new Thickness(20, 10)
            };
            carouselsGrid.Children.Add(deliveryLabel, 0, 8);

            var scrollView = new Xamarin.Forms.ScrollView { Content = carouselsGrid };
            mainGrid.Children.Add(scrollView, 0, 4);

            var itemPopup = new OTCItem();
            itemPopup.SetBinding(BindingContextProperty, "OTCItemPopup");
            itemPopup.SetBinding(IsVisibleProperty, "IsVisible");
            mainGrid.Children.Add(itemPopup, 0, 4);

            Content = new ContentView
            {
                BackgroundColor = Color.White,
                Content = mainGrid
            };
        }

        private static Label CreateHeaderLabel()
        {
            return new Label
            {
                Style = GetStaticResource<Style>("HeaderBold"),
                TextColor = GetStaticResource<Color>("TORNEVANBlue"),
                FontSize = 24
            };
        }

        private static Label CreateCarouselTitle(string textPath)
        {
            var label = CreateHeaderLabel();
            label.SetBinding(Label.TextProperty, textPath);
            label.Margin = new Thickness(20, 0, 0, 0);
            return label;
        }

        /// <summary>
        /// Each carousel is a single-select horizontal list; selection binds two-way by default, so
        /// picking an item pushes it to the view model property named by selectedItemPath.
        /// </summary>
        private static CollectionView CreateCarousel(string name, string itemsPath, string selectedItemPath, EventHandler<ItemsViewScrolledEventArgs> onScrolled, Func<object> loadItemTemplate)
        {
            var carousel = new CollectionView { StyleId = name };
            carousel.SetBinding(ItemsView.ItemsSourceProperty, itemsPath);
            carousel.SelectionMode = SelectionMode.Single;
            carousel.SetBinding(SelectableItemsView.SelectedItemProperty, selectedItemPath);
            // Shown whenever ItemsSource is null or empty, so an empty list also reads as loading.
            carousel.EmptyView = "Loading items...";
            carousel.Scrolled += onScrolled;
            carousel.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal);
            carousel.ItemTemplate = new DataTemplate(loadItemTemplate);
            return carousel;
        }

        /// <summary>
        /// The path is a right triangle; rotating it 225 degrees about its origin turns it into a
        /// right-pointing arrow.
        /// </summary>
        private static Path CreateScrollRightArrow(string commandPath, CollectionView carousel)
        {
            var arrow = new Path
            {
                Fill = GetStaticResource<Color>("Green"),
                Aspect = Stretch.Uniform,
                Data = (Geometry)new PathGeometryConverter().ConvertFromInvariantString("M-50-50 50 50H-50z"),
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 75, 0, 0),
                RenderTransform = new RotateTransform { CenterX = 0, CenterY = 0, Angle = 225 }
            };

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            // The command parameter is the carousel itself, so the bound scroll command can move
            // that specific list rather than looking it up by name.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(".", source: carousel));
            arrow.GestureRecognizers.Add(tap);
            return arrow;
        }

        private static T GetStaticResource<T>(string key)
        {
            // Throws if the key is absent from application resources or holds a different type.
            return (T)Xamarin.Forms.Application.Current.Resources[key];
        }
    }
}
