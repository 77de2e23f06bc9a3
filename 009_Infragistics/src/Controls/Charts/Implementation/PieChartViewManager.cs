/*
 * Connects a pie chart view to its host component container and manages four rendering layers,
 * pointer input and a tooltip. Given a container, OnContainerProvided stores it, applies the
 * owner's pixel scaling, subscribes to invalidation and size events, takes four rendering contexts
 * and routes the event proxy's pointer callbacks to the owner. Given null, it releases those
 * contexts and handlers. Resizes pass through OnContainerResized, which records the size, updates
 * the event proxy's viewport and asks the owner to resize; Resize then turns the recorded size
 * into the viewport. The class also builds default styles and brush palettes and drives tooltip
 * content updates.
 */
using Infragistics.Collections;
using Infragistics.Portable;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using System;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class PieChartViewManager
    {
        protected Rect Viewport { get; set; }
        public RenderingContext BackgroundContext { get; set; }
        public RenderingContext MainContext { get; set; }
        public RenderingContext LabelContext { get; set; }
        public RenderingContext OverlayContext { get; set; }

        /// <summary>
        /// Last size passed to OnContainerResized. Resize and ExportViewData read it instead of
        /// querying the container.
        /// </summary>
        double _containerWidth;
        double _containerHeight;
        /// <summary>
        /// Set to true when width or height differs from the last recorded value.
        /// </summary>
        bool _sizeChanged;
        ComponentContainer _container;
        internal ComponentContainer Container
        {
            get { return _container; }
        }

        PieChartBaseView _owner;
        public PieChartViewManager(PieChartBaseView owner)
        {
            this._owner = owner;
        }

        /// <summary>
        /// Reads the size directly from the stored container, so it needs OnContainerProvided to
        /// have supplied one.
        /// </summary>
        internal void NotifyContainerResized()
        {
            OnContainerResized(_container.Width, _container.Height);
        }

        internal void OnContainerResized(double width, double height)
        {
            // The proxy's viewport always spans the full container from the origin. For example,
            // 400 by 300 gives a rectangle at 0,0 that is 400 by 300.
            this.EventProxy.Viewport = new Rect(0, 0, width, height);

            // Comparing before overwriting is what lets _sizeChanged detect a change. Equal values
            // leave the flag as it was.
            if (_containerWidth != width)
                _sizeChanged = true;
            _containerWidth = width;
            if (_containerHeight != height)
                _sizeChanged = true;
            _containerHeight = height;
            // The owner is notified only after both stored dimensions are current, so anything it
            // reads back through Resize already sees the new size.
            this._owner.Resize();
        }

        public void OnDetachedFromUI()
        {
        }

        public void OnAttachedToUI()
        {
        }

        /// <summary>
        /// Builds the viewport from the stored size, anchored at the origin. Before any resize this
        /// is a zero-size rectangle, because the fields start at zero.
        /// </summary>
        internal Rect Resize()
        {
            this.Viewport = new Rect(0, 0, this._containerWidth, this._containerHeight);
            return this.Viewport;
        }

        internal Portable.FontInfo GetOwnerFont()
        {
            return _owner.StyleInfo.Font;
        }

        internal Point GetContainerOffsets()
        {
            return this.Container.GetOffsets();
        }

        /// <summary>
        /// Work queued before a container is provided is dropped without running.
        /// </summary>
        public void QueueWork(Action work)
        {
            if (this._container != null)
            {
                this._container.MakePending(work);
            }
        }

        /// <summary>
        /// Starts from the non-doughnut palette with the model's font brush and the container's
        /// font. It then adds selection styling: a thickness of 6 converted to pixel units, a fixed
        /// outline brush and full opacity.
        /// </summary>
        internal PieChartStyleInfo GetDefaultStyle()
        {
            PieChartStyleInfo d = GetDefaultBrushes(this.Container, this._owner.Model.FontBrush);
            d.SelectedOutlineThickness = DeviceUtils.ToPixelUnits(6d);
            d.SelectedOutlineBrush = new Brush() { Fill = "#33000000" };
            d.SelectedOpacity = 1d;
            return d;
        }

        /// <summary>
        /// Both variants hold the same ten fill brushes in a fixed order. A doughnut gets one
        /// outline brush, while other charts get outlines that match each fill in order. Font
        /// brushes default to black. Each call builds new collections and brushes, so callers may
        /// modify the result.
        /// </summary>
        internal static PieChartStyleInfo GetDefaultBrushes(bool isDoughnutChart = false)
        {
            PieChartStyleInfo style = new PieChartStyleInfo();
            style.Brushes = new BrushCollection();
            style.Outlines = new BrushCollection();

            style.Brushes.Add(new Brush() { Fill = "#7446B9" });
            style.Brushes.Add(new Brush() { Fill = "#9FB328" });
            style.Brushes.Add(new Brush() { Fill = "#F96232" });
            style.Brushes.Add(new Brush() { Fill = "#2E9CA6" });
            style.Brushes.Add(new Brush() { Fill = "#DC3F76" });
            style.Brushes.Add(new Brush() { Fill = "#FF9800" });
            style.Brushes.Add(new Brush() { Fill = "#3F51B5" });
            style.Brushes.Add(new Brush() { Fill = "#439C47" });
            style.Brushes.Add(new Brush() { Fill = "#795548" });
            style.Brushes.Add(new Brush() { Fill = "#9A9A9A" });

            if (isDoughnutChart)
            {
                style.Outlines.Add(new Brush() { Fill = "#FFFFFF" });
            }
            else
            {
                style.Outlines.Add(new Brush() { Fill = "#7446B9" });
                style.Outlines.Add(new Brush() { Fill = "#9FB328" });
                style.Outlines.Add(new Brush() { Fill = "#F96232" });
                style.Outlines.Add(new Brush() { Fill = "#2E9CA6" });
                style.Outlines.Add(new Brush() { Fill = "#DC3F76" });
                style.Outlines.Add(new Brush() { Fill = "#FF9800" });
                style.Outlines.Add(new Brush() { Fill = "#3F51B5" });
                style.Outlines.Add(new Brush() { Fill = "#439C47" });
                style.Outlines.Add(new Brush() { Fill = "#795548" });
                style.Outlines.Add(new Brush() { Fill = "#9A9A9A" });
            }

            style.InnerFontBrush = new Brush() { Fill = "black" };
            style.OuterFontBrush = new Brush() { Fill = "black" };
            return style;
        }

        /// <summary>
        /// A non-null font brush replaces both default font brushes. Without a container, the
        /// default font is used instead of the container's font.
        /// </summary>
        internal static PieChartStyleInfo GetDefaultBrushes(ComponentContainer container, Infragistics.Portable.Graphics.Media.Brush fontBrush, bool isDoughnutChart = false)
        {
            PieChartStyleInfo style = GetDefaultBrushes(isDoughnutChart);
            if (fontBrush != null)
            {
                style.InnerFontBrush = fontBrush;
                style.OuterFontBrush = fontBrush;
            }
            style.Font = container != null ? Infragistics.Portable.FontUtil.GetFont(container) : Infragistics.Portable.FontUtil.GetDefaultFont();
            return style;
        }

        /// <summary>
        /// Gives a slice path fixed stroke and fill brushes, creating new brush instances on every
        /// call.
        /// </summary>
        internal void SetDefaultSliceBrushes(Infragistics.Portable.Graphics.Shapes.Path slicePath)
        {
            slicePath.Stroke = new Infragistics.Portable.Graphics.Media.Brush() { Fill = "#000000" };
            slicePath.Fill = new Infragistics.Portable.Graphics.Media.Brush() { Fill = "#222222" };
        }

        protected internal Portable.Controls.EventProxy EventProxy { get; set; }

        /// <summary>
        /// A null argument tears everything down. The contexts are released and the event handlers
        /// removed, the proxy is destroyed, and the contexts and proxy references are cleared. Any
        /// other argument sets up the container, contexts and input routing.
        /// </summary>
        internal void OnContainerProvided(object theContainer)
        {
            if (theContainer == null)
            {
                ComponentContainer componentContainer = null;
                // The argument is null in this branch, so the container is recovered from the
                // first context that has one. If no context has a container, release and
                // unsubscription are skipped.
                var contexts = new RenderingContext[]
                {
                    MainContext,
                    BackgroundContext,
                    LabelContext,
                    OverlayContext
                };
                foreach (var item in contexts)
                {
                    if (item != null && item.Container != null)
                    {
                        componentContainer = item.Container;
                        break;
                    }
                }
                if (componentContainer != null)
                {
                    componentContainer.ReleaseRenderingContext(BackgroundContext);
                    componentContainer.ReleaseRenderingContext(MainContext);
                    componentContainer.ReleaseRenderingContext(LabelContext);
                    componentContainer.ReleaseRenderingContext(OverlayContext);

                    // Removing through a new delegate works because delegates for the same method
                    // and target compare equal.
                    componentContainer.Invalidated -= new ContainerInvalidatedEventHandler(container_Invalidated);
                    componentContainer.SizeChanged -= new ContainerSizeChangedEventHandler(container_SizeChanged);
                }
                if (this.EventProxy != null)
                    this.EventProxy.Destroy();
                this.BackgroundContext = null;
                this.MainContext = null;
                this.LabelContext = null;
                this.OverlayContext = null;
                this.EventProxy = null;
                return;
            }

            // A non-null argument must be a ComponentContainer; any other type makes the cast
            // throw.
            var container = (ComponentContainer)theContainer;

            container.PixelScalingRatio = this._owner.Model.ActualPixelScalingRatio;

            // The container is stored before SetDefaultBrushes and the font height update run, so
            // owner code that reads Container during them sees the new container.
            _container = container;
            this._owner.SetDefaultBrushes();
            this._owner.UpdateCurrentFontHeight();

            this.EventProxy = container.GetEventProxy();
            container.Invalidated += new ContainerInvalidatedEventHandler(container_Invalidated);
            container.SizeChanged += new ContainerSizeChangedEventHandler(container_SizeChanged);
            this.BackgroundContext = container.GetRenderingContext(false);
            this.MainContext = container.GetRenderingContext(false);
            this.LabelContext = container.GetRenderingContext(false);
            // These are the same four contexts that the null-container branch releases.
            this.OverlayContext = container.GetRenderingContext(false);

            this.EventProxy.OnMouseOver += this._owner.CanvasMouseMove;
            this.EventProxy.OnMouseLeave += this._owner.CanvasMouseLeave;
            this.EventProxy.OnMouseDown += this._owner.CanvasMouseDown;
            this.EventProxy.OnMouseUp += this._owner.CanvasMouseUp;

            // Only points the owner reports as over a label or slice take part in interaction.
            // Directional interaction is always refused.
            this.EventProxy.ShouldInteract = (p) =>
            {
                return this._owner.IsOverLabelOrSlice(p);
            };
          this.EventProxy.ShouldInteractForDirection = (p) =>
          {
              return false;
          };
            this.EventProxy.IsInteractionDisabled = this._owner.Model.IsSurfaceInteractionDisabled;

            // Runs an initial resize from the container's current size, so the viewport is set
            // without waiting for a SizeChanged event.
            this.NotifyContainerResized();
        }

        internal void EnsureCorrectSize(double containerWidth, double containerHeight)
        {
        }

        private void container_SizeChanged(double width, double height)
        {
            this.NotifyContainerResized();
        }

        private void container_Invalidated(IRenderer renderContext)
        {
        }

        internal void OnIsSurfaceInteractionDisabledChanged(bool newValue)
        {
            // Changes made before a container exists are not applied here. OnContainerProvided
            // reads the model's flag when it runs.
            if (this.EventProxy == null)
                return;
            this.EventProxy.IsInteractionDisabled = newValue;
        }

        [Portable.Runtime.ClientName("fetchContainer")]
        internal object GetContainer()
        {
            return this.Container;
        }

        internal void ExportViewData(Portable.Charts.VisualData.PieChartVisualData visualData)
        {
            // Exports the last recorded container size, not a fresh reading from the container.
            visualData.Width = this._containerWidth;
            visualData.Height = this._containerHeight;
        }

        internal void HideTooltip(PieSliceDataContext context)
        {
            // Acts only when a tooltip container exists and is currently open.
            if (tooltipContainer != null && tooltipContainer.IsOpen)
            {
                this.tooltipContainer.EnsureHidden();
            }
        }

        /// <summary>
        /// Tooltip host set by UpdateTooltipValue. Its first child is kept in tooltipContent.
        /// </summary>
        CompositeCustomContent tooltipContainer;
        CustomContent tooltipContent;
        /// <summary>
        /// Created on the first tooltip update and reused for every later one.
        /// </summary>
        CustomContentUpdateInfo updateInfo;
        /// <summary>
        /// Expects a composite container whose first child is the tooltip content. Null clears both
        /// references, which makes UpdateTooltipPosition do nothing.
        /// </summary>
        internal void UpdateTooltipValue(object p)
        {
            this.tooltipContainer = (CompositeCustomContent)p;
            if (this.tooltipContainer != null)
            {
                this.tooltipContent = (CustomContent)this.tooltipContainer.GetChildContentAtIndex(0);
            }
            else
            {
                this.tooltipContent = null;
            }
        }

        /// <summary>
        /// Fills the slice context with the owner's resolved background, outline and others-slice
        /// flag. It then updates the content between the container's before and after hooks, shows
        /// the tooltip and moves it to pos_.
        /// </summary>
        internal void UpdateTooltipPosition(Point pos_, PieSliceDataContext context_)
        {
            if (this.tooltipContent != null && this.tooltipContainer != null)
            {
                if (this.updateInfo == null)
                {
                    this.updateInfo = new CustomContentUpdateInfo();
                }
                context_.ItemBrush = this._owner.GetActualBackground(context_.Slice);
                context_.Outline = this._owner.GetActualOutline(context_.Slice);
                context_.IsOthersSlice = context_.Slice.IsOthersSlice;
                this.tooltipContainer.OnBeforeUpdateChildContent(this.tooltipContent);
                this.tooltipContent.UpdateContent(context_, this.updateInfo);
                // When the update produces a new native element, it replaces the old child at
                // index 0 so the container displays it.
                if (this.tooltipContent.IsNewNativeContent)
                {
                    this.tooltipContainer.RemoveChildContentAtIndex(0);
                    this.tooltipContainer.AddChildContent(this.tooltipContent);
                }
                this.tooltipContainer.OnAfterUpdateChildContent(this.tooltipContent);
                this.tooltipContainer.EnsureShown();
                this.tooltipContainer.UpdatePosition(pos_.X, pos_.Y);
            }
        }

        /// <summary>
        /// A null style gives a null brush, so callers can tell that no fill was supplied.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush GetStyleBackground(Style style_)
        {
            if (style_ != null)
            {
                return style_.Fill;
            }
            return null;
        }

        public Brush GetStyleOutline(Style style_)
        {
            if (style_ != null)
            {
                return style_.Stroke;
            }
            return null;
        }

        /// <summary>
        /// A null style gives NaN instead of zero, so a missing thickness can be told apart from an
        /// explicit zero.
        /// </summary>
        public double GetStyleOutlineThickness(Style style_)
        {
            if (style_ != null)
            {
                return style_.StrokeThickness;
            }
            return double.NaN;
        }

        public Portable.CreateCustomRenderingContainerHandler CreateCustomRenderingContainer { get; set; }

        public Portable.CreateCustomRenderingContainerHandler CreateLegendBadgeContainer { get; set; }

        public void InitializeScalingRatio()
        {
        }

        internal void PixelScalingRatioChanged()
        {
            // Does nothing before a container exists; OnContainerProvided applies the ratio when
            // one arrives.
            if (this.Container != null)
            {
                this.Container.PixelScalingRatio = this._owner.Model.ActualPixelScalingRatio;
            }
        }
    }
}
