// Stand-in for Syncfusion's SfCircularGauge (Syncfusion.SfGauge.XForms): scales with their ranges, ticks and pointers;
// a pointer keeps the value it is given (the dial itself is not drawn).
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.SfGauge.XForms
{
    [ContentProperty(nameof(Scales))]
    public class SfCircularGauge : View
    {
        public ObservableCollection<Scale> Scales { get; } = new ObservableCollection<Scale>();
    }

    [ContentProperty(nameof(Pointers))]
    public class Scale : BindableObject
    {
        public double StartValue { get; set; }
        public double EndValue { get; set; } = 100;
        public double Interval { get; set; } = 10;
        public double MinorTicksPerInterval { get; set; } = 1;
        public bool ShowRim { get; set; } = true;
        public Color LabelColor { get; set; } = Color.Default;
        public TickSettings MajorTickSettings { get; set; } = new TickSettings();
        public TickSettings MinorTickSettings { get; set; } = new TickSettings();
        public ObservableCollection<Pointer> Pointers { get; } = new ObservableCollection<Pointer>();
    }

    public class TickSettings
    {
        public Color Color { get; set; } = Color.Default;
    }

    public abstract class Pointer : BindableObject
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(Pointer), 0d);

        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public bool EnableAnimation { get; set; } = true;
        public Color Color { get; set; } = Color.Default;
    }

    public class NeedlePointer : Pointer
    {
        public Color KnobColor { get; set; } = Color.Default;
        public Color KnobStrokeColor { get; set; } = Color.Default;
    }

    public class RangePointer : Pointer
    {
        public double Thickness { get; set; } = 10;
    }
}
