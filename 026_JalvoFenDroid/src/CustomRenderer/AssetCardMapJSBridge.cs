/*
 * Exposes methods to JavaScript in a WebView so page script can fetch map data and modal text,
 * report tag toggles, asset selections and chart requests, and send analytics events. Most calls
 * are forwarded to delegates assigned from outside, so each delegate property must be set before
 * the page calls the matching method. invokeAction goes to the renderer's element instead. The
 * renderer is held only weakly, so the bridge does not keep it alive.
 */
using System;
using Android.Webkit;
using Autofac;
using Java.Interop;
using Java.Lang;
using JalvoFen.Interfaces;
using JalvoFen.IOC;

namespace JalvoFen.Droid.CustomRenderer
{
    public class AssetCardMapJSBridge : Java.Lang.Object
    {
        private readonly WeakReference<AssetMapWebViewRenderer> assetMapWebRenderer;

        public AssetCardMapJSBridge(AssetMapWebViewRenderer assetMapRenderer)
        {
            assetMapWebRenderer = new WeakReference<AssetMapWebViewRenderer>(assetMapRenderer);
        }

        [JavascriptInterface]
        [Export("invokeAction")]
        public void InvokeAction(string data)
        {
            AssetMapWebViewRenderer assetMapRenderer;
             // If the renderer has already been collected, the call from the page is silently
             // dropped.
             if (assetMapWebRenderer != null && assetMapWebRenderer.TryGetTarget(out assetMapRenderer))
                {
                    assetMapRenderer.Element.InvokeAction(data);

                }

        }

        public Func<string> GetMapDataFunc
        {
            get;
            set;
        }

        public Action<string> ToggleTagSelectionAction
        {
            get;
            set;
        }

        public Action<string> SelectAssetAction
        {
            get;
            set;
        }

        public Action OpenChartAction
        {
            get;
            set;
        }

        public Func<string> GetModalTitleFunc
        {
            get;
            set;
        }

        public Func<string> GetModalTextFunc
        {
            get;
            set;
        }

        /// <summary>
        /// Export with no name exposes the method to Java under its own C# name, so the page calls
        /// it as GetMapData.
        /// </summary>
        [Export]
        [Android.Webkit.JavascriptInterface]
        public string GetMapData()
        {
            return GetMapDataFunc.Invoke();
        }

        [Export]
        [Android.Webkit.JavascriptInterface]
        public void ToggleTagSelection(string fqn)
        {
            ToggleTagSelectionAction.Invoke(fqn);
        }

        [Export]
        [Android.Webkit.JavascriptInterface]
        public void SelectAsset(string fqn)
        {
            SelectAssetAction.Invoke(fqn);
        }

        [Export]
        [Android.Webkit.JavascriptInterface]
        public void OpenChart()
        {
            OpenChartAction.Invoke();
        }

        [Export]
        [JavascriptInterface]
        public string GetModalTitle()
        {
            return GetModalTitleFunc.Invoke();
        }

        [Export]
        [JavascriptInterface]
        public string GetModalText()
        {
            return GetModalTextFunc.Invoke();
        }

        [Export]
        [JavascriptInterface]
        public void TrackAnalyticsEvent(string action)
        {
            // The analytics service is resolved from the container on every call rather than being
            // kept in a field.
            IOCManager.Container.Resolve<IAnalytics>().TrackEvent(action);
        }
    }
}
