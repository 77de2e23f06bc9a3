// Stand-in: the Android renderer of XamSparkline, whose renderer assembly is not in the tree; it holds the
// element in a plain native view and draws nothing.
using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class XamSparklineRenderer : ViewRenderer<XamSparkline, Android.Views.View>, IControlRenderer
    {
        static XamSparklineRenderer()
        {
            SparklineXfRendererExternalObjectRegistration.Init();
        }

        public XamSparklineRenderer(Context context) : base(context)
        {
        }

        object IControlRenderer.Control { get { return this.Control; } }

        protected override void OnElementChanged(ElementChangedEventArgs<XamSparkline> e)
        {
            base.OnElementChanged(e);
            if (this.Control == null && e.NewElement != null)
            {
                this.SetNativeControl(new Android.Views.View(this.Context));
            }
        }
    }

    /// <summary>
    /// The renderer side's table of native wrappers for the sparkline's engine objects: the stand-in renderer makes none.
    /// </summary>
    internal static class SparklineXfRendererExternalObjectRegistration
    {
        internal static void Init()
        {
        }
    }
}
