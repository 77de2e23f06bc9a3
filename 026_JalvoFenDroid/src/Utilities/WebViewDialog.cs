using System;
using Android.App;
using Android.Webkit;

namespace JalvoFen.Droid.Utilities
{
    /// <summary>
    /// A dialog whose message is HTML, shown in a web view, with one or two buttons.
    /// </summary>
    public static class WebViewDialog
    {
        public static void ShowDialog(Activity activity, string title, string htmlText, string positiveButtonText)
        {
            ShowDialog(activity, title, htmlText, positiveButtonText, null, null, null);
        }

        /// <summary>
        /// A button without text is left out; the dialog can only be closed with its buttons.
        /// </summary>
        public static void ShowDialog(Activity activity, string title, string htmlText, string positiveButtonText, Action positiveButtonClickedAction, string negativeButtonText, Action negativeButtonClickedAction)
        {
            activity.RunOnUiThread(() =>
            {
                var webView = new WebView(activity);
                webView.LoadData(htmlText, "text/html", "UTF-8");

                var builder = new AlertDialog.Builder(activity);
                builder.SetTitle(title);
                builder.SetView(webView);
                builder.SetCancelable(false);
                builder.SetPositiveButton(positiveButtonText, (s, e) => positiveButtonClickedAction?.Invoke());
                if (!string.IsNullOrEmpty(negativeButtonText))
                {
                    builder.SetNegativeButton(negativeButtonText, (s, e) => negativeButtonClickedAction?.Invoke());
                }

                builder.Show();
            });
        }
    }
}
