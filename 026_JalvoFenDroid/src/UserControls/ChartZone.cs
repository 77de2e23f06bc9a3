/*
 * Draws a faint shaded band, with optional dashed lines along its top and bottom edges in the
 * colour passed to the constructor. Init builds both paints once from the stored context and
 * colour, so both fields must be set before it runs. OnDraw only reads the paints and the two
 * visibility flags.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Util;
using JalvoFen.Droid.Utilities;

namespace JalvoFen.Droid.UserControls
{
    public class ChartZone : View
    {
        private Context context;
        private Paint linePaint;
        private Paint rectanglePaint;
        private Infragistics.Core.Graphics.Color color;

        public ChartZone(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ChartZone(Context context, Infragistics.Core.Graphics.Color color) : base(context)
        {
            this.context = context;
            this.color = color;
            Init();
        }

        public ChartZone(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.context = context;
            Init();
        }

        public ChartZone(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            this.context = context;
            Init();
        }

        public bool BottomDashLineVisible { get; set; } = true;

        public bool TopDashLineVisible { get; set; } = true;

        /// <summary>
        /// Each line is a dashed path across the full canvas width at the top or bottom edge. The
        /// translucent rectangle is drawn last, over the lines.
        /// </summary>
        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (TopDashLineVisible)
            {
                var topPath = new Path();
                topPath.MoveTo(0, 0);
                topPath.LineTo(canvas.Width, 0);
                canvas.DrawPath(topPath, linePaint);
            }

            if (BottomDashLineVisible)
            {
                var bottomPaint = new Path();
                bottomPaint.MoveTo(0, canvas.Height);
                bottomPaint.LineTo(canvas.Width, canvas.Height);
                canvas.DrawPath(bottomPaint, linePaint);
            }

            canvas.DrawRect(0, 0, canvas.Width, canvas.Height, rectanglePaint);
        }

        /// <summary>
        /// Dashes are 5 dip on and 3 dip off, at 4 dip thickness, using the given colour at alpha
        /// 100 of 255. The band is grey 70,70,70 at alpha 15 of 255, so it only lightly darkens
        /// what lies beneath it.
        /// </summary>
        private void Init()
        {
            var strokeWidth = context.ConvertFromDipToPixels(4);
            var dashSize = context.ConvertFromDipToPixels(5);
            var spaceSize = context.ConvertFromDipToPixels(3);

            linePaint = new Paint();
            linePaint.SetARGB(100, color.R, color.G, color.B);
            linePaint.SetStyle(Paint.Style.Stroke);
            linePaint.SetPathEffect(new DashPathEffect(new float[] { dashSize, spaceSize }, 0));
            linePaint.StrokeWidth = strokeWidth;

            rectanglePaint = new Paint();
            rectanglePaint.Color = new Color(70, 70, 70, 15);
        }
    }
}
