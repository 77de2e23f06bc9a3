// Stand-in: what the Infragistics Android chart widgets (012) use of Mono.Android beyond the shared stand-in.
namespace Android.Views
{
    /// <summary>The window settings of a view added through the window manager (the charts' tooltip windows).</summary>
    public class WindowManagerLayoutParams : WindowManager.LayoutParams
    {
        public Android.Graphics.Format Format { get; set; }
        public string Title { get; set; }
        public int WindowAnimations { get; set; }
    }
}
