using System.Collections.Generic;
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using JalvoFen.Droid.UserControls;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities
{
    /// <summary>
    /// A content shown as a web page of the portal (dashboard, framework content, graphic): once
    /// the view model has a token, the page opens signed in with it (the IDToken cookie) in the
    /// user's language; offline, the view model's message shows instead.
    /// </summary>
    public abstract class WebContentActivity : BaseActivity
    {
        private WebView webView;
        private TextView offlineTextView;
        private WaitingIndicator waitingIndicator;

        protected abstract BaseViewModel ContentViewModel { get; }

        protected abstract string ContentTitle { get; }

        protected abstract string ContentUrl { get; }

        protected abstract string AccessToken { get; }

        protected abstract bool IsRefreshing { get; }

        protected abstract bool OfflineData { get; }

        protected abstract string DisplayMessage { get; }

        protected abstract void RefreshAccessToken();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.WebContent);
            webView = FindViewById<WebView>(Resource.Id.webview);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            offlineTextView = FindViewById<TextView>(Resource.Id.offline_text);
            waitingIndicator = FindViewById<WaitingIndicator>(Resource.Id.WaitingIndicator);
            Title = ContentTitle;

            ContentViewModel.PropertyChanged += ContentViewModel_PropertyChanged;
            RefreshAccessToken();
        }

        protected override void OnDestroy()
        {
            ContentViewModel.PropertyChanged -= ContentViewModel_PropertyChanged;
            base.OnDestroy();
        }

        private void ContentViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                if (e.PropertyName == "IsRefreshing")
                {
                    if (IsRefreshing)
                    {
                        waitingIndicator.Show();
                        return;
                    }

                    waitingIndicator.Hide();
                    if (!OfflineData && !string.IsNullOrEmpty(AccessToken))
                    {
                        LoadPage();
                    }
                }
                else if (e.PropertyName == "OfflineData" || e.PropertyName == "DisplayMessage")
                {
                    offlineTextView.Text = DisplayMessage;
                    offlineTextView.Visibility = OfflineData ? ViewStates.Visible : ViewStates.Gone;
                }
            });
        }

        private void LoadPage()
        {
            var url = new Java.Net.URL(ContentUrl);
            var cookieManager = CookieManager.Instance;
            cookieManager.SetAcceptCookie(true);
            cookieManager.SetCookie(url.ToString(), "IDToken=" + AccessToken + "; domain=" + url.Host + "; path=/");
            webView.LoadUrl(ContentUrl, new Dictionary<string, string> { { "Accept-Language", System.Globalization.CultureInfo.CurrentUICulture.Name } });
        }
    }
}
