// Stand-in for PanCardView's CardsView/CarouselView: shows the item at SelectedIndex through ItemTemplate, under the views put inside it (such as indicators); swiping is SelectedIndex changing.
using System.Collections;
using Xamarin.Forms;

namespace PanCardView
{
    public class CardsView : AbsoluteLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(CardsView), null, propertyChanged: Changed);
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CardsView), 0, BindingMode.TwoWay, propertyChanged: Changed);
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CardsView), null, propertyChanged: Changed);
        public static readonly BindableProperty IsAutoInteractionRunningProperty = BindableProperty.Create(nameof(IsAutoInteractionRunning), typeof(bool), typeof(CardsView), false);
        public static readonly BindableProperty IsUserInteractionRunningProperty = BindableProperty.Create(nameof(IsUserInteractionRunning), typeof(bool), typeof(CardsView), true);

        View current;

        public IList ItemsSource { get => (IList)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public bool IsAutoInteractionRunning { get => (bool)GetValue(IsAutoInteractionRunningProperty); set => SetValue(IsAutoInteractionRunningProperty, value); }
        public bool IsUserInteractionRunning { get => (bool)GetValue(IsUserInteractionRunningProperty); set => SetValue(IsUserInteractionRunningProperty, value); }

        /// <summary>The view of the item shown.</summary>
        public View CurrentView => current;

        static void Changed(BindableObject bindable, object oldValue, object newValue) => ((CardsView)bindable).Show();

        void Show()
        {
            if (current != null) Children.Remove(current);
            current = null;
            var index = SelectedIndex;
            if (ItemTemplate == null || ItemsSource == null || index < 0 || index >= ItemsSource.Count) return;
            var content = ItemTemplate.CreateContent();
            current = content as View ?? (content as ViewCell)?.View;
            if (current == null) return;
            current.BindingContext = ItemsSource[index];
            SetLayoutFlags(current, AbsoluteLayoutFlags.All);
            SetLayoutBounds(current, new Rectangle(0, 0, 1, 1));
            Children.Insert(0, current);
        }
    }

    public class CarouselView : CardsView
    {
    }
}

namespace PanCardView.Controls
{
    /// <summary>One indicator per item of the cards view it is in; the selected one takes the selected style.</summary>
    public class IndicatorsControl : StackLayout
    {
        public static readonly BindableProperty SelectedIndicatorStyleProperty = BindableProperty.Create(nameof(SelectedIndicatorStyle), typeof(Style), typeof(IndicatorsControl), null, propertyChanged: (b, o, n) => ((IndicatorsControl)b).Update());
        public static readonly BindableProperty UnselectedIndicatorStyleProperty = BindableProperty.Create(nameof(UnselectedIndicatorStyle), typeof(Style), typeof(IndicatorsControl), null, propertyChanged: (b, o, n) => ((IndicatorsControl)b).Update());

        CardsView cards;

        public IndicatorsControl()
        {
            Orientation = StackOrientation.Horizontal;
            HorizontalOptions = LayoutOptions.Center;
            VerticalOptions = LayoutOptions.End;
        }

        public Style SelectedIndicatorStyle { get => (Style)GetValue(SelectedIndicatorStyleProperty); set => SetValue(SelectedIndicatorStyleProperty, value); }
        public Style UnselectedIndicatorStyle { get => (Style)GetValue(UnselectedIndicatorStyleProperty); set => SetValue(UnselectedIndicatorStyleProperty, value); }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (cards != null) cards.PropertyChanged -= CardsChanged;
            cards = Parent as CardsView;
            if (cards != null) cards.PropertyChanged += CardsChanged;
            Update();
        }

        void CardsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CardsView.SelectedIndex) || e.PropertyName == nameof(CardsView.ItemsSource)) Update();
        }

        void Update()
        {
            Children.Clear();
            var count = cards?.ItemsSource?.Count ?? 0;
            for (var i = 0; i < count; i++)
            {
                var index = i;
                var indicator = new Frame { WidthRequest = 8, HeightRequest = 8, CornerRadius = 4, Padding = 0, HasShadow = false, Style = i == cards.SelectedIndex ? SelectedIndicatorStyle : UnselectedIndicatorStyle };
                indicator.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => cards.SelectedIndex = index) });
                Children.Add(indicator);
            }
        }
    }
}
