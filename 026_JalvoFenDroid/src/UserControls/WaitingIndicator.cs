/*
 * Implements a layout that inflates the WaitingIndicator layout into itself, then shows or hides
 * the inner container found there. Show and Hide change only that container's visibility, using
 * Gone so it takes no space while hidden.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace JalvoFen.Droid.UserControls
{
    public class WaitingIndicator : LinearLayout
    {
        private LinearLayout waitingIndicatorContainer;

        public WaitingIndicator(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public WaitingIndicator(Context context) : base(context)
        {
            Init(context);
        }

        public WaitingIndicator(Context context, IAttributeSet attributes) : base(context, attributes)
        {
            Init(context);
        }

        public WaitingIndicator(Context context, IAttributeSet attributes, int definitionStyle) : base(context, attributes, definitionStyle)
        {
            Init(context);
        }

        public void Show()
        {
            waitingIndicatorContainer.Visibility = ViewStates.Visible;
        }

        public void Hide()
        {
            waitingIndicatorContainer.Visibility = ViewStates.Gone;
        }

        private void Init(Context context)
        {
            // Inflating with this view as root attaches the layout and returns this view, so the
            // lookup searches the newly inflated children.
            View view = Inflate(context, Resource.Layout.WaitingIndicator, this);
            waitingIndicatorContainer = view.FindViewById<LinearLayout>(Resource.Id.waitingIndicatorContainer);
        }
    }
}
