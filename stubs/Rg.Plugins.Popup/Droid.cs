// Stand-in for Rg.Plugins.Popup's Android side (Popup.Init of the 1.x Android assembly, the layer a popup is shown in).
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
    public static partial class Popup
    {
        /// <summary>The popups need nothing from the activity here: the host shows them over the app's pages.</summary>
        public static void Init(Context context, Bundle bundle)
        {
        }
    }

    /// <summary>A popup's layer over the window of the activity it opened on: while on top it takes the back key, which
    /// goes to the popup's OnBackButtonPressed and, unless that takes it, closes the popup.</summary>
    sealed class PopupLayer : View
    {
        readonly PopupPage page;

        PopupLayer(Activity activity, PopupPage page) : base(activity) { this.page = page; }

        internal static PopupLayer Show(PopupPage page)
        {
            var activity = ActivityThread.Current;
            if (activity == null) return null;
            var layer = new PopupLayer(activity, page);
            activity.Window.WindowManager.AddView(layer, new WindowManager.LayoutParams());
            return layer;
        }

        internal void Close() => ((Activity)Context).Window.WindowManager.RemoveView(this);

        public override bool DispatchKeyEvent(KeyEvent e)
        {
            if (e.KeyCode != Keycode.Back) return false;
            if (!page.SendBackButtonPressed() && PopupNavigation.Instance is PopupNavigationImpl popups) popups.Remove(page);
            return true;
        }
    }
}
