// Stand-in for Rg.Plugins.Popup's Android start-up (Popup.Init of the 1.x Android assembly).
using Android.Content;
using Android.OS;

namespace Rg.Plugins.Popup
{
    public static partial class Popup
    {
        /// <summary>The popups need nothing from the activity here: the host shows them over the app's pages.</summary>
        public static void Init(Context context, Bundle bundle)
        {
        }
    }
}
