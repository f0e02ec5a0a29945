// Stand-in for SuaveControls.DynamicStackLayout.DynamicStackLayout: a StackLayout whose children
// are ItemTemplate's content, one per ItemsSource item (BindingContext = the item). It rebuilds
// when ItemsSource or ItemTemplate is set and when the source collection reports a change.
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace SuaveControls.DynamicStackLayout
{
    public class DynamicStackLayout : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(DynamicStackLayout),
                propertyChanged: (b, o, n) => ((DynamicStackLayout)b).SourceChanged(o as IEnumerable, n as IEnumerable));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(DynamicStackLayout),
                propertyChanged: (b, o, n) => ((DynamicStackLayout)b).Build());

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

        void SourceChanged(IEnumerable oldSource, IEnumerable newSource)
        {
            if (oldSource is INotifyCollectionChanged oldNotify) oldNotify.CollectionChanged -= CollectionChanged;
            if (newSource is INotifyCollectionChanged newNotify) newNotify.CollectionChanged += CollectionChanged;
            Build();
        }

        void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Build();

        void Build()
        {
            Children.Clear();
            if (ItemsSource == null || ItemTemplate == null) return;
            foreach (var item in ItemsSource)
            {
                var view = (View)ItemTemplate.CreateContent();
                view.BindingContext = item;
                Children.Add(view);
            }
        }
    }
}
