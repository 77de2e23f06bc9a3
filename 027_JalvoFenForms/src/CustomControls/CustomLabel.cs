/*
 * Label subclass adding four bindable values: width, height, display text and a line count. Each
 * is read and written through GetValue/SetValue, so bindings, styles and XAML can set them. Each
 * registration uses a one-way default binding mode, so bound sources update the label but nothing
 * flows back.
 */
using Xamarin.Forms;

namespace JalvoFen.Forms.CustomControls
{
    public class CustomLabel : Label
    {

        /// <summary>
        /// Width and height both default to 0d, and their getters cast to double, matching the
        /// registered type.
        /// </summary>
        public static readonly BindableProperty CustomLabelWidthProperty =
            BindableProperty.Create("CustomLabelWidthProperty", typeof(double), typeof(CustomLabel), 0d, BindingMode.OneWay);
        public static readonly BindableProperty CustomLabelHeightProperty =
            BindableProperty.Create("CustomLabelHeightProperty", typeof(double), typeof(CustomLabel), 0d, BindingMode.OneWay);
        /// <summary>
        /// Defaults to null, so the getter returns null until text is assigned or bound.
        /// </summary>
        public static readonly BindableProperty CustomLabelDisplayTextProperty =
            BindableProperty.Create(nameof(CustomLabelDisplayText), typeof(string), typeof(CustomLabel), null, BindingMode.OneWay);
        /// <summary>
        /// Default 0 applies until set, and the int cast in MaxLines depends on this registered
        /// type.
        /// </summary>
        public static readonly BindableProperty MaxLinesProperty =
            BindableProperty.Create(nameof(MaxLines), typeof(int), typeof(CustomLabel), 0, BindingMode.OneWay);
        public double CustomLabelWidth
        {
            get { return (double)GetValue(CustomLabelWidthProperty); }
            set { SetValue(CustomLabelWidthProperty, value); }
        }
        public double CustomLabelHeight
        {
            get { return (double)GetValue(CustomLabelHeightProperty); }
            set { SetValue(CustomLabelHeightProperty, value); }
        }
        public string CustomLabelDisplayText
        {
            get { return (string)GetValue(CustomLabelDisplayTextProperty); }
            set { SetValue(CustomLabelDisplayTextProperty, value); }
        }
        
        public int MaxLines
        {
            // The base. calls reach the same BindableObject storage as the unqualified calls used
            // by the other properties.
            get => (int)base.GetValue(MaxLinesProperty);
            set => base.SetValue(MaxLinesProperty, value);
        }
    }
}
