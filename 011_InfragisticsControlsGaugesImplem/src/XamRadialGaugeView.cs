/*
 * Renders a radial gauge onto a platform container and keeps its default brushes apart from the
 * ones the user sets. OnContainerProvided wires up the container's size, invalidation and pointer
 * events. Gauge changes call ScheduleArrange, which asks the container for one deferred Arrange,
 * and the container's Invalidated event then arranges if needed and calls Render. Brush handling
 * is driven by the gauge's change callbacks, and a shared ignore flag keeps defaults written by
 * this class from being recorded as user choices. Pools of labels, tick paths and range paths,
 * plus the fixed needle, scale, backing, overlay and underlay paths, feed both Render and
 * ExportViewShapes.
 */
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using System.Collections.Generic;

namespace Infragistics.Controls.Gauges.Implementation
{
    /// <summary>
    /// View half of the radial gauge. It owns the drawable paths and label pools, and it decides
    /// which brush values reach the gauge: the user's value when one was set, otherwise a default.
    /// </summary>
    internal class XamRadialGaugeView
    {
        // These are the "modeled" values. They represent the defaults in the house style.
        private const string
            FILL_COLOR_NAME = "background-color",
            OUTLINE_COLOR_NAME = "border-color";

        // We want to avoid alot of string creation because the defaults are probably not going to be used very often
        // So we store the brush colors as constant strings here and create the brush object later as needed.
        private const string
            NEEDLE_FILL_COLOR_STRING = "#999999",
            NEEDLE_OUTLINE_COLOR_STRING = "#FFFFFF",
            TICK_FILL_COLOR_STRING = "#59000000",
            MINORTICK_FILL_COLOR_STRING = "#33000000",
            SCALE_FILL_COLOR_STRING = "Transparent",
            BACKING_FILL_COLOR_STRING = "#FFFFFF",
            BACKING_OUTLINE_COLOR_STRING = "#CCCCCC",
            NEEDLEPIVOT_FILL_COLOR_STRING = "#999999",
            NEEDLEPIVOT_OUTLINE_COLOR_STRING = "#FFFFFF";

        /// <summary>
        /// Pointer-event source taken from the current container; OnContainerProvided detaches and
        /// destroys it before taking a new one, so handlers are not attached twice.
        /// </summary>
        EventProxy EventProxy;

        // Fonts
        FontInfo _font;

        // Other user-settable items
        ComponentContainer _container;
        /// <summary>
        /// Rendering context of the current container; it stays null until OnContainerProvided
        /// runs, and GetDesiredWidth returns 0 while it is null.
        /// </summary>
        RenderingContext _context;
        /// <summary>
        /// Range paths in the order SetRangeRenderOrder supplied; Render draws them in this order,
        /// after the scale and before the labels.
        /// </summary>
        List<Path> _rangesInOrder;

        /// <summary>
        /// Cached label height; NaN means not yet measured, and GetLabelSize fills it on first use.
        /// </summary>
        double
            _currentFontHeight = double.NaN;

        int
            _canvasWidth = -1,
            _canvasHeight = -1;

        // this dictionary holds the actual brush values (or modeled value if no user value is provided for the given
        // brush) at the time of styling.
        Dictionary<string, Dictionary<string, string>> _actualBrushes;

        // User-set brush properties
        Brush _userNeedleBrush,
            _userNeedleOutline,
            _userNeedlePivotBrush,
            _userNeedlePivotOutline,
            _userBackingBrush,
            _userBackingOutline,
            _userScaleBrush,
            _userTickBrush,
            _userMinorTickBrush;

        /// <summary>
        /// Set while this class writes brushes to the gauge itself, so OnBrushChanged and the range
        /// handlers skip recording those writes as user values.
        /// </summary>
        bool _ignoreBrushChanged;

        /// <summary>
        /// Default range brushes and outlines, rebuilt by GetDefaultColors on each style update and
        /// restored when the user clears a range collection.
        /// </summary>
        BrushCollection
            _rangeBrushes,
            _rangeOutlines;

        /// <summary>
        /// Range collections the user set; null means none was set and the defaults apply.
        /// </summary>
        BrushCollection
            _userRangeBrushes,
            _userRangeOutlines;

        public void OnAttachedToUI()
        {
        }

        public void OnDetachedFromUI()
        {
        }

        // The Path data of the needle, backing, and scale. This is where the actual render path will live.
        Path _needlePath = new Path(),
            _scalePath = new Path(),
            _backingPath = new Path(),
            _overlayPath = new Path(),
            _underlayPath = new Path();

        /// <summary>
        /// Brush groups that UpdateBrushes visits, in this order; an entry in _actualBrushes under
        /// any other key is not applied.
        /// </summary>
        string[] _brushNames = new string[] { "needle",
            "needlePivot",
            "backing",
            "scale",
            "tick",
            "minorTick",
            "label" };

        Brush _fontBrush = new Brush();
        Brush _labelBrush = new Brush { Fill = "#666666" };
        private const double TEXT_MARGIN = 0d;
        /// <summary>
        /// Sets up empty brush state and empty shape pools; no container is attached yet, so
        /// rendering cannot start until OnContainerProvided is called.
        /// </summary>
        public XamRadialGaugeView(XamRadialGauge gauge)
        {
            Gauge = gauge;
            _actualBrushes = new Dictionary<string, Dictionary<string, string>>();

            ActiveLabels = new List<TextBlock>();
            ActivePaths = new List<Path>();
            ActiveRangePaths = new List<Path>();
        }

        protected XamRadialGauge Gauge { get; set; }

        #region View rendering services

        /// <summary>
        /// Pool services: Create makes a shape and adds it to its active list, Activate and
        /// Deactivate only toggle visibility and keep it listed, and Destroy removes it from the
        /// list so it is no longer drawn or exported.
        /// </summary>
        public void LabelActivate(TextBlock tb)
        {
            tb.Visibility = Visibility.Visible;
        }

        public void LabelDeactivate(TextBlock tb)
        {
            tb.Visibility = Visibility.Collapsed;
        }

        public void LabelDestroy(TextBlock tb)
        {
            // After removal the label is no longer rendered by Render or exported by
            // ExportViewShapes.
            ActiveLabels.Remove(tb);
        }

        public TextBlock LabelCreate()
        {
            TextBlock tb = new TextBlock();
            this.ActiveLabels.Add(tb);
            return tb;
        }

        public void PathActivate(Path p)
        {
            p.Visibility = Visibility.Visible;
        }

        public void PathDeactivate(Path p)
        {
            p.Visibility = Visibility.Collapsed;
        }

        public void PathDestroy(Path p)
        {
            ActivePaths.Remove(p);
        }

        public Path PathCreate()
        {
            Path p = new Path();
            ActivePaths.Add(p);
            return p;
        }

        /// <summary>
        /// Range paths are pooled in ActiveRangePaths, which feeds ExportViewShapes; Render draws
        /// ranges from _rangesInOrder instead.
        /// </summary>
        public void RangePathActivate(Path p)
        {
            p.Visibility = Visibility.Visible;
        }

        public void RangePathDeactivate(Path p)
        {
            p.Visibility = Visibility.Collapsed;
        }

        public void RangePathDestroy(Path p)
        {
            ActiveRangePaths.Remove(p);
        }

        public Path RangePathCreate()
        {
            Path p = new Path();
            ActiveRangePaths.Add(p);
            return p;
        }
        #endregion

        #region Variables for all activate/deactivate rendering tasks, as well as the renewable pool of shapes and labels
        List<Path> ActiveRangePaths { get; set; }
        List<Path> ActivePaths { get; set; }
        List<TextBlock> ActiveLabels { get; set; }
        #endregion

        public bool Ready()
        {
            return true;
        }

        public Path GetNeedlePath()
        {
            return _needlePath;
        }

        public Path GetScalePath()
        {
            return _scalePath;
        }

        /// <summary>
        /// Measures a label's width with the current font; it returns 0 for anything that is not a
        /// TextBlock, for a label with null text, or before a container has supplied a context.
        /// </summary>
        internal double GetDesiredWidth(object element)
        {
            TextBlock tb = element as TextBlock;
            if (tb != null && tb.Text != null && _context != null)
            {
                // The font is set first so the measurement uses the gauge's current font rather
                // than whatever the context last held.
                _context.SetFontInfo(_font);
                return _context.MeasureTextBlockWidth(tb);
            }
            return 0d;
        }

        /// <summary>
        /// Width is measured for each label, while height is one font height shared by all labels.
        /// </summary>
        public Size GetLabelSize(TextBlock tb)
        {
            double
                width = GetDesiredWidth(tb),
                height;

            // The first call measures the gauge font's height and caches it; later calls reuse the
            // cached value without measuring again.
            if (double.IsNaN(_currentFontHeight))
            {
                _currentFontHeight = GetCurrentFontHeight(Gauge.GetFontInfo());
            }
            height = _currentFontHeight;

            return new Size(width, height);
        }

        #region Definition and Application of default brush colors

        /// <summary>
        /// The gauge's range brush collections are replaced with fresh default collections inside
        /// the ignore flag, so the change handlers do not record them as user values. This runs on
        /// every style update, so defaults replace any collection the user has not set each time.
        /// </summary>
        void GetDefaultColors()
        {
            _ignoreBrushChanged = true;
            _rangeBrushes = GetDefaultRangeBrushes();
            _rangeOutlines = GetDefaultRangeOutlines();
            if (_userRangeBrushes == null)
                Gauge.RangeBrushes = _rangeBrushes;
            if (_userRangeOutlines == null)
                Gauge.RangeOutlines = _rangeOutlines;
            _ignoreBrushChanged = false;
        }

        /// <summary>
        /// Returns the default range brushes.
        /// </summary>
        /// <returns></returns>
        public static BrushCollection GetDefaultRangeBrushes()
        {
            BrushCollection bc = new BrushCollection();
            bc.Add(new Brush { Fill = "#005E9C" });
            bc.Add(new Brush { Fill = "#0078C8" });
            bc.Add(new Brush { Fill = "#0092F4" });
            bc.Add(new Brush { Fill = "#21A7FF" });
            bc.Add(new Brush { Fill = "#4FB9FF" });

            return bc;
        }

        /// <summary>
        /// Returns the default range outlines.
        /// </summary>
        /// <returns></returns>
        public static BrushCollection GetDefaultRangeOutlines()
        {
            BrushCollection bc = new BrushCollection();
            bc.Add(new Brush { Fill = "transparent" });

            return bc;
        }

        /// <summary>
        /// Applies the defaults queued in _actualBrushes by OnBrushChanged. The flag stays set for
        /// the whole loop so any change notices raised by these assignments are not taken as user
        /// settings.
        /// </summary>
        void UpdateBrushes()
        {
            _ignoreBrushChanged = true;
            for (int i = 0, len = _brushNames.Length; i < len; i++)
            {
                string name = _brushNames[i];
                if (_actualBrushes.ContainsKey(name))
                {
                    UpdateBrush(name, _actualBrushes[name]);
                }
            }
            _ignoreBrushChanged = false;
        }

        /// <summary>
        /// Builds a fill and an outline brush from the "background-color" and "border-color"
        /// entries, then assigns each one only where the user has no brush of their own. A key that
        /// is missing from the entries leaves its brush null.
        /// </summary>
        void UpdateBrush(string name, Dictionary<string, string> actualValues)
        {
            Brush fill = null, outline = null;

            foreach (string key in actualValues.Keys)
            {
                switch (key)
                {
                    case FILL_COLOR_NAME:
                        // A null entry still yields a Brush object, just without a Fill value.
                        fill = new Brush();
                        if (actualValues[key] != null)
                            fill.Fill = actualValues[key];
                        break;

                    case OUTLINE_COLOR_NAME:
                        outline = new Brush();
                        if (actualValues[key] != null)
                            outline.Fill = actualValues[key];
                        break;
                }
            }

            // Worked case: after the user clears NeedleBrush, the entries for "needle" are #999999
            // and #FFFFFF, so NeedleBrush gets a #999999 fill. NeedleOutline is replaced only if
            // _userNeedleOutline is also null.
            switch (name)
            {
                case "needle":
                    if (_userNeedleBrush == null)
                        Gauge.NeedleBrush = fill;
                    if (_userNeedleOutline == null)
                        Gauge.NeedleOutline = outline;
                    break;

                case "needlePivot":
                    if (_userNeedlePivotBrush == null)
                        Gauge.NeedlePivotBrush = fill;
                    if (_userNeedlePivotOutline == null)
                        Gauge.NeedlePivotOutline = outline;
                    break;

                case "backing":
                    if (_userBackingBrush == null)
                        Gauge.BackingBrush = fill;
                    if (_userBackingOutline == null)
                        Gauge.BackingOutline = outline;
                    break;

                case "scale":
                    if (_userScaleBrush == null)
                        Gauge.ScaleBrush = fill;
                    break;

                case "tick":
                    if (_userTickBrush == null)
                        Gauge.TickBrush = fill;
                    break;

                case "minorTick":
                    if (_userMinorTickBrush == null)
                        Gauge.MinorTickBrush = fill;
                    break;

                // The label brush is kept here, not on the gauge; SetTextBrush uses it for labels
                // that have no brush of their own.
                case "label":
                    _labelBrush = fill;
                    break;
            }
        }

        /// <summary>
        /// Writes the house-style defaults straight onto the gauge under the ignore flag, so none
        /// of them counts as a user value; the backing thickness and font size go through the
        /// device conversion helpers first.
        /// </summary>
        public void OnInit()
        {
            _ignoreBrushChanged = true;
            Gauge.NeedleBrush = new Brush { Fill = NEEDLE_FILL_COLOR_STRING };
            Gauge.NeedleOutline = new Brush { Fill = NEEDLE_OUTLINE_COLOR_STRING };
            Gauge.TickBrush = new Brush { Fill = TICK_FILL_COLOR_STRING };
            Gauge.ScaleBrush = new Brush { Fill = SCALE_FILL_COLOR_STRING };
            Gauge.BackingBrush = new Brush { Fill = BACKING_FILL_COLOR_STRING };
            Gauge.BackingOutline = new Brush { Fill = BACKING_OUTLINE_COLOR_STRING };
            Gauge.NeedlePivotBrush = new Brush { Fill = NEEDLEPIVOT_FILL_COLOR_STRING };
            Gauge.NeedlePivotOutline = new Brush { Fill = NEEDLEPIVOT_OUTLINE_COLOR_STRING };
            Gauge.MinorTickBrush = new Brush { Fill = MINORTICK_FILL_COLOR_STRING };
            Gauge.BackingStrokeThickness = DeviceUtils.ToPixelUnits(12d);
            Gauge.Font = FontUtil.ToFontInfo("Verdana;" + DeviceUtils.ToFontPixelUnits(11d));
            Gauge.FontBrush = new Brush { Fill = "#666666" };
            _ignoreBrushChanged = false;
        }
        #endregion

        bool _scheduled;

        /// <summary>
        /// Coalesces arrange requests: only the first call while one is pending asks the container
        /// for a deferred Arrange. If no container exists yet, the flag still stays set and later
        /// calls do nothing until Arrange or HandleInvalidated clears it.
        /// </summary>
        public void ScheduleArrange()
        {
            if (!_scheduled)
            {
                _scheduled = true;
                if (_container != null)
                {
                    _container.MakePending(Arrange);
                }
            }
        }
        /// <summary>
        /// Runs the gauge layout only when a request is pending and clears the flag first, so a
        /// deferred call and an invalidation-driven call never arrange twice for the same request.
        /// </summary>
        public void Arrange()
        {
            if (_scheduled)
            {
                _scheduled = false;
                Gauge.ArrangeGauge();
            }
        }

        /// <summary>
        /// Forces an immediate invalidation, which reaches Render through HandleInvalidated; it
        /// requires a container to have been provided.
        /// </summary>
        public void Flush()
        {
            _container.ForceInvalidate();
        }

        internal void PositionLabel(TextBlock tb, double x, double y)
        {
            tb.CanvasLeft = x;
            tb.CanvasTop = y;
        }
        /// <summary>
        /// Attaches the view to a new container: it copies the pixel ratio, takes the rendering
        /// context, hooks size and invalidation events, and swaps in a fresh event proxy. It then
        /// sizes the viewport and applies style, which schedules the first arrange.
        /// </summary>
        internal void OnContainerProvided(object container)
        {
            ComponentContainer ct = (ComponentContainer)container;
            ct.PixelScalingRatio = Gauge.ActualPixelScalingRatio;
            this._container = ct;
            _context = _container.GetRenderingContext(false);

            ct.SizeChanged += HandleSizeChanged;
            ct.Invalidated += HandleInvalidated;

            // The old proxy is unhooked and destroyed before the new one is taken, so a second
            // container does not leave stale handlers calling into the gauge.
            if (this.EventProxy != null)
            {
                this.EventProxy.OnContactStarted -= EventProxy_OnContactStarted;
                this.EventProxy.OnContactMoved -= EventProxy_OnContactMoved;
                this.EventProxy.OnContactCompleted -= EventProxy_OnContactCompleted;
                this.EventProxy.ShouldInteract = null;
                this.EventProxy.Destroy();
            }
            this.EventProxy = this._container.GetEventProxy();

            this.EventProxy.OnContactStarted += EventProxy_OnContactStarted;
            this.EventProxy.OnContactMoved += EventProxy_OnContactMoved;
            this.EventProxy.OnContactCompleted += EventProxy_OnContactCompleted;

            // Pointer input is taken only when needle dragging is on, and then either while a drag
            // is underway or when the point hits the needle. A drag that slides off the needle
            // therefore keeps receiving moves.
            this.EventProxy.ShouldInteract = (Point p) =>
                {
                    return Gauge.IsNeedleDraggingEnabled &&
                        (Gauge.IsDragging || Gauge.NeedleContainsPoint(p));
                };

            // The viewport has to exist before StyleUpdated schedules an arrange, because the
            // arrange and Render both read Gauge.Viewport.
            OnContainerResized();
            StyleUpdated();
        }

        /// <summary>
        /// The three contact handlers forward pointer events to the gauge as mouse up, move and
        /// down, passing the finger flag on to move and down only.
        /// </summary>
        private void EventProxy_OnContactCompleted(Point point, bool isFinger)
        {
            if (this.Gauge != null)
            {
                Gauge.OnMouseUp(point);
            }
        }

        private void EventProxy_OnContactMoved(Point point, bool isFinger)
        {
            if (this.Gauge != null)
            {
                Gauge.OnMouseMove(point, isFinger);
            }
        }

        private void EventProxy_OnContactStarted(Point point, bool isFinger)
        {
            if (this.Gauge != null)
            {
                Gauge.OnMouseDown(point, isFinger);
            }
        }

        void HandleSizeChanged(double width, double height)
        {
            OnContainerResized();
        }

        /// <summary>
        /// A pending arrange is run before drawing so the paths reflect the latest layout when a
        /// paint arrives before the deferred Arrange.
        /// </summary>
        void HandleInvalidated(IRenderer renderContext)
        {
            if (_scheduled)
            {
                Arrange();
            }
            Render();
        }

        /// <summary>
        /// A null brush falls back to the label brush, which defaults to #666666 and can be
        /// replaced by the "label" entry in UpdateBrush.
        /// </summary>
        internal void SetTextBrush(TextBlock tb, Brush b)
        {
            if (b != null)
            {
                tb.Fill = b;
            }
            else
            {
                tb.Fill = this._labelBrush;
            }
        }

        /// <summary>
        /// Order matters here: the range defaults are refreshed, then the font is resolved, then an
        /// arrange is scheduled so layout uses the new values.
        /// </summary>
        internal void StyleUpdated()
        {
            GetDefaultColors();

            UpdateStyle();
            ScheduleArrange();
        }

        /// <summary>
        /// The gauge font wins when one is set; otherwise the container's font is used, and the
        /// context is updated only when both the context and a font exist.
        /// </summary>
        internal void UpdateStyle()
        {
            // Update renderable BG/Foreground colors.
            if (Gauge.Font != null)
            {
                _font = Gauge.GetFontInfo();
            }
            else
            {
                _font = FontUtil.GetFont(_container);
            }

            if ((_context != null) && (_font != null))
            {
                _context.SetFontInfo(_font);
            }
        }

        /// <summary>
        /// Called once layout is done, it invalidates the container, which leads to
        /// HandleInvalidated and Render.
        /// </summary>
        public void ArrangeComplete()
        {
            if (_container != null)
            {
                _container.Invalidate();
            }
        }

        /// <summary>
        /// Draws in a fixed back-to-front order: backing, scale, ranges, labels, tick paths, and
        /// finally underlay, needle and overlay under the needle transform. It expects a rendering
        /// context from OnContainerProvided.
        /// </summary>
        private void Render()
        {
            if (!_context.ShouldRender)
            {
                return;
            }

            // When the ratio is not 1, everything is drawn in scaled coordinates; the matching
            // Restore at the end is guarded by the same test so Save and Restore stay paired.
            if (Gauge != null && Gauge.ActualPixelScalingRatio != 1d)
            {
                _context.Save();
                _context.Scale(Gauge.ActualPixelScalingRatio, Gauge.ActualPixelScalingRatio);
            }

            // The cleared rectangle is the viewport set by OnContainerResized, at origin 0,0 with
            // the container's size.
            _context.ClearRectangle(Gauge.Viewport.Left, Gauge.Viewport.Top, Gauge.Viewport.Width, Gauge.Viewport.Height);

            _context.RenderPath(_backingPath);
            _context.RenderPath(_scalePath);

            if (_rangesInOrder != null)
            {
                for (int i = 0; i < _rangesInOrder.Count; i++)
                {
                    Path p = _rangesInOrder[i];
                    _context.RenderPath(p);
                }
            }

            for (int index = 0; index < ActiveLabels.Count; index++)
            {
                // The font is set before each label so every label is drawn with _font.
                _context.SetFontInfo(_font);
                _context.RenderTextBlock(ActiveLabels[index]);
            }

            for (int index = 0; index < ActivePaths.Count; index++)
            {
                _context.RenderPath(ActivePaths[index]);
            }

            // The needle transform is applied to all three needle layers, so the underlay and
            // overlay turn together with the needle; Restore is guarded by the same test to stay
            // paired with Save.
            if (_needlePath.RenderTransform != null)
            {
                _context.Save();
                _context.ApplyTransform(_needlePath.RenderTransform);
            }

            _context.RenderPath(_underlayPath);
            _context.RenderPath(_needlePath);
            _context.RenderPath(_overlayPath);

            if (_needlePath.RenderTransform != null)
            {
                _context.Restore();
            }

            if (Gauge != null && Gauge.ActualPixelScalingRatio != 1d)
            {
                _context.Restore();
            }
        }
        /// <summary>
        /// A null font falls back to the container's font height; otherwise the height comes from
        /// the font description.
        /// </summary>
        internal double GetCurrentFontHeight(FontInfo font)
        {
            if (font == null)
            {
                return _container.GetCurrentFontHeight();
            }

            return FontUtil.GetCurrentFontHeight(font);
        }

        /// <summary>
        /// Sets the rendering order of the ranges.
        /// </summary>
        /// <param name="ranges"></param>
        public void SetRangeRenderOrder(List<Path> ranges)
        {
            _rangesInOrder = ranges;
        }

        /// <summary>
        /// Returns the backing path.
        /// </summary>
        /// <returns>An <see cref="Infragistics.Portable.Graphics.Shapes.Path"/> object that is the backing path.</returns>
        public Path GetBackingPath()
        {
            return _backingPath;
        }

        /// <summary>
        /// Returns the underlay path.
        /// </summary>
        /// <returns>An <see cref="Infragistics.Portable.Graphics.Shapes.Path"/> object that is the underlay path.</returns>
        public Path GetUnderlayPath()
        {
            return _underlayPath;

        }

        /// <summary>
        /// Returns the overlay path.
        /// </summary>
        /// <returns>An <see cref="Infragistics.Portable.Graphics.Shapes.Path"/> object that is the overlay path.</returns>
        public Path GetOverlayPath()
        {
            return _overlayPath;
        }

        /// <summary>
        /// The viewport is resized to match the container and copied to the event proxy, so hit
        /// testing uses the same bounds as drawing.
        /// </summary>
        internal void OnContainerResized()
        {
            double
                width = this._container.Width,
                height = this._container.Height;

            Gauge.Viewport = new Rect(0, 0, width, height);
            if (this.EventProxy != null)
            {
                this.EventProxy.Viewport = Gauge.Viewport;
            }

        }

        /// <summary>
        /// Copies the current shapes into visual data. The needle transform must be a
        /// TransformGroup whose first child is a RotateTransform, because its angle is read through
        /// those casts.
        /// </summary>
        protected internal virtual void ExportViewShapes(Infragistics.Portable.Gauges.VisualData.GaugeVisualData gauge)
        {
            gauge.ScalePath = new Infragistics.Portable.VisualData.PathVisualData("Scale", _scalePath);
            gauge.NeedlePath = new Infragistics.Portable.VisualData.PathVisualData("Needle", _needlePath);
            double angle = ((RotateTransform)((TransformGroup)_needlePath.RenderTransform).Children[0]).Angle;

            gauge.Needle.Angle = angle;
            gauge.BackingPath = new Infragistics.Portable.VisualData.PathVisualData("Backing", _backingPath);
            gauge.OverlayPath = new Infragistics.Portable.VisualData.PathVisualData("Overlay", _overlayPath);
            gauge.UnderlayPath = new Infragistics.Portable.VisualData.PathVisualData("Underlay", _underlayPath);

            // Export Labels
            foreach (var label in this.ActiveLabels)
            {
                
                if (label.Visibility == Visibility.Visible)
                {
                    FontInfo svgFont = FontUtil.GetFontInfo(label, _font);
                    Infragistics.Portable.Gauges.VisualData.ScaleLabelVisualData labelVD = new Infragistics.Portable.Gauges.VisualData.ScaleLabelVisualData();
                    labelVD.LabelValue = label.Text;
                    labelVD.LabelPosition = new Infragistics.Portable.VisualData.PointData(label.CanvasLeft, label.CanvasTop);
                    labelVD.LabelSize = Infragistics.Portable.VisualData.SizeData.FromSize(GetLabelSize(label));
                    labelVD.Appearance = Infragistics.Portable.VisualData.AppearanceHelper.FromTextElement(label, svgFont);
                    gauge.ScaleLabels.Add(labelVD);
                }
            }

            // Export Tickmarks
            foreach (var tickMark in this.ActivePaths)
            {
                
                if (tickMark.Visibility == Visibility.Visible)
                {
                    Infragistics.Portable.Gauges.VisualData.ScaleTickmarkVisualData tickmarkVD = new Infragistics.Portable.Gauges.VisualData.ScaleTickmarkVisualData();
                    tickmarkVD.TickPath = new Infragistics.Portable.VisualData.PathVisualData("tickmarks", tickMark);
                    gauge.ScaleTickmarks.Add(tickmarkVD);
                }
            }

            // Export Ranges
            foreach (Path rangePath in this.ActiveRangePaths)
            {
                if (rangePath.Visibility == Visibility.Visible)
                {
                    Infragistics.Portable.Gauges.VisualData.RangeVisualData rangeVD = new Infragistics.Portable.Gauges.VisualData.RangeVisualData();
                    Infragistics.Portable.VisualData.PathVisualData pathVD = new Infragistics.Portable.VisualData.PathVisualData("range", rangePath);
                    rangeVD.RangePath = pathVD;
                    gauge.Ranges.Add(rangeVD);
                }
            }
        }
        #region Handling changes in brush properties

        /// <summary>
        /// Records a user brush change and queues that element's defaults in _actualBrushes. The
        /// defaults are applied only when the new value is null, so clearing a brush brings its
        /// default back.
        /// </summary>
        internal void OnBrushChanged(string propertyName, object oldValue, object newValue)
        {
            Brush
                oldBrush = (Brush)oldValue,
                newBrush = (Brush)newValue;

            // The queue is emptied on every call, including ignored ones, so it only ever holds
            // the entries for the latest user change.
            _actualBrushes.Clear();
            if (!_ignoreBrushChanged)
            {
                switch (propertyName)
                {
                    case "NeedleBrush":
                        this._userNeedleBrush = newBrush;
                        _actualBrushes.Add("needle", new Dictionary<string, string>());
                        _actualBrushes["needle"].Add(FILL_COLOR_NAME, NEEDLE_FILL_COLOR_STRING);
                        _actualBrushes["needle"].Add(OUTLINE_COLOR_NAME, NEEDLE_OUTLINE_COLOR_STRING);
                        break;

                    case "NeedleOutline":
                        _userNeedleOutline = newBrush;
                        _actualBrushes.Add("needle", new Dictionary<string, string>());
                        _actualBrushes["needle"].Add(FILL_COLOR_NAME, NEEDLE_FILL_COLOR_STRING);
                        _actualBrushes["needle"].Add(OUTLINE_COLOR_NAME, NEEDLE_OUTLINE_COLOR_STRING);
                        break;

                    case "NeedlePivotBrush":
                        this._userNeedlePivotBrush = newBrush;
                        _actualBrushes.Add("needlePivot", new Dictionary<string, string>());
                        _actualBrushes["needlePivot"].Add(FILL_COLOR_NAME, NEEDLEPIVOT_FILL_COLOR_STRING);
                        _actualBrushes["needlePivot"].Add(OUTLINE_COLOR_NAME, NEEDLEPIVOT_OUTLINE_COLOR_STRING);
                        break;

                    case "NeedlePivotOutline":
                        _userNeedlePivotOutline = newBrush;
                        _actualBrushes.Add("needlePivot", new Dictionary<string, string>());
                        _actualBrushes["needlePivot"].Add(FILL_COLOR_NAME, NEEDLEPIVOT_FILL_COLOR_STRING);
                        _actualBrushes["needlePivot"].Add(OUTLINE_COLOR_NAME, NEEDLEPIVOT_OUTLINE_COLOR_STRING);
                        break;

                    case "BackingBrush":
                        // The fill and outline of the same element share one entry, so changing
                        // either one queues defaults for both; UpdateBrush then skips the part the
                        // user still controls.
                        this._userBackingBrush = newBrush;
                        _actualBrushes.Add("backing", new Dictionary<string, string>());
                        _actualBrushes["backing"].Add(OUTLINE_COLOR_NAME, BACKING_OUTLINE_COLOR_STRING);
                        _actualBrushes["backing"].Add(FILL_COLOR_NAME, BACKING_FILL_COLOR_STRING);
                        break;

                    case "BackingOutline":
                        _userBackingOutline = newBrush;
                        _actualBrushes.Add("backing", new Dictionary<string, string>());
                        _actualBrushes["backing"].Add(FILL_COLOR_NAME, BACKING_FILL_COLOR_STRING);
                        _actualBrushes["backing"].Add(OUTLINE_COLOR_NAME, BACKING_OUTLINE_COLOR_STRING);
                        break;

                    case "ScaleBrush":
                        _userScaleBrush = newBrush;
                        _actualBrushes.Add("scale", new Dictionary<string, string>());
                        _actualBrushes["scale"].Add(FILL_COLOR_NAME, SCALE_FILL_COLOR_STRING);
                        break;

                    case "TickBrush":
                        _userTickBrush = newBrush;
                        _actualBrushes.Add("tick", new Dictionary<string, string>());
                        _actualBrushes["tick"].Add(FILL_COLOR_NAME, TICK_FILL_COLOR_STRING);
                        break;

                    case "MinorTickBrush":
                        _userMinorTickBrush = newBrush;
                        _actualBrushes.Add("minorTick", new Dictionary<string, string>());
                        _actualBrushes["minorTick"].Add(FILL_COLOR_NAME, MINORTICK_FILL_COLOR_STRING);
                        break;
                }

                // A non-null brush is simply kept as the user's value; only a null triggers the
                // default restore.
                if (newBrush == null)
                {
                    UpdateBrushes();
                }
            }
        }

        /// <summary>
        /// A user change to the range brushes is recorded; clearing it to null puts back the
        /// default collection built by GetDefaultColors.
        /// </summary>
        internal void OnRangeBrushesChanged(BrushCollection oldValue, BrushCollection newValue)
        {
            if (!_ignoreBrushChanged)
            {
                this._userRangeBrushes = newValue;
                if (_userRangeBrushes == null)
                {
                    Gauge.RangeBrushes = _rangeBrushes;
                }
            }
        }

        /// <summary>
        /// Same rule for range outlines: setting null puts back the single default outline.
        /// </summary>
        internal void OnRangeOutlinesChanged(BrushCollection oldValue, BrushCollection newValue)
        {
            if (!_ignoreBrushChanged)
            {
                this._userRangeOutlines = newValue;
                if (this._userRangeOutlines == null)
                {
                    Gauge.RangeOutlines = _rangeOutlines;
                }
            }
        }
        #endregion

        /// <summary>
        /// Keeps the container's pixel ratio in step with the gauge and schedules a fresh layout;
        /// before a container exists it does nothing.
        /// </summary>
        internal void PixelScalingRatioChanged()
        {
            if (this._container != null && this.Gauge != null)
            {
                _container.PixelScalingRatio = this.Gauge.ActualPixelScalingRatio;
                this.ScheduleArrange();
            }
        }
    }
}
