using Xamarin.Forms;

namespace JalvoFen.Forms
{
    /// <summary>
    /// An image that a tap switches between checked and unchecked (the favourite star). The tap
    /// flips Checked before the handlers added after it (in XAML) run, so they read the new state.
    /// </summary>
    public class ToggleButton : ContentView
    {
        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create(nameof(Checked), typeof(bool), typeof(ToggleButton), false, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((ToggleButton)b).UpdateImage(true));

        public static readonly BindableProperty CheckedImageProperty =
            BindableProperty.Create(nameof(CheckedImage), typeof(string), typeof(ToggleButton), null, propertyChanged: (b, o, n) => ((ToggleButton)b).UpdateImage(false));

        public static readonly BindableProperty UnCheckedImageProperty =
            BindableProperty.Create(nameof(UnCheckedImage), typeof(string), typeof(ToggleButton), null, propertyChanged: (b, o, n) => ((ToggleButton)b).UpdateImage(false));

        public static readonly BindableProperty EnabledProperty =
            BindableProperty.Create(nameof(Enabled), typeof(bool), typeof(ToggleButton), true);

        public static readonly BindableProperty AnimateProperty =
            BindableProperty.Create(nameof(Animate), typeof(bool), typeof(ToggleButton), false);

        private readonly Image image = new Image { Aspect = Aspect.AspectFit };

        public ToggleButton()
        {
            Content = image;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                if (Enabled)
                {
                    Checked = !Checked;
                }
            };
            GestureRecognizers.Add(tap);
        }

        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }

        public string CheckedImage
        {
            get { return (string)GetValue(CheckedImageProperty); }
            set { SetValue(CheckedImageProperty, value); }
        }

        public string UnCheckedImage
        {
            get { return (string)GetValue(UnCheckedImageProperty); }
            set { SetValue(UnCheckedImageProperty, value); }
        }

        public bool Enabled
        {
            get { return (bool)GetValue(EnabledProperty); }
            set { SetValue(EnabledProperty, value); }
        }

        /// <summary>
        /// The image pops when the state changes.
        /// </summary>
        public bool Animate
        {
            get { return (bool)GetValue(AnimateProperty); }
            set { SetValue(AnimateProperty, value); }
        }

        private async void UpdateImage(bool stateChanged)
        {
            image.Source = Checked ? CheckedImage : UnCheckedImage;
            if (stateChanged && Animate)
            {
                await image.ScaleTo(1.3, 100);
                await image.ScaleTo(1, 100);
            }
        }
    }
}
