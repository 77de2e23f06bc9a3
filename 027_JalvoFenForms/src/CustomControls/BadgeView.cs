using Xamarin.Forms;

namespace JalvoFen.Forms.CustomControls
{
    /// <summary>
    /// A small round badge with a count in it.
    /// </summary>
    public class BadgeView : Frame
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(BadgeView), null, propertyChanged: (b, o, n) => ((BadgeView)b).label.Text = (string)n);

        public static readonly BindableProperty BadgeColorProperty =
            BindableProperty.Create(nameof(BadgeColor), typeof(Color), typeof(BadgeView), Color.Red, propertyChanged: (b, o, n) => ((BadgeView)b).BackgroundColor = (Color)n);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(BadgeView), Color.White, propertyChanged: (b, o, n) => ((BadgeView)b).label.TextColor = (Color)n);

        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(BadgeView), null, propertyChanged: (b, o, n) => ((BadgeView)b).label.FontFamily = (string)n);

        private readonly Label label = new Label { FontSize = 10, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, TextColor = Color.White };

        public BadgeView()
        {
            Padding = new Thickness(4, 0);
            CornerRadius = 8;
            HasShadow = false;
            BackgroundColor = BadgeColor;
            Content = label;
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Color BadgeColor
        {
            get { return (Color)GetValue(BadgeColorProperty); }
            set { SetValue(BadgeColorProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }
    }
}
