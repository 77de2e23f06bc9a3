/*
 * Hosts a web map of TALDATRA tags in a WebView, with landscape buttons that hand off to the
 * report details activity. OnCreateView wires the buttons and builds the map view model from
 * container services. It also registers a JavaScript bridge named "SG", through which the page
 * pulls map JSON, toggles tag selection, opens the chart tab and reads localized dialog text. The
 * map URL is loaded by UpdateMap when a refresh ends or a geolocation change arrives. Once the
 * page has asked for data, later updates call requestUpdate() in the page instead of reloading.
 * OnDetach and OnDestroy clean up the model, and OnDestroy also releases the buttons.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using JalvoFen.Droid.Utilities;
using JalvoFen.IOC;
using JalvoFen.Resources;
using JalvoFen.ViewModel.TALDATRA;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Webkit;
using Autofac;
using JalvoFen.Interfaces;
using Android.Content.Res;

namespace JalvoFen.Droid.Activities.ReportDetails.TALDATRA
{
    public class TALDATRAReportDetailsMapFragment : BaseFragment
    {
        private TALDATRAMapViewModel mapViewModel;
        private WebView webView;

        private ImageButton refreshButton;
        private ImageButton timerangePickerButton;
        private ImageButton quickViewNavigationButton;
        private ImageButton chartNavigationButton;

        private ImageButton backNavigationButton;
        private LinearLayout backButtonLayout;

        private View navigationPane;

        /// <summary>
        /// Assigned in OnActivityCreated. The button handlers and the bridge's OpenChartAction call
        /// into it, so they rely on that having run.
        /// </summary>
        private TALDATRAReportDetailsActivity reportDetailsActivity;
        private UserControls.WaitingIndicator waitingIndicator;
        /// <summary>
        /// This flag becomes true when the page first calls GetMapData through the bridge, not when
        /// the URL is requested. It switches UpdateMap from loading the URL to running
        /// requestUpdate(), and it gates selection updates.
        /// </summary>
        private bool mapLoaded;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.TALDATRA_ReportDetails_Fragment_Map, null);

            refreshButton = view.FindViewById<ImageButton>(Resource.Id.Refresh);
            refreshButton.Click += RefreshButton_Click;

            timerangePickerButton = view.FindViewById<ImageButton>(Resource.Id.TimerangePicker);
            timerangePickerButton.Click += TimerangePickerButton_Click;

            chartNavigationButton = view.FindViewById<ImageButton>(Resource.Id.ChartSelectButton);
            chartNavigationButton.Click += ChartNavigationButton_Click;

            quickViewNavigationButton = view.FindViewById<ImageButton>(Resource.Id.QuickViewSelectButton);
            quickViewNavigationButton.Click += QuickViewNavigationButton_Click;

            waitingIndicator = view.FindViewById<UserControls.WaitingIndicator>(Resource.Id.WaitingIndicator);

            navigationPane = view.FindViewById(Resource.Id.NavigationPane);

            backNavigationButton = view.FindViewById<ImageButton>(Resource.Id.BackNavigationButton);
            backNavigationButton.BringToFront();
            backNavigationButton.Click += BackNavigationButton_Click;

            backButtonLayout = view.FindViewById<LinearLayout>(Resource.Id.BackButtonLayout);

            // A new model is built each time the view is created. Both events are subscribed
            // before Setup runs, so any change raised during Setup already reaches the handlers.
            mapViewModel = new TALDATRAMapViewModel(IOCManager.Container.Resolve<Interfaces.ILocalizationService>(), IOCManager.Container.Resolve<Interfaces.IAlertService>(), IOCManager.Container.Resolve<Interfaces.IAnalytics>(), IOCManager.Container.Resolve<Interfaces.ICurrentlySelectedService>().TALDATRASelectionService, IOCManager.Container.Resolve<Interfaces.ICurrentlySelectedService>().TALDATRADataService);
            mapViewModel.PropertyChanged += MapViewModel_PropertyChanged;
            mapViewModel.SelectionChanged += MapViewModel_SelectionChanged;
            ((SelectionDisplayViewModel)mapViewModel).Setup();


            webView = view.FindViewById<WebView>(Resource.Id.webview);
            // JavaScript must be on for the page to reach the bridge. Turning off the app cache
            // and calling ClearCache(true) make the page's files load fresh instead of from cache.
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.SetAppCacheEnabled(false);
            webView.ClearCache(true);
            webView.Settings.SetSupportZoom(true);
            // The bridge appears to the page as the global SG object. WebView calls its methods on
            // a background thread, which is why OpenChartAction hops to the UI thread before
            // switching tabs.
            webView.AddJavascriptInterface(new JSInterface
            {
                GetMapDataFunc = () =>
                {
                    // The first data request from the page marks it as running, so later refreshes
                    // and selection changes go through requestUpdate() rather than a reload.
                    mapLoaded = true;
                    return mapViewModel.GetMapDataJson();
                },
                ToggleTagSelectionAction = mapViewModel.ToggleTagSelection,
                OpenChartAction = () =>
                {
                    Activity.RunOnUiThread(reportDetailsActivity.SelectChartTabAction);
                },
                GetModalTitleFunc = () => LocalizationService.Localize("MapNoTagsToDisplayTitle"),
                GetModalTextFunc = () => LocalizationService.Localize("MapNoTagsToDisplayText")
            }, "SG");
            // The client hides the indicator whenever a page finishes loading.
            webView.SetWebViewClient(new MapWebViewClient(() =>
            {
                waitingIndicator.Hide();
            }));

            // The indicator stays up until the page finishes, a requestUpdate() call returns, or
            // offline data is reported.
            waitingIndicator.Show();

            return view;
        }

        /// <summary>
        /// The signature is async void, so everything before the await runs inside the lifecycle
        /// call. If the geolocation update leads the model to raise UserGeoPositionAvailable, the
        /// handler can trigger the first map load.
        /// </summary>
        public override async void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            reportDetailsActivity = (TALDATRAReportDetailsActivity)Activity;

            // The navigation pane and back button are only for landscape.
            // AdjustFragmentBaseOnOrientation applies the same rule after rotation.
            if (Activity.IsPortrait())
            {
                navigationPane.Visibility = ViewStates.Gone;
                backButtonLayout.Visibility = ViewStates.Gone;
            }

            await mapViewModel.UpdateUserGeoLocationAsync();
        }

        /// <summary>
        /// OnDestroy also calls Cleanup, so Cleanup has to tolerate being called more than once.
        /// </summary>
        public override void OnDetach()
        {
            base.OnDetach();
            mapViewModel.Cleanup();
        }

        /// <summary>
        /// Click handlers are unhooked and the Java peers of the buttons and pane are disposed. The
        /// fields are set to null so the null checks skip them on any later call.
        /// </summary>
        public override void OnDestroy()
        {
            if (mapViewModel != null)
            {
                mapViewModel.Cleanup();
                mapViewModel.PropertyChanged -= MapViewModel_PropertyChanged;
            }

            if (refreshButton != null)
            {
                refreshButton.Click -= RefreshButton_Click;
                refreshButton.Dispose();
                refreshButton = null;
            }

            if (timerangePickerButton != null)
            {
                timerangePickerButton.Click -= TimerangePickerButton_Click;
                timerangePickerButton.Dispose();
                timerangePickerButton = null;
            }

            if (chartNavigationButton != null)
            {
                chartNavigationButton.Click -= ChartNavigationButton_Click;
                chartNavigationButton.Dispose();
                chartNavigationButton = null;
            }

            if (quickViewNavigationButton != null)
            {
                quickViewNavigationButton.Click -= QuickViewNavigationButton_Click;
                quickViewNavigationButton.Dispose();
                quickViewNavigationButton = null;
            }

            if (backNavigationButton != null)
            {
                backNavigationButton.Click -= BackNavigationButton_Click;
                backNavigationButton.Dispose();
                backNavigationButton = null;
            }
            
            if(navigationPane != null)
            {
                navigationPane.Dispose();
                navigationPane = null;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// This keeps the navigation pane and back button visible only in landscape, the same rule
        /// OnActivityCreated applies on first display.
        /// </summary>
        protected override void AdjustFragmentBaseOnOrientation(Configuration newConfig)
        {
            if (Activity.IsPortrait())
            {
                navigationPane.Visibility = ViewStates.Gone;
                backButtonLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                navigationPane.Visibility = ViewStates.Visible;
                backButtonLayout.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Model events may come from any thread, so every branch runs on the UI thread. Refresh
        /// start shows the indicator and refresh end calls UpdateMap. Offline data only hides the
        /// indicator. A geolocation change calls UpdateMap only while no refresh is running, so a
        /// refresh in progress delays the map update until it ends.
        /// </summary>
        private void MapViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Activity.RunOnUiThread(() =>
            {
                if (e.PropertyName == "IsRefreshing")
                {
                    if (mapViewModel.IsRefreshing)
                    {
                        waitingIndicator.Show();
                    }
                    else
                    {
                        UpdateMap();
                    }
                }
                else if (e.PropertyName == "OfflineData" && mapViewModel.OfflineData)
                {
                    waitingIndicator.Hide();
                }
                else if (e.PropertyName == "UserGeoPositionAvailable" && !mapViewModel.IsRefreshing)
                {
                    UpdateMap();
                }
            });
        }

        /// <summary>
        /// Before the page has requested data, selection changes are ignored; the page reads the
        /// data itself when it first calls GetMapData.
        /// </summary>
        private void MapViewModel_SelectionChanged(object sender, EventArgs e)
        {
            if (mapLoaded)
            {
                UpdateMap();
            }
        }

        /// <summary>
        /// For example, when the first refresh ends online, mapLoaded is false, so the maps URL is
        /// loaded with the Android platform query. The page then calls GetMapData and sets
        /// mapLoaded. The next refresh end runs requestUpdate() and hides the indicator when the
        /// script returns. With offline data and no loaded page, nothing is loaded.
        /// </summary>
        private void UpdateMap()
        {
            Activity.RunOnUiThread(() =>
            {
                if(!mapLoaded)
                {
                    if(!mapViewModel.OfflineData)
                    {
                        if(webView != null)
                        {
                            webView.LoadUrl(CommonConfiguration.MapsWebsiteUrl + "?platform=ANDROID");
                        }
                    }
                }
                else
                {
                    // The callback ignores the script's return value and only uses its arrival to
                    // hide the indicator.
                    webView.EvaluateJavascript("requestUpdate()", new EvaluateJavascriptCallback(() =>
                    {
                        waitingIndicator.Hide();
                    }));
                }
            });
        }

        /// <summary>
        /// These landscape buttons record an analytics event (the time-range picker does not) and
        /// then delegate to the host activity.
        /// </summary>
        private void QuickViewNavigationButton_Click(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("MapShowQuickViewLandscape");
            reportDetailsActivity.SelectQuickViewTabAction();
        }

        private void ChartNavigationButton_Click(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("MapShowChartLandscape");
            reportDetailsActivity.SelectChartTabAction();
        }

        private void TimerangePickerButton_Click(object sender, EventArgs e)
        {
            reportDetailsActivity.HandleTimeFilterTap();
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            AnalyticsService.TrackEvent("MapRefreshLandscape");
            reportDetailsActivity.RefreshData();
        }

        private void BackNavigationButton_Click(object sender, EventArgs e)
        {
            reportDetailsActivity.GoBackAction();
        }

        /// <summary>
        /// The client reports page completion to the fragment through the callback given to its
        /// constructor, and it logs load errors.
        /// </summary>
        private class MapWebViewClient : WebViewClient
        {
            private Action onLoadingFinished;

            public MapWebViewClient(Action onLoadingFinished)
            {
                this.onLoadingFinished = onLoadingFinished;
            }

            /// <summary>
            /// After every finished page, a javascript: URL rewrites the first viewport meta tag to
            /// allow pinch zoom up to 5x. The callback then hides the indicator.
            /// </summary>
            public override async void OnPageFinished(WebView view, string url)
            {
                view.LoadUrl("javascript:document.getElementsByName(\"viewport\")[0].setAttribute(\"content\", \"width=device-width, initial-scale=1.0, maximum-scale=5.0, user-scalable=yes\");");
                base.OnPageFinished(view, url);
                onLoadingFinished();
            }

            /// <summary>
            /// Both OnReceivedError overloads send the error code and description to analytics and
            /// the console. Neither one touches the waiting indicator.
            /// </summary>
            public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
            {
                IOCManager.Container.Resolve<Interfaces.IAnalytics>().TrackException($"MapWebViewClient.OnReceivedError. {errorCode}: {description}");
                System.Console.WriteLine(description);
            }

            public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
            {
                IOCManager.Container.Resolve<Interfaces.IAnalytics>().TrackException($"MapWebViewClient.OnReceivedError. {error.ErrorCode}: {error.Description}");
                System.Console.WriteLine(error.Description);
            }
        }

        /// <summary>
        /// Each bridge method forwards to a delegate set when the object is built, so all of them
        /// must be assigned before the page calls them. JavascriptInterface makes a method visible
        /// to page scripts, and Export registers it with the Java peer.
        /// </summary>
        private class JSInterface : Java.Lang.Object
        {
            public Func<string> GetMapDataFunc { get; set; }
            public Action<string> ToggleTagSelectionAction { get; set; }
            public Action OpenChartAction { get; set; }
            public Func<string> GetModalTitleFunc { get; set; }
            public Func<string> GetModalTextFunc { get; set; }

            [JavascriptInterface, Export]
            public string GetMapData() { return GetMapDataFunc(); }

            [JavascriptInterface, Export]
            public void ToggleTagSelection(string fqn) { ToggleTagSelectionAction(fqn); }

            [JavascriptInterface, Export]
            public void OpenChart() { OpenChartAction(); }

            [JavascriptInterface, Export]
            public string GetModalTitle() { return GetModalTitleFunc(); }

            [JavascriptInterface, Export]
            public string GetModalText() { return GetModalTextFunc(); }

            /// <summary>
            /// Unlike the other methods, this one resolves the analytics service directly rather
            /// than going through a delegate.
            /// </summary>
            [JavascriptInterface, Export]
            public void TrackAnalyticsEvent(string action)
            {
                IOCManager.Container.Resolve<Interfaces.IAnalytics>().TrackEvent(action);
            }
        }

        /// <summary>
        /// Adapts the WebView's IValueCallback to a plain Action; the value received is ignored.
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
                onExecutionFinished();
            }
        }
    }
}
