using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace JalvoFen.Droid.UserControls
{
    /// <summary>
    /// A round marker on a chart standing for several alarms at one place; it fills its size.
    /// </summary>
    public class ChartBubbleView : View
    {
        private readonly Paint paint = new Paint { AntiAlias = true };

        public ChartBubbleView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ChartBubbleView(Context context) : base(context)
        {
            paint.Color = new Color(ContextCompatColor(context));
        }

        public ChartBubbleView(Context context, IAttributeSet attrs) : this(context) { }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            float radius = Math.Min(Width, Height) / 2f;
            canvas.DrawCircle(Width / 2f, Height / 2f, radius, paint);
        }

        private static int ContextCompatColor(Context context)
        {
            return AndroidX.Core.Content.ContextCompat.GetColor(context, Resource.Color.glance_warning_red);
        }
    }
}
