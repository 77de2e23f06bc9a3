// Stand-in: what the Infragistics chart renderers (019) use of a renderer beyond the base classes: its view as a view group.
namespace Xamarin.Forms.Platform.Android
{
    public partial interface IVisualElementRenderer
    {
        /// <summary>The renderer's native view as a view group (a renderer is one; null for a plain view).</summary>
        global::Android.Views.ViewGroup ViewGroup => this.View as global::Android.Views.ViewGroup;
    }
}
