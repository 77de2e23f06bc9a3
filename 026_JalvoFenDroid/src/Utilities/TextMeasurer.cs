using Android.Graphics;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Utilities
{
    /// <summary>
    /// Measures a text with the paint it is drawn with: its width and its line height.
    /// </summary>
    public class TextMeasurer : ITextMeasurer
    {
        private readonly Paint paint;

        public TextMeasurer(Paint paint)
        {
            this.paint = paint;
        }

        public int Width { get; set; }

        public int Height { get; set; }

        public ITextMeasurer MeasureTextWidth(string text)
        {
            var bounds = new Rect();
            paint.GetTextBounds(text ?? string.Empty, 0, (text ?? string.Empty).Length, bounds);
            Width = (int)paint.MeasureText(text ?? string.Empty);
            Height = bounds.Height();
            return this;
        }
    }
}
