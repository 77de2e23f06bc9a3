/*
 * Shows a popup shaped as a speech bubble, with three tappable text entries: alert, info and
 * delete. The Context constructor inflates the alert_popup layout and keeps references to the
 * three text views. The events and properties then forward straight to those views, so callers
 * change text, visibility and click handling without touching the layout.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JalvoFen.Droid.Utilities;

namespace JalvoFen.Droid.UserControls
{
    public class AlertPopupWindow : PopupWindow
    {
        private View popupLayout;
        private TextView alertTextView;
        private TextView infoTextView;
        private TextView deleteTextView;

        public AlertPopupWindow(Context context)
            : base(context)
        {
            Init(context);
        }

        public AlertPopupWindow(IntPtr javaReference, JniHandleOwnership transfer):
            base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Subscribing adds the handler directly to the alert text view's Click, so the sender
        /// handlers receive is that view, not the popup.
        /// </summary>
        public event EventHandler ClickAlertPopup
        {
            add => this.alertTextView.Click += value;
            remove => this.alertTextView.Click -= value;
        }

        public event EventHandler ClickInfoPopup
        {
            add => this.infoTextView.Click += value;
            remove => this.infoTextView.Click -= value;
        }

        public event EventHandler ClickDeleteTagPopup
        {
            add => this.deleteTextView.Click += value;
            remove => this.deleteTextView.Click -= value;
        }

        public string AlertConfigurationText
        {
            get
            {
                return this.alertTextView.Text;
            }

            set
            {
                this.alertTextView.Text = value;
            }
        }

        public string InfoIndicatorText
        {
            get
            {
                return this.infoTextView.Text;
            }

            set
            {
                this.infoTextView.Text = value;
            }
        }

        public string DeleteTagText
        {
            get
            {
                return this.deleteTextView.Text;
            }

            set
            {
                this.deleteTextView.Text = value;
            }
        }

        /// <summary>
        /// Hiding uses Gone rather than Invisible, so the info entry takes no space and the
        /// wrap-content popup shrinks to the remaining entries.
        /// </summary>
        public bool ShowInfoButton
        {
            get
            {
                return this.infoTextView.Visibility == ViewStates.Visible;
            }

            set
            {
                if (value)
                {
                    this.infoTextView.Visibility = ViewStates.Visible;
                }
                else
                {
                    this.infoTextView.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Draws the bubble in a square whose side is popupSizeInPixels: a rectangle filling the
        /// top three quarters, plus a small pointer at the bottom centre. For 120 pixels, the body
        /// ends at y 90, and the pointer spans x 54 to 66 and tips at (60, 120).
        /// </summary>
        private static ShapeDrawable CreatePopupShape(float popupSizeInPixels, Color color)
        {
            var path = new Path();
            path.MoveTo(0, 0);
            path.LineTo(popupSizeInPixels, 0);
            path.LineTo(popupSizeInPixels, 0.75f * popupSizeInPixels);
            path.LineTo(0.45f * popupSizeInPixels, 0.75f * popupSizeInPixels);
            path.LineTo(0.5f * popupSizeInPixels, popupSizeInPixels);
            path.LineTo(0.55f * popupSizeInPixels, 0.75f * popupSizeInPixels);
            path.LineTo(0, 0.75f * popupSizeInPixels);
            path.LineTo(0, 0);
            // The shape's standard size matches the square the path was drawn in, so the outline
            // scales with the drawable's bounds. The intrinsic size reports that square as the
            // drawable's natural width and height.
            var shape = new PathShape(path, popupSizeInPixels, popupSizeInPixels);
            var shapeDrawable = new ShapeDrawable(shape);
            shapeDrawable.SetIntrinsicHeight((int)popupSizeInPixels);
            shapeDrawable.SetIntrinsicWidth((int)popupSizeInPixels);
            shapeDrawable.Paint.Color = color;
            return shapeDrawable;
        }

        /// <summary>
        /// Inflates the popup content, looks up its text views and sets the bubble background.
        /// </summary>
        private void Init(Context context)
        {
            var layoutInflater = LayoutInflater.From(context);
            // Inflated without a parent, because the popup window itself hosts the view as its
            // ContentView.
            popupLayout = layoutInflater.Inflate(Resource.Layout.alert_popup, null);
            ContentView = popupLayout;

            alertTextView = popupLayout.FindViewById<TextView>(Resource.Id.AlertTextView);
            infoTextView = popupLayout.FindViewById<TextView>(Resource.Id.InfoTextView);
            deleteTextView = popupLayout.FindViewById<TextView>(Resource.Id.DeleteTextView);

            Height = ViewGroup.LayoutParams.WrapContent;
            Width = ViewGroup.LayoutParams.WrapContent;
            // With outside touches enabled and focus taken, a tap outside the popup or the back
            // key dismisses it.
            OutsideTouchable = true;
            Focusable = true;

            // The bubble is 60 dip square, converted to pixels for the current screen, and filled
            // with the colorSecondary colour resource.
            var sizeInPixels = context.ConvertFromDipToPixels(60);
            var color = context.ColorFromResource(Resource.Color.colorSecondary);
            var shapeDrawable = CreatePopupShape(sizeInPixels, color);
            SetBackgroundDrawable(shapeDrawable);
        }
    }
}
