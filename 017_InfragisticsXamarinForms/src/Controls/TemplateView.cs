/*
 * Content view, drawn by TemplateViewRenderer, that sizes itself to its content. Whenever a
 * child's measure is invalidated, it measures itself with unbounded width and height, then lays
 * itself out at its current position with the requested size.
 */
using Xamarin.Forms;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls
{
    [Xamarin.Forms.RenderWith(typeof(TemplateViewRenderer))]
    internal class TemplateView : ContentView
    {
        public DataTemplate CurrentTemplate { get; set; }

        public TemplateView()
        {
        }

        protected override void OnChildMeasureInvalidated()
        {
            base.OnChildMeasureInvalidated();
            var size = Measure(double.PositiveInfinity, double.PositiveInfinity);
            Layout(new Rectangle(Bounds.X, Bounds.Y, size.Request.Width, size.Request.Height));
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);
        }

    }
}
