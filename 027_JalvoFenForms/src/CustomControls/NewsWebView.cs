using Xamarin.Forms;

namespace JalvoFen.Forms.CustomControls
{
    /// <summary>
    /// The news page of an asset; the renderer loads it for AssetID (the asset's location).
    /// </summary>
    public class NewsWebView : WebView
    {
        public static readonly BindableProperty AssetIDProperty =
            BindableProperty.Create(nameof(AssetID), typeof(string), typeof(NewsWebView), null);

        public string AssetID
        {
            get { return (string)GetValue(AssetIDProperty); }
            set { SetValue(AssetIDProperty, value); }
        }
    }
}
