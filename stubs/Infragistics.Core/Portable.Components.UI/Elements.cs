// Stand-in: the engine's element base classes and shape styles; elements only hold what the views set and the renderers read.
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Portable.Components.UI
{
    internal class UIElement : DependencyObject
    {
        public UIElement()
        {
            this.Opacity = 1.0;
            this.IsHitTestVisible = true;
        }

        public Visibility Visibility { get; set; }
        public double Opacity { get; set; }
        public Transform RenderTransform { get; set; }
        public bool IsHitTestVisible { get; set; }
        public double CanvasLeft { get; set; }
        public double CanvasTop { get; set; }
    }

    internal class FrameworkElement : UIElement
    {
        public string Name { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double ActualWidth { get; set; }
        public double ActualHeight { get; set; }
        public object DataContext { get; set; }
        public Style Style { get; set; }
    }

    internal class Control : FrameworkElement
    {
    }

    internal class ContentControl : Control
    {
        public object Content { get; set; }
        public Infragistics.Portable.Components.Data.DataTemplate ContentTemplate { get; set; }
    }

    /// <summary>The appearance of a shape, as set on the engine's styleable parts.</summary>
    internal class Style
    {
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
        public double Opacity { get; set; }
    }
}
