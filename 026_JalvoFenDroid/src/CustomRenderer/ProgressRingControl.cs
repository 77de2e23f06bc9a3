/*
 * Draws a ProgressRing as a half ring: a base arc in one colour with a progress arc drawn over it
 * in another. The paint is built on the first draw from the ring thickness. The drawing rectangle
 * is recomputed after a width or height change. Property changes invalidate the view so that
 * OnDraw runs again.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using JalvoFen.Forms.CustomControls;
using Xamarin.Forms.Platform.Android;
using ProgressRing = JalvoFen.Forms.CustomControls.ProgressRing;

namespace JalvoFen.Droid.CustomRenderer
{
    public class ProgressRingControl : Xamarin.Forms.Platform.Android.ViewRenderer
    {
        private Paint paint;
        private RectF ringDrawArea;
        private bool sizeChanged = false;

        public ProgressRingControl(Context context) : base(context)
        {
            // Lets OnDraw run, because the renderer is a view group and view groups skip their own
            // drawing by default.
            SetWillNotDraw(false);
        }

        protected override void OnDraw(Canvas canvas)
        {
            ProgressRing ctrl = (ProgressRing)Element;
            if (paint == null)
            {
                var density = Context.Resources.DisplayMetrics.Density;
                // Thickness is given in dips, so a thickness of 3 at density 2.625 becomes 7.875
                // and is rounded up to 8 pixels.
                var strokeWidth = (float)Math.Ceiling(ctrl.RingThickness * density);

                paint = new Paint();
                paint.StrokeWidth = strokeWidth;
                paint.SetStyle(Paint.Style.Stroke);
                paint.Flags = PaintFlags.AntiAlias;
            }

            if (ringDrawArea == null || sizeChanged)
            {
                sizeChanged = false;

                // The stroke is centred on the arc, so the square is shrunk by one stroke width to
                // stay inside the clip bounds. With 200 by 100 bounds and an 8 pixel stroke, the
                // square is 92 wide, with left at 54 and top at 4.
                var minSize = Math.Min(canvas.ClipBounds.Width(), canvas.ClipBounds.Height()) - paint.StrokeWidth;
                var left = canvas.ClipBounds.CenterX() - minSize / 2f;
                var top = canvas.ClipBounds.CenterY() - minSize / 2f;
                ringDrawArea = new RectF(left, top, left + minSize, top + minSize);
            }

            var ringBaseColor = ctrl.RingBaseColor;
            var ringProgressColor = ctrl.RingProgressColor;
            var progress = (float)ctrl.Progress;

            DrawProgressRing(canvas, progress, ringBaseColor, ringProgressColor);
        }

        private void DrawProgressRing(Canvas canvas, float progress, Xamarin.Forms.Color ringBaseColor, Xamarin.Forms.Color ringProgressColor)
        {

            paint.Color = ringBaseColor.ToAndroid();
            // The arc starts at 180 degrees, on the left side, and sweeps clockwise over the top
            // to the right side.
            canvas.DrawArc(ringDrawArea, 180, 180, false, paint);

            paint.Color = ringProgressColor.ToAndroid();
            // Progress scales the sweep, so a progress of 0.5 draws 90 degrees and ends at the
            // top.
            canvas.DrawArc(ringDrawArea, 180, 180 * progress, false, paint);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Xamarin.Forms.ProgressBar.ProgressProperty.PropertyName
                  || e.PropertyName == ProgressRing.RingThicknessProperty.PropertyName
                  || e.PropertyName == ProgressRing.RingBaseColorProperty.PropertyName
                  || e.PropertyName == ProgressRing.RingProgressColorProperty.PropertyName)
            {
                Invalidate();
            }

            if (e.PropertyName == Xamarin.Forms.VisualElement.WidthProperty.PropertyName
                                    || e.PropertyName == Xamarin.Forms.VisualElement.HeightProperty.PropertyName)
            {
                ringDrawArea = null;
                sizeChanged = true;
                Invalidate();
            }
        }
    }
}
