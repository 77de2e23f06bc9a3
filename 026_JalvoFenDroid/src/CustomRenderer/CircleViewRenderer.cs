/*
 * Clips a BoxView-based CircleView to a rounded rectangle whose corner radius comes from the
 * element's BadgeCornerRadius. The radius is converted to pixels when the element is attached, the
 * clip path is built when the size changes, and Draw clips the canvas to that path before the base
 * box drawing runs.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using JalvoFen.Forms.CustomControls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace JalvoFen.Droid.CustomRenderer
{
    public class CircleViewRenderer : BoxRenderer
    {
        float _cornerRadius;
        RectF _bounds;
        Path _path;

        public static void Initialize()
        {
        }

        public CircleViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<BoxView> e)
        {
            base.OnElementChanged(e);

            if (Element == null)
            {
                return;
            }

            var element = (CircleView)Element;
            // Converts dips to pixels using the display density, so 10 dips at density 2 gives a
            // 20 pixel radius.
            _cornerRadius = TypedValue.ApplyDimension(
                        ComplexUnitType.Dip,
                        (float)element.BadgeCornerRadius,
                        Context.Resources.DisplayMetrics);
        }
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            // Bounds are replaced when either the width or the height changes.
            if (w != oldw || h != oldh)
            {
                _bounds = new RectF(0, 0, w, h);
            }

            // The path is rebuilt on every size callback, using whatever radius is current at that
            // moment.
            _path = new Path();
            _path.Reset();
            _path.AddRoundRect(_bounds, _cornerRadius, _cornerRadius, Path.Direction.Cw);
            _path.Close();
        }

        public override void Draw(Canvas canvas)
        {
            // Nothing is drawn until the first size change has built the path.
            if (_path == null)
            {
                return;
            }

            canvas.Save();
            canvas.ClipPath(_path);
            base.Draw(canvas);
            canvas.Restore();
        }
    }
}
