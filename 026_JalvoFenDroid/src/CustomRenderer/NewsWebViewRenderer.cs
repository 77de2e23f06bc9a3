using System;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.Net.Http;
using Android.Webkit;
using Autofac;
using JalvoFen.Droid.CustomRenderer;
using JalvoFen.Forms.CustomControls;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.ViewModel.TALDATRA;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using String = System.String;
using WebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(NewsWebView), typeof(NewsWebViewRenderer))]
namespace JalvoFen.Droid.CustomRenderer
{
    public class NewsWebViewRenderer : ViewRenderer<NewsWebView, WebView>
    {
        WebView webView;
        NewsViewModel newsViewModel;
        private Context mContext;

        /// <summary>
        /// Declared here; no member of this class assigns or reads it.
        /// </summary>
        private Droid.UserControls.WaitingIndicator waitingIndicator;

        public NewsWebViewRenderer(Context context) : base(context)
        {
            mContext = context;

            var jalvoFenService = IOCManager.Container.Resolve<IJalvoFenService>();
            var logonService = IOCManager.Container.Resolve<ILogOnService>();
            var internetConnectivityService = IOCManager.Container.Resolve<IInternetConnectivityService>();
            var contentService = IOCManager.Container.Resolve<IContentService>();
            var localizationService = IOCManager.Container.Resolve<ILocalizationService>();
            var analytics = IOCManager.Container.Resolve<IAnalytics>();
            var dialogService = IOCManager.Container.Resolve<GalaSoft.MvvmLight.Views.IDialogService>();

            newsViewModel = new NewsViewModel(contentService, jalvoFenService, localizationService, logonService, internetConnectivityService, analytics, dialogService);
            // LoadNews needs a non-empty AccessToken, so the token is refreshed as soon as the
            // view model exists.
            newsViewModel.RefreshAccessToken();
        }
        class NewsWebViewClient : WebViewClient
        {
            NewsViewModel newsViewModel;

            public NewsWebViewClient(NewsViewModel newsViewModel)
            {
                this.newsViewModel = newsViewModel;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                // Appends a style element that makes body and html backgrounds transparent, so the
                // Forms background behind the WebView shows through.
                String javascript = "javascript:var node = document.createElement('style');node.type = 'text/css';node.innerHTML = 'body.md-default-theme, body, html.md-default-theme, html {background-color: transparent !important;}';document.head.appendChild(node);";
                view.EvaluateJavascript(javascript, null);
                
                base.OnPageFinished(view, url);
            }
            public override void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
            {
                base.OnReceivedHttpError(view, request, errorResponse);
            }

            public override void OnLoadResource(WebView view, string url)
            {
                // Writes every resource URL the page loads to the console.
                Console.WriteLine(url);
            }

            /// <summary>
            /// Older error overload; the error code and description are tracked as an exception in
            /// analytics.
            /// </summary>
            public override void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
            {
                var analytics = IOCManager.Container.Resolve<IAnalytics>();
                analytics.TrackException($"NewsWebViewClient.OnReceivedError. {errorCode.ToString()}: {description}");
                Console.WriteLine(description);
            }

            /// <summary>
            /// Newer error overload, tracked the same way with the resource error's code and
            /// description.
            /// </summary>
            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                var analytics = IOCManager.Container.Resolve<IAnalytics>();
                analytics.TrackException($"{nameof(NewsWebViewClient)}.{nameof(OnReceivedError)}. {error.ErrorCode}: {error.Description}");
                Console.WriteLine(error.Description);
            }

            public override WebResourceResponse ShouldInterceptRequest(WebView view, string url)
            {
                return base.ShouldInterceptRequest(view, url);
            }

            /// <summary>
            /// Both ShouldOverrideUrlLoading overloads funnel into ShouldOverrideUrl, so the rule
            /// is applied on every API level.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView webView, string url)
            {
                return ShouldOverrideUrl(url);
            }

            public override WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request)
            {
                return base.ShouldInterceptRequest(view, request);
            }

            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                return ShouldOverrideUrl(request.Url.ToString());
            }

            private bool ShouldOverrideUrl(string url)
            {
                if (url.ToString().StartsWith("drill://", StringComparison.InvariantCultureIgnoreCase))
                {
                    newsViewModel.ShowContent(url.ToString());
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// The WebView and touch handler are created once, but LoadNews runs for each new element.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<NewsWebView> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                // Removes the touch handler from the control when the old element goes away.
                Control.Touch -= Control_Touch;
            }

            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    webView = new WebView(mContext);
                    webView.SetWebViewClient(new NewsWebViewClient(newsViewModel));
                    webView.Settings.JavaScriptEnabled = true;
                    webView.VerticalScrollBarEnabled = true;
                    
                    SetNativeControl(webView);

                    Control.Touch += Control_Touch;
                }

                // A null AssetID becomes an empty string, which gives a URL ending in
                // "?location=".
                LoadNews(Element.AssetID ?? "");
            }
        }

        /// <summary>
        /// The web view control is inside a ScrollView, so it never gets touch events because the
        /// ScrollView intercepts them.This tells the parent view to not intercept touch events when a 
        /// touch event has happened on the web view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Touch(object sender, Android.Views.View.TouchEventArgs e)
        {
            // Down blocks the parent from intercepting, Up releases it; other actions leave the
            // parent's state as it is.
            switch (e.Event.Action)
            {
                case Android.Views.MotionEventActions.Down:
                    {
                        // Disallow ScrollView to intercept touch events.     
                        ((Android.Views.View)Control).Parent.RequestDisallowInterceptTouchEvent(true);

                        break;
                    }
                case Android.Views.MotionEventActions.Up:
                    {
                        // Allow ScrollView to intercept touch events.    
                        ((Android.Views.View)Control).Parent.RequestDisallowInterceptTouchEvent(false);

                        break;
                    }
            }

            // Handle the touch event on the web view.
            Control.OnTouchEvent(e.Event);
        }

        private void OpenLink(string obj)
        {

        }

        private Task OnWebViewLoadingFinished()
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// For example "/site/area/" is trimmed to "site/area" and URL-encoded to "site%2Farea"
        /// before being appended as the location parameter.
        /// </summary>
        private void LoadNews(string assetID)
        {
            if (!string.IsNullOrEmpty(newsViewModel.AccessToken))
            {
                char[] charsToTrim = { '/' };
                assetID = assetID.TrimStart(charsToTrim);
                assetID = assetID.TrimEnd(charsToTrim);
                assetID = System.Net.WebUtility.UrlEncode(assetID);
                string url = newsViewModel.Url + "?location=" + assetID;

                // The Java URL supplies the host used for the cookie domain and lookup.
                Java.Net.URL url2 = new Java.Net.URL(url);
                
                // Cookies are cleared before the new token is written so only the current IDToken
                // cookie is sent.
                RemoveCookies(url2);
                InsertCookie("IDToken", newsViewModel.AccessToken, url2);

                var currentLocale = System.Globalization.CultureInfo.CurrentUICulture.Name;
                var headers = new System.Collections.Generic.Dictionary<string, string>
                    {
                        {"Accept-Language", currentLocale}
                    };

                Control.LoadUrl(url, headers);
            }
        }
        /// <summary>
        /// Splits the host's cookie string on ';' and then removes every cookie in the manager,
        /// including session cookies, not only those for this host.
        /// </summary>
        private void RemoveCookies(Java.Net.URL url)
        {
            var instance =  Android.Webkit.CookieManager.Instance;
            string cookies = instance.GetCookie(url.Host);
            if (cookies != null)
            {
                String[] arrCookies = cookies.Split(";");
                foreach (var cookie in arrCookies)
                {
                    if ( cookie.Contains("IDToken") || cookie.Contains("AccessToken"))
                    {
                        String[] arrCookie = cookie.Split("=");
                        string value = arrCookie[1];
                    }
                    
                }
            }

            instance.RemoveAllCookie();
            instance.RemoveSessionCookies(null);
        }

        /// <summary>
        /// Builds "name=value; domain=host; path=/", so the cookie covers every path on the news
        /// host.
        /// </summary>
        private void InsertCookie(String name, String value, Java.Net.URL url)
        {
            System.Text.StringBuilder cookieString = new StringBuilder(name);
            cookieString.Append("=").Append(value);
            cookieString.Append("; domain=").Append(url.Host);
            cookieString.Append("; path=").Append("/");

            Android.Webkit.CookieManager manager = Android.Webkit.CookieManager.Instance;
            // Cookies must be accepted for the token cookie to be stored and sent.
            manager.SetAcceptCookie(true);
            manager.SetCookie(url.ToString(), cookieString.ToString());
        }
    }
}
