using Xamarin.Forms;

namespace JalvoFen.Forms.CustomControls
{
    /// <summary>
    /// A progress bar drawn as a ring (0 to 1). Setting AnimatedProgress moves Progress to it over
    /// AnimationLength milliseconds.
    /// </summary>
    public class ProgressRing : ProgressBar
    {
        public static readonly BindableProperty RingProgressColorProperty =
            BindableProperty.Create(nameof(RingProgressColor), typeof(Color), typeof(ProgressRing), Color.Accent);

        public static readonly BindableProperty RingBaseColorProperty =
            BindableProperty.Create(nameof(RingBaseColor), typeof(Color), typeof(ProgressRing), Color.LightGray);

        public static readonly BindableProperty RingThicknessProperty =
            BindableProperty.Create(nameof(RingThickness), typeof(double), typeof(ProgressRing), 5d);

        public static readonly BindableProperty AnimationLengthProperty =
            BindableProperty.Create(nameof(AnimationLength), typeof(uint), typeof(ProgressRing), 800u);

        public static readonly BindableProperty AnimatedProgressProperty =
            BindableProperty.Create(nameof(AnimatedProgress), typeof(double), typeof(ProgressRing), 0d,
                propertyChanged: (bindable, oldValue, newValue) => ((ProgressRing)bindable).ProgressTo((double)newValue, ((ProgressRing)bindable).AnimationLength, Easing.Linear));

        public Color RingProgressColor
        {
            get { return (Color)GetValue(RingProgressColorProperty); }
            set { SetValue(RingProgressColorProperty, value); }
        }

        public Color RingBaseColor
        {
            get { return (Color)GetValue(RingBaseColorProperty); }
            set { SetValue(RingBaseColorProperty, value); }
        }

        public double RingThickness
        {
            get { return (double)GetValue(RingThicknessProperty); }
            set { SetValue(RingThicknessProperty, value); }
        }

        public uint AnimationLength
        {
            get { return (uint)GetValue(AnimationLengthProperty); }
            set { SetValue(AnimationLengthProperty, value); }
        }

        public double AnimatedProgress
        {
            get { return (double)GetValue(AnimatedProgressProperty); }
            set { SetValue(AnimatedProgressProperty, value); }
        }
    }
}
