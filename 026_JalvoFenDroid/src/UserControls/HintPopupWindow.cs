using Android.Content;
using Android.Views;
using Android.Widget;

namespace JalvoFen.Droid.UserControls
{
    /// <summary>
    /// A one-time hint over the screen: its text and a button that closes it.
    /// </summary>
    public class HintPopupWindow : PopupWindow
    {
        private readonly TextView hintTextView;
        private readonly Button closeButton;

        public HintPopupWindow(Context context) : base(context)
        {
            var layout = new LinearLayout(context) { Orientation = Orientation.Vertical };
            hintTextView = new TextView(context);
            closeButton = new Button(context);
            closeButton.Click += (s, e) => Dismiss();
            layout.AddView(hintTextView);
            layout.AddView(closeButton);
            ContentView = layout;
            Width = ViewGroup.LayoutParams.MatchParent;
            Height = ViewGroup.LayoutParams.MatchParent;
            Focusable = true;
        }

        public string HintText
        {
            get { return hintTextView.Text; }
            set { hintTextView.Text = value; }
        }

        public string HintCloseText
        {
            get { return closeButton.Text; }
            set { closeButton.Text = value; }
        }
    }
}
