using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace JalvoFen.Droid.UserControls
{
    /// <summary>
    /// The frame round a chart: it sees every touch before the chart (HandleTouch) and takes the
    /// gesture from the chart while InterceptTouch says so (the cursor being dragged).
    /// </summary>
    public class ChartFrameLayout : FrameLayout
    {
        public ChartFrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ChartFrameLayout(Context context) : base(context) { }

        public ChartFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Action<MotionEvent> HandleTouch { get; set; }

        public Func<MotionEvent, bool> InterceptTouch { get; set; }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            HandleTouch?.Invoke(ev);
            return InterceptTouch != null && InterceptTouch(ev);
        }

        /// <summary>
        /// Touches taken from the chart come here after the first one.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            HandleTouch?.Invoke(e);
            return true;
        }
    }
}
