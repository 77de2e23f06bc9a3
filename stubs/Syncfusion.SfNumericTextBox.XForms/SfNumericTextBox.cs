// Stand-in for Syncfusion's SfNumericTextBox (Syncfusion.SfNumericTextBox.XForms): an entry whose text and Value stay
// in step; Value is parsed as a number, kept within Minimum..Maximum and rounded to MaximumNumberDecimalDigits.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Syncfusion.SfNumericTextBox.XForms
{
    public enum Parsers
    {
        Double,
        Decimal
    }

    public enum PercentDisplayMode
    {
        Compute,
        Value
    }

    public class SfNumericTextBox : Entry
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(object), typeof(SfNumericTextBox), 0d,
            BindingMode.TwoWay, coerceValue: (b, v) => ((SfNumericTextBox)b).Coerce(v), propertyChanged: (b, o, n) => ((SfNumericTextBox)b).ShowValue());
        public static readonly BindableProperty MinimumProperty = BindableProperty.Create(nameof(Minimum), typeof(object), typeof(SfNumericTextBox));
        public static readonly BindableProperty MaximumProperty = BindableProperty.Create(nameof(Maximum), typeof(object), typeof(SfNumericTextBox));
        public static readonly BindableProperty ParserModeProperty = BindableProperty.Create(nameof(ParserMode), typeof(Parsers), typeof(SfNumericTextBox), Parsers.Double);
        public static readonly BindableProperty MaximumNumberDecimalDigitsProperty = BindableProperty.Create(nameof(MaximumNumberDecimalDigits), typeof(int), typeof(SfNumericTextBox), 2,
            propertyChanged: (b, o, n) => ((SfNumericTextBox)b).Value = ((SfNumericTextBox)b).Value);
        public static readonly BindableProperty TextAlignmentProperty = BindableProperty.Create(nameof(TextAlignment), typeof(TextAlignment), typeof(SfNumericTextBox), TextAlignment.Start,
            propertyChanged: (b, o, n) => ((SfNumericTextBox)b).HorizontalTextAlignment = (TextAlignment)n);

        bool showing;

        public SfNumericTextBox()
        {
            Keyboard = Keyboard.Numeric;
            TextChanged += (s, e) => { if (!showing && TryNumber(e.NewTextValue, out var d)) Value = d; };
            Unfocused += (s, e) => ShowValue();
        }

        public object Value { get => GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public object Minimum { get => GetValue(MinimumProperty); set => SetValue(MinimumProperty, value); }
        public object Maximum { get => GetValue(MaximumProperty); set => SetValue(MaximumProperty, value); }
        public Parsers ParserMode { get => (Parsers)GetValue(ParserModeProperty); set => SetValue(ParserModeProperty, value); }
        public int MaximumNumberDecimalDigits { get => (int)GetValue(MaximumNumberDecimalDigitsProperty); set => SetValue(MaximumNumberDecimalDigitsProperty, value); }
        public TextAlignment TextAlignment { get => (TextAlignment)GetValue(TextAlignmentProperty); set => SetValue(TextAlignmentProperty, value); }
        public string FormatString { get; set; }
        public PercentDisplayMode PercentDisplayMode { get; set; }

        static bool TryNumber(object value, out double d)
        {
            d = 0;
            if (value == null) return false;
            if (value is string s) return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) || double.TryParse(s, out d);
            try { d = Convert.ToDouble(value, CultureInfo.InvariantCulture); return true; } catch (Exception) { return false; }
        }

        object Coerce(object value)
        {
            if (!TryNumber(value, out var d)) return Value;
            if (TryNumber(Minimum, out var min) && d < min) d = min;
            if (TryNumber(Maximum, out var max) && d > max) d = max;
            d = Math.Round(d, Math.Max(0, Math.Min(15, MaximumNumberDecimalDigits)), MidpointRounding.AwayFromZero);
            return ParserMode == Parsers.Decimal ? (object)(decimal)d : d;
        }

        void ShowValue()
        {
            showing = true;
            Text = Value == null ? "" : Convert.ToString(Value, CultureInfo.InvariantCulture);
            showing = false;
        }
    }
}
