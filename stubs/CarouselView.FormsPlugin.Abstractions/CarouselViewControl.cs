// Stand-in for CarouselView.FormsPlugin.Abstractions.CarouselViewControl: a pager whose content is
// ItemTemplate's content for the ItemsSource item at Position. Position binds two-way by default,
// so when the host "swipes" (sets Position) the bound view model follows.
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    /// <summary>
    /// Shows only the ItemsSource item at Position. Any change to the source, template or position
    /// builds a fresh view from ItemTemplate, bound to that item. Content is left null when the
    /// source or template is missing or Position is out of range.
    /// </summary>
    public class CarouselViewControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl),
                propertyChanged: (b, o, n) => ((CarouselViewControl)b).Show());

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselViewControl),
                propertyChanged: (b, o, n) => ((CarouselViewControl)b).Show());

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((CarouselViewControl)b).Show());

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public int Position
        {
            get => (int)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        void Show()
        {
            var items = ItemsSource?.Cast<object>().ToList();
            if (items == null || ItemTemplate == null || Position < 0 || Position >= items.Count)
            {
                Content = null;
                return;
            }
            var view = (View)ItemTemplate.CreateContent();
            view.BindingContext = items[Position];
            Content = view;
        }
    }
}
