/*
 * Wraps a WebView so it exposes its full content height and reports redraws and vertical scrolling
 * to callbacks its owner sets.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Webkit;

namespace JalvoFen.Droid.UserControls
{
    public class MeasuredWebView : WebView
    {
        public MeasuredWebView(Context context)
            : base(context)
        {
        }

        public MeasuredWebView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public MeasuredWebView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        public MeasuredWebView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Uses the vertical scroll range, which covers the whole rendered page, not only the
        /// visible part.
        /// </summary>
        public int ComputedContentHeight
        {
            get
            {
                return ComputeVerticalScrollRange();
            }
        }

        public Action OnInvalidate { get; set; }

        public Action<int> OnScroll { get; set; }

        /// <summary>
        /// Runs the base invalidation before OnInvalidate, so the callback sees the view already
        /// marked for redraw. OnInvalidate is skipped while it is unset.
        /// </summary>
        public override void Invalidate()
        {
            base.Invalidate();
            OnInvalidate?.Invoke();
        }

        /// <summary>
        /// Passes only the new top offset t to OnScroll. Horizontal movement and the previous
        /// offsets are not forwarded.
        /// </summary>
        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            base.OnScrollChanged(l, t, oldl, oldt);
            OnScroll(t);
        }
    }
}
