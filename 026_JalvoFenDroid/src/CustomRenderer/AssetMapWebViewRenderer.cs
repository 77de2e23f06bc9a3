/*
 * Shows a web-hosted map for the AssetCardMapWebView element inside a native Android WebView. The
 * constructor resolves services from the container, builds its own AssetCardMapViewModel,
 * refreshes its access token and subscribes to its property changes. OnElementChanged creates and
 * configures the WebView, exposes a bridge object to page scripts, passes the element's
 * AssetDetailsViewModel to the view model and loads the maps URL when a token is present. When the
 * page pulls map data through the bridge, mapLoaded is set, and later view-model changes then call
 * requestUpdate() in the page instead of loading the URL again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Net.Http;
using Android.OS;
using Android.Webkit;
using Autofac;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Droid.CustomRenderer;
using JalvoFen.Forms.CustomControls;
using JalvoFen.Interfaces;
using JalvoFen.Interfaces.TALDATRA;
using JalvoFen.IOC;
using JalvoFen.Resources;
using JalvoFen.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using String = System.String;
using WebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(AssetCardMapWebView), typeof(AssetMapWebViewRenderer))]

namespace JalvoFen.Droid.CustomRenderer
{
    /// <summary>
    /// Renders the map element; the view model and the mapLoaded flag live on the renderer, so they
    /// persist for as long as this renderer instance does.
    /// </summary>
    public class AssetMapWebViewRenderer : ViewRenderer<AssetCardMapWebView, WebView>
    {
        /// <summary>
        /// Holds the same instance passed to SetNativeControl; UpdateMap works through this field,
        /// which stays null until OnElementChanged creates the control.
        /// </summary>
        private WebView webView;
        private AssetCardMapViewModel assetCardMapViewModel;
        private ILocalizationService localizationService;

        /// <summary>
        /// Script text that defines invokeCSharpAction(data) and forwards it to
        /// jsBridge.invokeAction; it is handed to the web client with a "javascript: " prefix.
        /// </summary>
        private const string JavascriptFunction = "function invokeCSharpAction(data){jsBridge.invokeAction(data);}";
        Android.Content.Context _context;
        //Constructor must exist
        public AssetMapWebViewRenderer(Context context) : base(context)
        {
            
            // Kept so OnElementChanged can construct the WebView with the same context.
            _context = context;
            var jalvoFenService = IOCManager.Container.Resolve<IJalvoFenService>();
            var logonService = IOCManager.Container.Resolve<ILogOnService>();
            var internetConnectivityService = IOCManager.Container.Resolve<IInternetConnectivityService>();
            var contentService = IOCManager.Container.Resolve<IContentService>();
            localizationService = IOCManager.Container.Resolve<ILocalizationService>();
            var analytics = IOCManager.Container.Resolve<IAnalytics>();
            var dialogService = IOCManager.Container.Resolve<IDialogService>();   
            var currentlySelectedService = IOCManager.Container.Resolve<ICurrentlySelectedService>();
            var assetSelectionService = IOCManager.Container.Resolve<IAssetSelectionService>();
            

            // The `as` cast gives null when TALDATRADataService does not implement
            // IWWODataService, and that null reaches the view model constructor.
            assetCardMapViewModel = new AssetCardMapViewModel(contentService, jalvoFenService, localizationService, logonService, internetConnectivityService, analytics, dialogService, currentlySelectedService.TALDATRADataService as IWWODataService, currentlySelectedService, assetSelectionService);
            // LoadMaps only loads the page when AccessToken is non-empty, so the token is
            // requested as soon as the view model exists.
            assetCardMapViewModel.RefreshAccessToken();
            assetCardMapViewModel.PropertyChanged += AssetCardMapViewModel_PropertyChanged;
        }

        /// <summary>
        /// Each of the three watched properties leads to UpdateMap only while no refresh is
        /// running, and IsRefreshing turning false fires one update when a refresh ends.
        /// </summary>
        private void AssetCardMapViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AssetCardMapViewModel.IsRefreshing))
            {
                if (!assetCardMapViewModel.IsRefreshing)
                    UpdateMap();
            }
            else if (e.PropertyName == nameof(AssetCardMapViewModel.UserGeoPositionAvailable))
            {
                if (!assetCardMapViewModel.IsRefreshing)
                    UpdateMap();
            }
            else if (e.PropertyName == nameof(AssetCardMapViewModel.AssetDetailsViewModel))
            {
                if (!assetCardMapViewModel.IsRefreshing)
                    UpdateMap();
            }
        }

        /// <summary>
        /// Before the page has pulled data through the bridge, the URL is loaded (skipped for
        /// offline data); afterwards the page's own requestUpdate() runs so it fetches fresh data
        /// through GetMapDataFunc.
        /// </summary>
        private void UpdateMap()
        {
            if (!mapLoaded)
            {
                if (!assetCardMapViewModel.OfflineData)
                    webView.LoadUrl($"{CommonConfiguration.MapsWebsiteUrl}?platform=ANDROID");
            }
            else
            {
                // The script's result is handed to a callback whose action is empty.
                webView.EvaluateJavascript($"requestUpdate()", new EvaluateJavascriptCallback(() =>
                {
                }));
            }
        }

        /// <summary>
        /// Builds the native WebView only when no control exists yet; the zoom settings below are
        /// applied whenever a new element is attached.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<AssetCardMapWebView> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                // Detaches the named bridge from the control when the old element goes away.
                Control.RemoveJavascriptInterface("jsBridge");
            }

            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    webView = new WebView(_context);

                    // The client receives the loading-finished and link callbacks plus the
                    // prefixed bridge script.
                    var client = new AssetMapWebViewClient(OnWebViewLoadingFinished, OpenLink, $"javascript: {JavascriptFunction}");
                    webView.SetWebViewClient(client);
                    
                    webView.SetWebChromeClient(new WebChromeClient());
                    webView.Settings.JavaScriptEnabled = true;
                    webView.Settings.DomStorageEnabled = true;
                    // -1 is MATCH_PARENT, so the WebView fills its parent in both directions.
                    webView.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(-1, -1);
                    webView.Settings.LoadWithOverviewMode = true;
                    webView.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.Normal);
                    webView.Settings.UseWideViewPort = true;

                    // GetMapDataFunc sets mapLoaded before returning the JSON, so the first data
                    // request from the page moves UpdateMap from loading the URL to calling
                    // requestUpdate().
                    var javaScriptInterface = new AssetCardMapJSBridge(this)
                    {
                        GetMapDataFunc = () =>
                        {
                            mapLoaded = true;
                            return assetCardMapViewModel.GetMapDataJson();
                        },
                        GetModalTitleFunc = () => { return localizationService.Localize("MapNoTagsToDisplayTitle"); },
                        GetModalTextFunc = () => { return localizationService.Localize("MapNoTagsToDisplayText"); },
                        SelectAssetAction = assetCardMapViewModel.SelectAsset,
                        ToggleTagSelectionAction = assetCardMapViewModel.ToggleTagSelection,
                    };

                    // Page scripts reach the bridge as the global object SG.
                    webView.AddJavascriptInterface(javaScriptInterface, "SG");
                    
                    // Passes the Forms element's details view model to the renderer's own view
                    // model.
                    assetCardMapViewModel.AssetDetailsViewModel = Element.AssetDetailsViewModel;
                    SetNativeControl(webView);
                    // Runs after SetNativeControl because LoadMaps loads through Control.
                    LoadMaps();
                }
                if (Control != null)
                {
                    // Pinch zoom is enabled while the on-screen zoom buttons stay hidden.
                    Control.Settings.BuiltInZoomControls = true;
                    Control.Settings.DisplayZoomControls = false;
                    Control.Settings.LoadWithOverviewMode = true;
                    Control.Settings.UseWideViewPort = true;

                }
            }
        }
        
        private void OpenLink(string obj)
        {
            
        }

        private Task OnWebViewLoadingFinished()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// When AccessToken is empty nothing loads here; a later view-model change can still load
        /// the page through UpdateMap.
        /// </summary>
        private void LoadMaps()
        {
            if (!string.IsNullOrEmpty(assetCardMapViewModel.AccessToken))
            {
                var url = new Java.Net.URL($"{CommonConfiguration.MapsWebsiteUrl}?platform=ANDROID");

                // The system should be set to indicate the language of the user.  But, so that the UI 
                // language can be changed independently, we'll set it here.
                var currentLocale = System.Globalization.CultureInfo.CurrentUICulture.Name;

                var headers = new Dictionary<string, string>
                {
                    {"Accept-Language", currentLocale}
                };

                Control.LoadUrl(url.ToString(), headers);
            }
        }

        /// <summary>
        /// Set only by GetMapDataFunc and never cleared, so once the page has fetched data every
        /// later update goes through requestUpdate().
        /// </summary>
        Boolean mapLoaded;


        /// <summary>
        /// Adapts a .NET Action to Android's IValueCallback; deriving from Java.Lang.Object lets it
        /// implement a Java interface, and the value returned by the script is ignored.
        /// </summary>
        private class EvaluateJavascriptCallback : Java.Lang.Object, IValueCallback
        {
            private Action onExecutionFinished;

            public EvaluateJavascriptCallback(Action onExecutionFinished)
            {
                this.onExecutionFinished = onExecutionFinished;
            }

            public void OnReceiveValue(Java.Lang.Object value)
            {
                onExecutionFinished.Invoke();
            }
        }

        /// <summary>
        /// Web client that holds the callbacks given by the renderer.
        /// </summary>
        private class AssetMapWebViewClient : WebViewClient
        {

            private Func<Task> onLoadingFinished;
            private Action<string> openLink;
            private string javascript;
            public AssetMapWebViewClient(Func<Task> onLoadingFinished, Action<string> openLink, string javascript)
            {
                this.onLoadingFinished = onLoadingFinished;
                this.openLink = openLink;
                this.javascript = javascript;
            }

            public override void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
            {
                base.OnReceivedError(view, errorCode, description, failingUrl);
            }

            public override void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
            {
                base.OnReceivedHttpError(view, request, errorResponse);
            }

            public override void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
            {
                base.OnReceivedSslError(view, handler, error);
            }

            /// <summary>
            /// async void because the override must return void; the awaited task comes from
            /// OnWebViewLoadingFinished.
            /// </summary>
            public override async void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                await onLoadingFinished();
            }

            /// <summary>
            /// Returning false lets the WebView load every navigation itself.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                return false;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                return base.ShouldOverrideUrlLoading(view, url);
            }
        }
    }
}
