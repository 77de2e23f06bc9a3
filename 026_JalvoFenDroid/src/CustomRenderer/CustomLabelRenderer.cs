/*
 * Shortens the text of a CustomLabel to fit its size each time the native view's layout changes.
 * On every element property change the previous LayoutChange handler is swapped for a new one that
 * measures the label's display text, splits it with a middle ellipsis, and writes the result and
 * the line limit to the native TextView.
 */
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JalvoFen.Droid.Utilities;
using JalvoFen.Forms.CustomControls;
using JalvoFen.Interfaces;
using JalvoFen.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace JalvoFen.Droid.CustomRenderer
{
    public class CustomLabelRenderer : LabelRenderer
    {
        ITextMeasurer textMeasurer;
        System.EventHandler<LayoutChangeEventArgs> layoutChangeHandler;

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (Control == null) { return; };

            if (sender is JalvoFen.Forms.CustomControls.CustomLabel customLabel)
            {
                // The LayoutChange handler is replaced on every element property change, so
                // only one handler measures the text.
                if (layoutChangeHandler != null)
                    Control.LayoutChange -= layoutChangeHandler;
                // Runs after each layout pass, so the text is re-split whenever the label's size
                // or position changes.
                layoutChangeHandler = (object s, LayoutChangeEventArgs args) =>
                {
                    textMeasurer = new TextMeasurer(new Paint(PaintFlags.LinearText));

                    ITextMeasurer textMeasure = textMeasurer.MeasureTextWidth(customLabel.CustomLabelDisplayText);

                    // Width is reduced by 35 pixels before splitting, so a label 300 wide is split
                    // against 265.
                    var splitText = new SplitText(customLabel.CustomLabelDisplayText, (int)customLabel.Width - 35, (int)(customLabel.Height), EllipseType.MiddleEllipse, true, textMeasure, (int)this.GetX(), (int)this.GetY());
                    // With more than one line the two split parts are joined; otherwise the full
                    // display text is shown unchanged.
                    if (splitText.NumLines > 1)
                        Control.Text = splitText.Line1Text + splitText.Line2Text;
                    else
                        Control.Text = customLabel.CustomLabelDisplayText;
                    Control.SetMaxLines(customLabel.MaxLines);
                };
                Control.LayoutChange += layoutChangeHandler;

            }
        }
    }
}
