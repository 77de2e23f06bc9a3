using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// The Android renderer of a <see cref="TemplateView"/>: a plain view group that holds the templated content.
    /// </summary>
    internal class TemplateViewRenderer : VisualElementRenderer<TemplateView>
    {
        public TemplateViewRenderer(Context context) : base(context)
        {
        }
    }
}
