/*
 * A RelativeLayout that stores a copy of each first-finger or extra-finger down event on its
 * Context, which must implement IMotionEventProvider or the cast throws. It then defers to normal
 * interception, so children still get every touch.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Widget = Android.Widget;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class TouchListeningRelativeLayout : Android.Widget.RelativeLayout
    {
        public TouchListeningRelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public TouchListeningRelativeLayout(Context context) : base(context) { }

        public TouchListeningRelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public TouchListeningRelativeLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // MotionEvent.Obtain copies the event because Android reuses the original after
            // dispatch. Each stored copy replaces the previous one.
            switch (ev.ActionMasked)
            {
                case MotionEventActions.Down:
                case MotionEventActions.PointerDown:
                    {
                        ((IMotionEventProvider)Context).LastLongPressInfo = MotionEvent.Obtain(ev);
                    }
                    break;
            }

            return base.OnInterceptTouchEvent(ev);
        }
    }
}
