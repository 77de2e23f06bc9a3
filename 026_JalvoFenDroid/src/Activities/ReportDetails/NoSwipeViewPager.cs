/*
 * A ViewPager that ignores touch input, so swiping does not change pages and the current page has
 * to be set from code.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ViewPager.Widget;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class NoSwipeViewPager : ViewPager
    {
        public NoSwipeViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public NoSwipeViewPager(Context context) : base(context) { }
        public NoSwipeViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Returning false from both handlers means the pager never takes a drag from its children
        /// and never pages on one itself.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }
    }
}
