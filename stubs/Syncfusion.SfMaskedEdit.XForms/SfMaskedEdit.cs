// Stand-in for Syncfusion's SfMaskedEdit (Syncfusion.SfMaskedEdit.XForms): an entry whose Value is its text; a change
// raises ValueChanged.
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.MaskedEdit
{
    public enum MaskType
    {
        Text,
        RegEx
    }

    public class SfMaskedEdit : Entry
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(object), typeof(SfMaskedEdit), "",
            BindingMode.TwoWay, propertyChanged: (b, o, n) => ((SfMaskedEdit)b).OnValueChanged(n));

        public SfMaskedEdit()
        {
            TextChanged += (s, e) => Value = e.NewTextValue ?? "";
        }

        public object Value { get => GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public MaskType MaskType { get; set; }
        public bool HidePromptOnLeave { get; set; }

        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        void OnValueChanged(object value)
        {
            Text = value?.ToString() ?? "";
            ValueChanged?.Invoke(this, new ValueChangedEventArgs(value));
        }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
