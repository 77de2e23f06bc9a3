/*
 * Draws a chart pointer tooltip: a box rectangle, a pointer polygon and its outline polyline, all
 * painted onto a rendering container that sits inside a composite container next to the tooltip's
 * own content. Render creates the containers on first use, binds the model, trims the composite's
 * children so the current content appears once, positions everything, shows the containers the
 * first time the model is Visible, and invalidates the canvas. The Invalidated handler then
 * resizes or clears the canvas and paints the shapes. Both creation handler properties must be set
 * before the first Render or GetHoldingContainer call, because EnsureContainers invokes them.
 */
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Shapes;
using System.ComponentModel;

namespace Infragistics.Controls.Charts.Implementation
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class PointerTooltipView
    {
        /// <summary>
        /// True while the containers are shown, so EnsureShown and EnsureHidden are only called
        /// when the state changes.
        /// </summary>
        private bool _shown;
        /// <summary>
        /// Canvas size last passed to SetSize, which the paint handler compares against; Destroy
        /// resets it to 0 so the next paint resizes the canvas.
        /// </summary>
        private int _lastCanvasWidth, _lastCanvasHeight;
        private CompositeCustomContent _groupedContainer;
        /// <summary>
        /// Box rectangle from the latest paint, read by ExportVisualData; before the first paint it
        /// is a default Rectangle.
        /// </summary>
        private Rectangle _lastRectangle = new Rectangle();
        private int _lastRenderWidth = -1, _lastRenderHeight = -1;
        private double _currentWidth = -1, _currentHeight = -1;

        /// <summary>
        /// Puts fresh pointer shapes on the model for the paint handler to fill, stroke and render;
        /// a null Container makes the first EnsureContainers build everything.
        /// </summary>
        public PointerTooltipView(PointerTooltip model)
        {
            this.Model = model;
            this.Model.PointerShape = new Polygon();
            this.Model.PointerOutlineShape = new Polyline();
            this.Container = null;
        }

        private PointerTooltip Model { get; set; }

        /// <summary>
        /// The content's own desired size is returned and availableSize is not consulted; with no
        /// content the result is 0 by 0.
        /// </summary>
        public Size GetDesiredContentSize(Size availableSize)
        {
            // Content must be a BaseCustomContent or null; any other type makes this cast throw
            // InvalidCastException.
            BaseCustomContent content = (BaseCustomContent)this.Model.Content;
            Size desiredSize = new Size(0, 0);

            if (content == null)
                return desiredSize;

            desiredSize = content.GetDesiredSize();

            return desiredSize;
        }

        protected RenderingContext MainContext { get; set; }

        public CustomRenderingContainer Container { get; set; }

        public CompositeCustomContent GroupedContainer
        {
            get { return this._groupedContainer; }
            set
            {
                this._groupedContainer = value;
            }
        }

        /// <summary>
        /// Builds the containers if needed, so callers can reach the composite before any Render.
        /// </summary>
        public CompositeCustomContent GetHoldingContainer()
        {
            this.EnsureContainers();
            return this.GroupedContainer;
        }

        /// <summary>
        /// Runs its body only while Container is null, so once per lifetime or once after each
        /// Destroy. The composite is hidden before the rendering container is added as a child, so
        /// nothing appears until Render sees the model as Visible.
        /// </summary>
        private void EnsureContainers()
        {
            if (this.Container == null)
            {
                Container = CreateCustomRenderingContainer();
                this.MainContext = this.Container.GetRenderingContext();
                GroupedContainer = CreateRelativeToolTipContainer();
                this.MainContext.Container.Invalidated += new ContainerInvalidatedEventHandler(Container_Invalidated);

                this.GroupedContainer.EnsureHidden();

                this.GroupedContainer.AddChildContent(this.Container);
            }
        }

        /// <summary>
        /// x and y place the whole composite; the content is then offset inside it by the model's
        /// box top-left position.
        /// </summary>
        public void Render(double x, double y)
        {
            BaseCustomContent content = (BaseCustomContent)this.Model.Content;

            this.EnsureContainers();

            // Binding comes first because Visibility and the box positions are read from the model
            // afterwards.
            this.Model.Bind();

            // When Collapsed, the composite is hidden only if it was shown, and the method returns
            // before reconciling children or invalidating.
            if (this.Model.Visibility == Portable.Components.UI.Visibility.Collapsed)
            {
                if (this._shown)
                {
                    this.GroupedContainer.EnsureHidden();
                    this._shown = false;
                }
                return;
            }

            bool haveExistingContent = false;

            // Walks backward so removing a child does not shift indices not yet visited. Only
            // rendering containers and the current content are kept. For example, children
            // [canvas, oldContent] with new content X lose oldContent, and X is appended below.
            for (int i = this.GroupedContainer.GetChildContentCount() - 1; i >= 0; i--)
            {
                BaseCustomContent child = this.GroupedContainer.GetChildContentAtIndex(i);

                if (child == content)
                {
                    // Content flagged IsNewNativeContent is not counted as present, so it is
                    // removed here and added again below.
                    if (!(content is CustomContent) || !((CustomContent)content).IsNewNativeContent)
                    {
                        haveExistingContent = true;
                        continue;
                    }
                }

                if (!(child is CustomRenderingContainer))
                {
                    this.GroupedContainer.RemoveChildContentAtIndex(i);
                }
            }
            if (!haveExistingContent)
            {
                if (content != null)
                {
                    this.GroupedContainer.AddChildContent(content);
                }
            }

            if (content != null)
            {
                content.EnsureShown();
                double targetX = this.Model.ActualBoxTopLeftPosition.X;
                double targetY = this.Model.ActualBoxTopLeftPosition.Y;

                // The box top-left from the model is applied relative to the composite.
                content.UpdateRelativePosition(targetX, targetY);
            }

            this.GroupedContainer.UpdatePosition(x, y);

            // Shows only on the change to Visible; a visibility that is neither Visible nor
            // Collapsed leaves the shown state as it is.
            if (this.Model.Visibility == Portable.Components.UI.Visibility.Visible && !this._shown)
            {
                this.Container.EnsureShown();
                this.GroupedContainer.EnsureShown();
                this._shown = true;
            }

            // Invalidating raises the Invalidated event subscribed in EnsureContainers, which
            // repaints the box and pointer.
            this.MainContext.Container.Invalidate();
        }

        private void Container_Invalidated(IRenderer renderContext)
        {
            if (this.Container != null)
            {
                var containerPosition = this.Container.CurrentPosition;
                var containerPositionX = containerPosition.X;
                var containerPositionY = containerPosition.Y;

                PointerTooltipStyle style = Model.PointerTooltipStyle;

                // Issue where a 1px black line shows at the edge of tooltips seems to be related to the stroke thickness not fitting in to the picture.
                // sizes are scaled based on browser resolution so strokethickness > 1 has issues with non integral scales and needs allocated room in the canvas.
                double tooltipStrokeThickness = 1.0d;
                if (style != null)
                {
                    // A NaN style thickness falls back to one pixel converted by DeviceUtils for
                    // sizing the canvas.
                    tooltipStrokeThickness = !double.IsNaN(style.StrokeThickness) ? style.StrokeThickness : DeviceUtils.ToPixelUnits(1.0d);
                }
                // Canvas size is the full box plus one stroke width on each side, rounded up. For
                // example, a full width of 100.4 with thickness 1.5 gives 103.4, so the width is
                // 104.
                int newTooltipCanvasWidth = (int)System.Math.Ceiling(Model.ActualBoxFullWidth + tooltipStrokeThickness * 2.0d);
                int newTooltipCanvasHeight = (int)System.Math.Ceiling(Model.ActualBoxFullHeight + tooltipStrokeThickness * 2.0d);                

                // SetSize is called only when a dimension changes; at the same size the previous
                // drawing is wiped with ClearRectangle instead.
                if ((newTooltipCanvasWidth != _lastCanvasWidth) || (newTooltipCanvasHeight != _lastCanvasHeight))
                {
                    this.Container.SetSize(newTooltipCanvasWidth, newTooltipCanvasHeight);

                    this._lastCanvasWidth = newTooltipCanvasWidth;
                    this._lastCanvasHeight = newTooltipCanvasHeight;
                }
                else
                {
                    this._lastRenderWidth = this._lastCanvasWidth;
                    this._lastRenderHeight = this._lastCanvasHeight;

                    this.MainContext.ClearRectangle(0, 0, this._lastCanvasWidth, this._lastCanvasHeight);
                }

                // The rectangle uses the box width and height, while the canvas was sized from the
                // full box width and height.
                var rect = new Rectangle();
                rect.Width = this.Model.ActualBoxWidth;
                rect.Height = this.Model.ActualBoxHeight;
                rect.CanvasLeft = this.Model.ActualBoxTopLeftPosition.X;
                rect.CanvasTop = this.Model.ActualBoxTopLeftPosition.Y;

                if (style != null)
                {
                    // A null brush defaults to a white fill or a black stroke. A NaN thickness
                    // becomes 1.0 here, unlike the device-converted value used for canvas sizing.
                    // A NaN corner radius gives square corners.
                    rect.Fill = style.FillColor == null ? new Portable.Graphics.Media.Brush { Fill = "white" } : style.FillColor;
                    rect.Stroke = style.StrokeColor == null ? new Portable.Graphics.Media.Brush { Fill = "black" } : style.StrokeColor;
                    rect.StrokeThickness = !double.IsNaN(style.StrokeThickness) ? style.StrokeThickness : 1.0;
                    rect.RadiusX = !double.IsNaN(style.CornerRadius) ? style.CornerRadius : 0.0;
                    rect.RadiusY = !double.IsNaN(style.CornerRadius) ? style.CornerRadius : 0.0;
                }
                else
                {
                    // With no style the radii keep the Rectangle defaults.
                    rect.Fill = new Portable.Graphics.Media.Brush { Fill = "white" };
                    rect.Stroke = new Portable.Graphics.Media.Brush { Fill = "black" };
                    rect.StrokeThickness = 1.0;
                }

                var poly = Model.PointerShape;
                var polyline = Model.PointerOutlineShape;
                // The pointer takes the box fill and its outline takes the box stroke. The outline
                // is rendered last, so it is drawn over the polygon.
                poly.Fill = rect.Fill;
                polyline.Stroke = rect.Stroke;

                MainContext.RenderRectangle(rect);
                MainContext.RenderPolygon(poly);
                MainContext.RenderPolyline(polyline);

                this._lastRectangle = rect;
            }
        }

        /// <summary>
        /// Exports the pointer shapes, the last painted rectangle, and bounds of the full box
        /// placed at the origin.
        /// </summary>
        public object ExportVisualData()
        {
            return this.Model.SeriesVisualDataManager.ExportPointerTooltipData(this.Model.PointerShape, this.Model.PointerOutlineShape, this._lastRectangle,
                new Portable.Rect(0, 0, this.Model.ActualBoxFullWidth, this.Model.ActualBoxFullHeight));
        }

        /// <summary>
        /// Measures the content with unbounded size and returns true if either dimension differs
        /// from the stored width or height; this method does not update the stored values.
        /// </summary>
        public bool ContentSizeChanged(object Content)
        {
            var oldWidth = this._currentWidth;
            var oldHeight = this._currentHeight;

            var newSize = GetDesiredContentSize(new Size(double.PositiveInfinity, double.PositiveInfinity));

            return (newSize.Width != oldWidth || newSize.Height != oldHeight);
        }

        /// <summary>
        /// Destroys and nulls both containers, so a later Render or GetHoldingContainer rebuilds
        /// them through the handlers. The content is only hidden and stays on the model.
        /// </summary>
        public void Destroy()
        {
            if (this.Container != null)
            {
                this.Container.EnsureHidden();
                this.Container.Destroy();
                this.Container = null;
            }

            if (this.GroupedContainer != null)
            {
                this.GroupedContainer.EnsureHidden();
                this.GroupedContainer.Destroy();
                this.GroupedContainer = null;
            }

            this._shown = false;
            this._lastCanvasWidth = 0;
            this._lastCanvasHeight = 0;

            var customContent = (BaseCustomContent)Model.Content;
            if (customContent != null)
            {
                customContent.EnsureHidden();
            }
        }

        /// <summary>
        /// Hides the view completely.
        /// </summary>
        public void Hide()
        {
            // Unlike Destroy, the containers and the last canvas size are kept, so a repaint at
            // the same size clears the canvas rather than resizing it.
            if (this.Container != null)
            {
                this.Container.EnsureHidden();
            }

            if (this.GroupedContainer != null)
            {
                this.GroupedContainer.EnsureHidden();
            }

            this._shown = false;

            var customContent = (BaseCustomContent)Model.Content;
            if (customContent != null)
            {
                customContent.EnsureHidden();
            }
        }

        /// <summary>
        /// Factories invoked once per container build in EnsureContainers to create the canvas and
        /// the composite.
        /// </summary>
        public CreateCustomRenderingContainerHandler CreateCustomRenderingContainer { get; set; }
        public CreateCompositeContentHandler CreateRelativeToolTipContainer { get; set; }
    }

    /// <summary>
    /// Optional look for the tooltip box, where null brushes and NaN numbers mean the view supplies
    /// its defaults.
    /// </summary>
    internal class PointerTooltipStyle
    {
        public PointerTooltipStyle()
        {
            // NaN marks these as unset so the paint handler substitutes its defaults.
            StrokeThickness = double.NaN;
            CornerRadius = double.NaN;
        }

        public double StrokeThickness { get; set; }
        public double CornerRadius { get; set; }
        public Portable.Graphics.Media.Brush StrokeColor { get; set; }
        public Portable.Graphics.Media.Brush FillColor { get; set; }
    }
}
