using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using JalvoFen.Droid.Utilities;
using JalvoFen.Interfaces;
using JalvoFen.Utilities;

namespace JalvoFen.Droid.UserControls
{
    /// <summary>
    /// A text view that draws its text on at most two lines, ellipsized where the owner's split
    /// (RequestSplitText) cuts it; without a split it draws like a plain text view.
    /// </summary>
    public class EllipsizingTextView : TextView
    {
        public delegate SplitText RequestSplitTextDelegate(string text, int viewWidthInPixels, int viewHeightInPixels, EllipseType ellipseType, bool justifyLeft, ITextMeasurer textMeasurer, int marginX, int marginY);

        public EllipsizingTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public EllipsizingTextView(Context context) : base(context) { }

        public EllipsizingTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public EllipsizingTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public RequestSplitTextDelegate RequestSplitText { get; set; }

        /// <summary>
        /// The space left of and right of the text (pixels), which the split keeps clear.
        /// </summary>
        public int MarginLeft
        {
            get { return PaddingLeft; }
            set { SetPadding(value, PaddingTop, PaddingRight, PaddingBottom); }
        }

        public int MarginRight
        {
            get { return PaddingRight; }
            set { SetPadding(PaddingLeft, PaddingTop, value, PaddingBottom); }
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (RequestSplitText == null || string.IsNullOrEmpty(Text))
            {
                base.OnDraw(canvas);
                return;
            }

            var split = RequestSplitText(Text, Width, Height, EllipseType.EllipseOnEnd, true, new TextMeasurer(Paint), PaddingLeft, PaddingTop);
            Paint.Color = CurrentTextColor;
            canvas.DrawText(split.Line1Text ?? string.Empty, split.X1, split.Y1, Paint);
            if (split.NumLines > 1)
            {
                canvas.DrawText(split.Line2Text ?? string.Empty, split.X2, split.Y2, Paint);
            }
        }
    }
}
