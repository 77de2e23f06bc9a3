/*
 * Holds the drawing side of a bullet graph. It owns the fixed shapes (backing, scale background,
 * scale, value and target value) and pools of tick paths, labels, titles and range paths, and it
 * draws them onto the rendering context of a component container. OnInit gives the graph default
 * brushes with _ignoreBrushChanged raised, so that these are not recorded as user choices. After
 * that, OnBrushChanged records user brushes and, when one is cleared to null, UpdateBrushes puts
 * the defaults back. OnContainerProvided wires up size and invalidation events, then sizes the
 * viewports, applies style and draws the first frame. Layout is deferred: ScheduleArrange sets
 * _scheduled and queues Arrange, Arrange calls ArrangeGauge, ArrangeComplete invalidates the
 * container, and HandleInvalidated runs any pending arrange before Render.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Controls.Gauges;
using Infragistics.Portable.Runtime;
using Infragistics.Portable;
using Infragistics.Portable.Controls;

namespace Infragistics.Controls.Gauges.Implementation
{
    /// <summary>
    /// An internal class which implement the UI/rendering logic of an XamBulletGraph.
    /// </summary>
    internal class XamBulletGraphView  
    {

        /// <summary>
        /// Initializes a new instance of the XamBulletGraphView class.
        /// </summary>
        /// <param name="bulletGraph">The parent containing gauge element</param>
        public XamBulletGraphView(XamBulletGraph bulletGraph)
        {
            // All shapes and pool lists are created up front, so the Get...Path methods never
            // return null and the Create and Destroy pool methods can add and remove straight
            // away.
            this.BulletGraph = bulletGraph;
            this._actualBrushes = new Dictionary<string, Dictionary<string, Brush>>();
            this._targetValuePath = new Path();
            this._valuePath = new Path();
            this._scalePath = new Path();
            this._backingPath = new Path();
            this._scaleBackgroundPath = new Path();
            this.ActiveRangePaths = new List<Path>();
            this.ActivePaths = new List<Path>();
            this.ActiveLabels = new List<TextBlock>();
            this.ActiveTitles = new List<TextBlock>();
        }

        public void OnAttachedToUI()
        { }

        public void OnDetachedFromUI()
        {

        }

        private double _canvasWidth;
        private double _canvasHeight;
        /// <summary>
        /// Render draws _backingPath, _scaleBackgroundPath, _valuePath and _targetValuePath on
        /// every frame. _scalePath is not drawn by Render; it is only handed out by GetScalePath
        /// and exported by ExportViewShapes.
        /// </summary>
        private Path _valuePath;
        private Path _targetValuePath;
        private Path _scalePath;
        private Path _backingPath;
        private Path _scaleBackgroundPath;

        // fields to hold user-specified values
        private Brush _userNeedleBrush;
        /// <summary>
        /// The Needle fields track TargetValueBrush and TargetValueOutline. Each _user field is set
        /// by OnBrushChanged, and while it is non-null UpdateBrush leaves that graph property
        /// alone, so a restored default never overwrites a brush the user chose.
        /// </summary>
        private Brush _userNeedleOutline;
        private Brush _userBackingBrush;
        private Brush _userBackingOutline;
        private Brush _userScaleBrush;
        private Brush _userTickBrush;
        private Brush _userMinorTickBrush;
        /// <summary>
        /// The default range palettes built by GetDefaultColors. The OnRange...Changed handlers put
        /// them back on the graph when the user clears theirs, and ResolveTooltipContext looks them
        /// up by range index.
        /// </summary>
        private BrushCollection _rangeBrushes;
        private BrushCollection _rangeOutlines;
        /// <summary>
        /// The last range collections assigned from outside while the guard was down, as recorded
        /// by OnRangeBrushesChanged and OnRangeOutlinesChanged.
        /// </summary>
        private BrushCollection _userRangeBrushes;
        private BrushCollection _userRangeOutlines;
        private Brush _userValueBrush;
        private Brush _userValueOutline;

        /// <summary>
        /// True while this class assigns brushes to the graph itself. While it is true, the change
        /// handlers skip recording, so the class's own defaults are not mistaken for user choices.
        /// Each method that raises it lowers it again at its end.
        /// </summary>
        private bool _ignoreBrushChanged;
        /// <summary>
        /// Default brushes keyed first by element name and then by "fill" or "outline". UpdateBrush
        /// reads both keys, so every inner dictionary must hold both. For example, "value" maps
        /// both keys to the ValueBrush made in OnInit.
        /// </summary>
        private Dictionary<string, Dictionary<string, Brush>> _actualBrushes;

        /// <summary>
        /// Sets the order in which UpdateBrushes visits elements. A name with no entry in
        /// _actualBrushes is skipped.
        /// </summary>
        private string[] _brushNames = new string[]
            {"value", "targetvalue", "backing", "scale", "tick", "minortick", "label"};

        private static BrushCollection rangeBrushes;
        private static BrushCollection rangeOutlines;

        protected XamBulletGraph BulletGraph { get; set; }

        /// <summary>
        /// Pools filled by the Create methods and emptied by the Destroy methods. Render draws
        /// ActiveLabels and ActivePaths. Range paths are drawn through _rangesInOrder instead, and
        /// ActiveTitles is only tracked here.
        /// </summary>
        private List<Path> ActiveRangePaths { get; set; }
        private List<Path> ActivePaths { get; set; }
        private List<TextBlock> ActiveLabels { get; set; }
        private List<TextBlock> ActiveTitles { get; set; }

        /// <summary>
        /// Must run exactly once and before any brush restore, because it fills _actualBrushes with
        /// Dictionary.Add, which throws on a key that is already present. It also takes the tooltip
        /// timeout from the graph.
        /// </summary>
        public void OnInit()
        {
            this.ToolTipContext = new LinearGraphTooltipDataContext();

            this._showTooltipTimeout = this.BulletGraph.ShowToolTipTimeout;
            // Raise the guard so that if the default assignments below reach OnBrushChanged, they
            // are not stored as user brushes.
            this._ignoreBrushChanged = true;

            this.BulletGraph.ValueBrush = new Brush() { Fill = "#333333" };
            this.BulletGraph.TargetValueBrush = new Brush() { Fill = "#333333" };
            this.BulletGraph.TargetValueOutline = new Brush() { Fill = "transparent" };
            this.BulletGraph.TickBrush = new Brush() { Fill = "#59000000" };
            this.BulletGraph.MinorTickBrush = new Brush() { Fill = "#33000000" };
            this.BulletGraph.BackingBrush = new Brush() { Fill = "#FFFFFF" };
            this.BulletGraph.ScaleBackgroundBrush = new Brush() { Fill = "transparent" };
            this.BulletGraph.ScaleBackgroundOutline = new Brush() { Fill = "transparent" };
            this.BulletGraph.Font = // fonts needs to have sizes specified in device units
                FontUtil.ToFontInfo("Verdana;" + DeviceUtils.ToFontPixelUnits(11));
            this.BulletGraph.FontBrush = new Brush() { Fill = "#666666" };

            // Record each default under its element name so UpdateBrushes can restore it later.
            // The value and minortick entries reuse the fill brush as their outline, and label
            // takes the font brush. The backing outline is whatever the graph holds at this point.
            this._actualBrushes.Add("value", new Dictionary<string, Brush>());
            this._actualBrushes["value"].Add("fill", this.BulletGraph.ValueBrush);
            this._actualBrushes["value"].Add("outline", this.BulletGraph.ValueBrush);

            this._actualBrushes.Add("targetvalue", new Dictionary<string, Brush>());
            this._actualBrushes["targetvalue"].Add("fill", this.BulletGraph.TargetValueBrush);
            this._actualBrushes["targetvalue"].Add("outline", this.BulletGraph.TargetValueOutline);

            this._actualBrushes.Add("backing", new Dictionary<string, Brush>());
            this._actualBrushes["backing"].Add("fill", this.BulletGraph.BackingBrush);
            this._actualBrushes["backing"].Add("outline", this.BulletGraph.BackingOutline);

            this._actualBrushes.Add("scale", new Dictionary<string, Brush>());
            this._actualBrushes["scale"].Add("fill", this.BulletGraph.ScaleBackgroundBrush);
            this._actualBrushes["scale"].Add("outline", this.BulletGraph.ScaleBackgroundOutline);

            this._actualBrushes.Add("minortick", new Dictionary<string, Brush>());
            this._actualBrushes["minortick"].Add("fill", this.BulletGraph.MinorTickBrush);
            this._actualBrushes["minortick"].Add("outline", this.BulletGraph.MinorTickBrush);

            this._actualBrushes.Add("label", new Dictionary<string, Brush>());
            this._actualBrushes["label"].Add("fill", this.BulletGraph.FontBrush);
            this._actualBrushes["label"].Add("outline", this.BulletGraph.FontBrush);

            // Defaults are in place; from here on, brush changes count as user choices.
            this._ignoreBrushChanged = false;
        }

        public bool Ready()
        {
            return true;
        }

        public Path GetTargetValuePath()
        {
            return this._targetValuePath;
        }

        public Path GetValuePath()
        {
            return this._valuePath;
        }

        public Path GetScalePath()
        {
            return this._scalePath;
        }

        public Path GetBackingPath()
        {
            return this._backingPath;
        }

        public Path GetScaleBackgroundPath()
        {
            return this._scaleBackgroundPath;
        }

        /// <summary>
        /// Builds fresh default range palettes and assigns them to the graph with the guard raised,
        /// so OnRangeBrushesChanged and OnRangeOutlinesChanged do not record them. Because
        /// StyleUpdated calls this, every style update replaces the graph's RangeBrushes and
        /// RangeOutlines with new default collections.
        /// </summary>
        private void GetDefaultColors()
        {
            this._ignoreBrushChanged = true;

            this._rangeBrushes = GetDefaultRangeBrushes();
            this._rangeOutlines = GetDefaultRangeOutlines();
            this.BulletGraph.RangeBrushes = this._rangeBrushes;
            this.BulletGraph.RangeOutlines = this._rangeOutlines;

            this._ignoreBrushChanged = false;
        }

        /// <summary>
        /// Gets the default brush collection used by the XamBulletGraph control
        /// </summary>
        /// <returns>BrushCollection</returns>
        public static BrushCollection GetDefaultRangeBrushes()
        {
            // Five default fills. ResolveTooltipContext picks from these through GetBrushByIndex,
            // using the range's index.
            BrushCollection rangeBrushes = new BrushCollection();

            rangeBrushes.Add(new Brush() { Fill = "#0078C8" });
            rangeBrushes.Add(new Brush() { Fill = "#0099FF" });
            rangeBrushes.Add(new Brush() { Fill = "#21A7FF" });
            rangeBrushes.Add(new Brush() { Fill = "#4FB9FF" });
            rangeBrushes.Add(new Brush() { Fill = "#79C9FF" });

            return rangeBrushes;
        }

        /// <summary>
        /// Gets the default outline collection used by the XamBulletGraph control
        /// </summary>
        /// <returns>BrushCollection</returns>
        public static BrushCollection GetDefaultRangeOutlines()
        {
            // A single transparent brush serves as the default outline collection.
            BrushCollection rangeOutlines = new BrushCollection();
            rangeOutlines.Add(new Brush() { Fill = "Transparent" });
            return rangeOutlines;
        }

        /// <summary>
        /// Reapplies each recorded default through UpdateBrush with the guard raised, so the
        /// assignments it makes are not taken back as user choices. A name in _brushNames with no
        /// matching case in UpdateBrush changes nothing.
        /// </summary>
        private void UpdateBrushes()
        {
            this._ignoreBrushChanged = true;

            for (int i = 0; i < this._brushNames.Length; i++)
            {
                string name = this._brushNames[i];
                if (this._actualBrushes.ContainsKey(name))
                    this.UpdateBrush(name, this._actualBrushes[name]);
            }

            this._ignoreBrushChanged = false;
        }

        /// <summary>
        /// Copies a default onto the graph only where the matching _user field is null, so user
        /// brushes win. Trace: the user sets ValueBrush and later sets it to null. OnBrushChanged
        /// stores null in _userValueBrush and calls UpdateBrushes, which reaches the "value" case
        /// and sets ValueBrush back to the default fill. The "label" case stores the fill in
        /// _labelBrush instead, for use by SetTextBrush.
        /// </summary>
        private void UpdateBrush(string name, Dictionary<string, Brush> dict)
        {
            Brush fill = dict["fill"];
            Brush outline = dict["outline"];

            switch (name)
            {
                case "targetvalue":
                    {
                        if (this._userNeedleBrush == null)
                            this.BulletGraph.TargetValueBrush = fill;
                        if (this._userNeedleOutline == null)
                            this.BulletGraph.TargetValueOutline = outline;
                        break;
                    }
                case "value":
                    {
                        if (this._userValueBrush == null)
                            this.BulletGraph.ValueBrush = fill;
                        if (this._userValueOutline == null)
                            this.BulletGraph.ValueOutline = outline;
                        break;
                    }
                case "backing":
                    {
                        if (this._userBackingBrush == null)
                            this.BulletGraph.BackingBrush = fill;
                        if (this._userBackingOutline == null)
                            this.BulletGraph.BackingOutline = outline;
                        break;
                    }
                case "tick":
                    {
                        if (this._userTickBrush == null)
                            this.BulletGraph.TickBrush = fill;
                        break;
                    }
                case "minortick":
                    {
                        if (this._userMinorTickBrush == null)
                            this.BulletGraph.MinorTickBrush = fill;
                        break;
                    }
                case "label":
                    {
                        this._labelBrush = fill;
                        break;
                    }
            }
        }

        /// <summary>
        /// Receives the graph property name with its old and new values; the casts expect Brush or
        /// null. When the guard is down, the new value is stored as the user's choice for that
        /// property. Property names not listed are ignored by the switch.
        /// </summary>
        internal void OnBrushChanged(string propertyName, object oldValue, object newValue)
        {
            var brushOld = (Brush)oldValue;
            var brushNew = (Brush)newValue;

            if (!this._ignoreBrushChanged)
            {
                switch (propertyName)
                {
                    case "TargetValueBrush":
                        {
                            this._userNeedleBrush = brushNew;
                            break;
                        }
                    case "TargetValueOutline":
                        {
                            this._userNeedleOutline = brushNew;
                            break;
                        }
                    case "BackingBrush":
                        {
                            this._userBackingBrush = brushNew;
                            break;
                        }
                    case "BackingOutline":
                        {
                            this._userBackingOutline = brushNew;
                            break;
                        }
                    case "ValueBrush":
                        {
                            this._userValueBrush = brushNew;
                            break;
                        }
                    case "ValueOutline":
                        {
                            this._userValueOutline = brushNew;
                            break;
                        }
                    case "TickBrush":
                        {
                            this._userTickBrush = brushNew;
                            break;
                        }
                    case "MinorTickBrush":
                        {
                            this._userMinorTickBrush = brushNew;
                            break;
                        }
                }

                // A null new value means the brush was cleared, so the defaults are restored. This
                // also happens for property names the switch does not list.
                if (brushNew == null)
                    UpdateBrushes();
            }
        }

        /// <summary>
        /// Stores the user's range brushes. Clearing them to null puts the default palette from
        /// GetDefaultColors back on the graph.
        /// </summary>
        internal void OnRangeBrushesChanged(BrushCollection oldValue, BrushCollection newValue)
        {
            if (!this._ignoreBrushChanged)
            {
                this._userRangeBrushes = newValue;

                if (this._userRangeBrushes == null)
                    this.BulletGraph.RangeBrushes = this._rangeBrushes;
            }
        }

        /// <summary>
        /// Same rule as OnRangeBrushesChanged, applied to the range outlines.
        /// </summary>
        internal void OnRangeOutlinesChanged(BrushCollection oldValue, BrushCollection newValue)
        {
            if (!this._ignoreBrushChanged)
            {
                this._userRangeOutlines = newValue;

                if (this._userRangeOutlines == null)
                    this.BulletGraph.RangeOutlines = this._rangeOutlines;
            }
        }

        /// <summary>
        /// Rebuilds the default range palettes first, then resolves the font and its height. Layout
        /// is only queued through ScheduleArrange, not run at once.
        /// </summary>
        internal void StyleUpdated()
        {
            this.GetDefaultColors();
            this.UpdateStyle();
            this.ScheduleArrange();
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not the ToolTip is visible.
        /// </summary>
        protected bool ToolTipVisible { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not the ToolTip will be shown.
        /// </summary>
        protected bool ToolTipShowPending { get; set; }

        /// <summary>
        /// Gets or sets the ToolTip's data source.
        /// </summary>
        protected LinearGraphTooltipDataContext ToolTipContext { get; set; }

        /// <summary>
        /// Converts a point to container-local coordinates by subtracting the container's offsets.
        /// For example, (150, 80) with offsets (100, 50) gives (50, 30). Needs the container, so it
        /// only works after OnContainerProvided.
        /// </summary>
        internal Point PointToClent(Point p)
        {
            var offsets = this.Container.GetOffsets();
            return new Point(p.X - offsets.X, p.Y - offsets.Y);
        }

        internal void ShowTooltip(Point p, object data, int index, string type)
        {
        }

        internal void HideTooltip()
        {
        }

        /// <summary>
        /// Tooltip state that GetToolTipInfo copies as it stands. _tooltipIndex starts at -1, and
        /// _showTooltipTimeout is taken from the graph in OnInit.
        /// </summary>
        private CustomContent _tooltip;
        private int _hideTooltipTimeoutId;
        private int _showTooltipTimeoutId;
        private string _tooltipType;
        private int _tooltipIndex = -1;
        private Point _tooltipPoint;
        private int _showTooltipTimeout;

        private void ResetTooltip()
        {
        }


        private void UpdateTooltip()
        {
        }

        /// <summary>
        /// Builds the tooltip data for one item. Only "range" uses index, to read Ranges[index];
        /// "value" and "targetvalue" read the graph directly. A range's own Brush and Outline win,
        /// otherwise the default palette entry for that index is used. Example: a range named "Low"
        /// from 0 to 30 gives the label "Low: 0-30", and a value of 42 with no ValueName gives
        /// "42". An unknown type returns an empty context.
        /// </summary>
        private LinearGraphTooltipDataContext ResolveTooltipContext(string tooltipType, int index)
        {
            LinearGraphTooltipDataContext data = new LinearGraphTooltipDataContext();

            switch (tooltipType)
            {
                case "range":
                    XamLinearGraphRange range = this.BulletGraph.Ranges[index];
                    data.Item = range;
                    data.ItemName = range.Name;
                    data.Label = range.Name + ": " + range.StartValue.ToString() + "-" + range.EndValue.ToString();
                    Brush rangeBrush = range.Brush;
                    Brush rangeOutline = range.Outline;
                    data.Brush = rangeBrush != null ? rangeBrush : this.BulletGraph.GetBrushByIndex(index, this._rangeBrushes);
                    data.Outline = rangeOutline != null ? rangeOutline : this.BulletGraph.GetBrushByIndex(index, this._rangeOutlines);
                    data.Thickness = range.StrokeThickness;
                    break;
                case "value":
                    data.Item = this.BulletGraph.Value;
                    data.ItemName = this.BulletGraph.ValueName;
                    data.Label = this.BulletGraph.ValueName != null
                        ? this.BulletGraph.ValueName + ": " + this.BulletGraph.Value.ToString()
                        : this.BulletGraph.Value.ToString();
                    data.Brush = this.BulletGraph.ValueBrush;
                    data.Outline = this.BulletGraph.ValueOutline;
                    data.Thickness = this.BulletGraph.ValueStrokeThickness;
                    break;
                case "targetvalue":
                    data.Item = this.BulletGraph.TargetValue;
                    data.ItemName = this.BulletGraph.TargetValueName;
                    data.Label = this.BulletGraph.TargetValueName != null
                        ? this.BulletGraph.TargetValueName + ": " + this.BulletGraph.TargetValue.ToString()
                        : this.BulletGraph.TargetValue.ToString();
                    data.Brush = this.BulletGraph.TargetValueBrush;
                    data.Outline = this.BulletGraph.TargetValueOutline;
                    data.Thickness = this.BulletGraph.TargetValueStrokeThickness;
                    break;
            }

            return data;
        }



        /// <summary>
        /// Cached by UpdateStyle for GetLabelSize, which recomputes it from the container's font
        /// when it is NaN.
        /// </summary>
        private double _currentFontHeight;
        private static Dictionary<string, Brush> gradientBrushes
            = new Dictionary<string, Brush>();


        protected ComponentContainer Container { get { return _container; } }
        private ComponentContainer _container;

        protected RenderingContext Context { get { return _context; } }
        private RenderingContext _context;




        /// <summary>
        /// Must run before Render, arranging or PointToClent, since those use _container and
        /// _context. The scaling ratio is set on the container before the rendering context is
        /// fetched. Any earlier EventProxy is unhooked and destroyed before a new one is taken, and
        /// the new proxy's ShouldInteract returns false for every point. After that come the
        /// viewport size, styles, font and the first frame.
        /// </summary>
        internal void OnContainerProvided(object container)
        {
            var ctr = (ComponentContainer)container;

            ctr.PixelScalingRatio = this.BulletGraph.ActualPixelScalingRatio;

            _container = ctr;
            _context = _container.GetRenderingContext(false);
            ctr.SizeChanged += HandleSizeChanged;
            ctr.Invalidated += HandleInvalidated;
            if (EventProxy != null)
            {
                EventProxy.ShouldInteract = null;
                EventProxy.Destroy();
            }
            EventProxy = _container.GetEventProxy();

            EventProxy.ShouldInteract = (p) => false;
            EventProxy.Viewport = BulletGraph.Viewport;

            OnContainerResized();
            StyleUpdated();
            Context.SetFontInfo(this._font);
            Render();
        }

        private EventProxy EventProxy { get; set; }

        /// <summary>
        /// Runs any arrange still pending before drawing, so a repaint reflects the latest layout
        /// request rather than stale shapes.
        /// </summary>
        private void HandleInvalidated(IRenderer renderContext)
        {
            if (_scheduled)
                Arrange();

            Render();
        }

        private void HandleSizeChanged(double width, double height)
        {
            this.OnContainerResized();
        }

        /// <summary>
        /// Rounds the container size and gives the same rectangle to both Viewport and
        /// BackingViewport. For example, 300.4 by 49.6 becomes (0, 0, 300, 50). Math.Round rounds
        /// half to even here, so 100.5 becomes 100.
        /// </summary>
        internal void OnContainerResized()
        {
            var width = System.Math.Round(this.Container.Width);
            var height = System.Math.Round(this.Container.Height);

            this.BulletGraph.Viewport = new Rect(0, 0, width, height);
            this.BulletGraph.BackingViewport = new Rect(0, 0, width, height);
        }

        /// <summary>
        /// Invalidating the container raises Invalidated, which reaches HandleInvalidated and so
        /// Render. Without a container, nothing happens.
        /// </summary>
        public void ArrangeComplete()
        {
            if (this._container != null)
                this._container.Invalidate();
        }

        private List<Path> _rangesInOrder;

        /// <summary>
        /// The list is kept by reference, and Render draws ranges in its order, so later entries
        /// paint over earlier ones. ExportViewShapes also reads it.
        /// </summary>
        public void SetRangeRenderOrder(List<Path> ranges) { this._rangesInOrder = ranges; }

        /// <summary>
        /// Added to every measured label width; at 0 it leaves widths unchanged.
        /// </summary>
        private const double TEXT_MARGIN = 0;
        private FontInfo _font;
        private Brush _fontBrush;
        /// <summary>
        /// Fallback text fill for SetTextBrush. UpdateBrush replaces it with the label default when
        /// brushes are restored.
        /// </summary>
        private Brush _labelBrush = new Brush() { Fill = "black" };

        /// <summary>
        /// Does nothing when the context reports it should not render. When the pixel ratio is not
        /// 1, the context state is saved and scaled, then restored at the end; both checks read the
        /// same ratio, so Save and Restore pair up. After clearing the viewport, it paints back to
        /// front: backing, scale background, ranges, labels, tick paths, value, then target value
        /// on top.
        /// </summary>
        private void Render()
        {
            if (!this._context.ShouldRender)
                return;

            if (this.BulletGraph != null && this.BulletGraph.ActualPixelScalingRatio != 1.0)
            {
                this._context.Save();
                this._context.Scale(this.BulletGraph.ActualPixelScalingRatio, this.BulletGraph.ActualPixelScalingRatio);
            }

            Context.ClearRectangle(this.BulletGraph.Viewport.Left, this.BulletGraph.Viewport.Top,
                this.BulletGraph.Viewport.Width, this.BulletGraph.Viewport.Height);

            Context.RenderPath(this._backingPath);

            Context.RenderPath(this._scaleBackgroundPath);

            if (_rangesInOrder != null)
            {
                for (int i = 0; i < _rangesInOrder.Count; i++)
                {
                    Context.RenderPath(_rangesInOrder[i]);
                }
            }

            for (var i = 0; i < this.ActiveLabels.Count; i++)
            {
                // Set again before each label so every label uses _font, whatever was last set on
                // the shared context.
                Context.SetFontInfo(this._font);
                Context.RenderTextBlock(this.ActiveLabels[i]);
            }

            for (var i = 0; i < this.ActivePaths.Count; i++)
                Context.RenderPath(this.ActivePaths[i]);

            Context.RenderPath(this._valuePath);
            Context.RenderPath(this._targetValuePath);

            if (this.BulletGraph != null && this.BulletGraph.ActualPixelScalingRatio != 1.0)
            {
                this._context.Restore();
            }
        }

        /// <summary>
        /// Prefers the graph's own Font and falls back to the container's font, so the container
        /// must exist when Font is null. Caches the font height for GetLabelSize. A null FontBrush
        /// is replaced with a black brush, which is also written back to the graph.
        /// </summary>
        internal void UpdateStyle()
        {
            if (this.BulletGraph.Font != null)
                this._font = this.BulletGraph.GetFontInfo();
            else
                this._font = FontUtil.GetFont(this.Container);

            if (this._context != null && this._font != null)
                this._context.SetFontInfo(this._font);

            this._currentFontHeight = this.GetCurrentFontHeight(this._font);

            if (this.BulletGraph.FontBrush == null)
            {
                this._fontBrush = new Brush();
                this._fontBrush.Fill = "black";
                this.BulletGraph.FontBrush = this._fontBrush;
            }

            if (this.Context != null)
                this.Context.SetFontInfo(this._font);
        }

        /// <summary>
        /// Returns 0 for anything that is not a TextBlock or has null text. Otherwise it measures
        /// with _font on the context and adds TEXT_MARGIN.
        /// </summary>
        internal double GetDesiredWidth(object element)
        {
            var label = element as TextBlock;
            if (label != null && label.Text != null)
            {
                Context.SetFontInfo(_font);
                return Context.MeasureTextBlockWidth(label) + XamBulletGraphView.TEXT_MARGIN;
            }
            else
                return 0.0;
        }

        /// <summary>
        /// Width is measured per label, while height is the shared cached font height, so all
        /// labels report the same height.
        /// </summary>
        public Size GetLabelSize(TextBlock tb)
        {
            if (double.IsNaN(_currentFontHeight))
            {
                _currentFontHeight = GetCurrentFontHeight(null);
            }
            double width = GetDesiredWidth(tb);
            double height = _currentFontHeight;
            return new Size(width, height);
        }

        /// <summary>
        /// A null brush falls back to _labelBrush, so a label always gets a fill.
        /// </summary>
        internal void SetTextBrush(TextBlock tb, Brush b)
        {
            if (b != null)
                tb.Fill = b;
            else
                tb.Fill = _labelBrush;
        }

        internal void PositionLabel(TextBlock tb, double x, double y)
        {
            tb.CanvasLeft = x;
            tb.CanvasTop = y;
        }

        internal void PositionDrawingCanvas(double x, double y)
        { }

        internal void PositionTitlesCanvas(double x, double y)
        { }

        /// <summary>
        /// A null font means the container's current font height, which needs a container.
        /// Otherwise the height comes from the given font.
        /// </summary>
        internal double GetCurrentFontHeight(FontInfo font)
        {
            if (null == font)
            {
                return _container.GetCurrentFontHeight();
            }
            return FontUtil.GetCurrentFontHeight(font);
        }

        /// <summary>
        /// True from ScheduleArrange until the next Arrange, so any number of requests in between
        /// collapse into one layout pass.
        /// </summary>
        private bool _scheduled;

        /// <summary>
        /// Only the first call while nothing is pending queues Arrange. With no container the flag
        /// is still set, and the pass waits for Flush or another direct Arrange call.
        /// </summary>
        public void ScheduleArrange()
        {
            if (!this._scheduled)
            {
                this._scheduled = true;
                if (this._container != null)
                    this._container.MakePending(this.Arrange);
            }
        }

        /// <summary>
        /// Clears the flag before ArrangeGauge, so a ScheduleArrange made during the pass queues a
        /// fresh one rather than being lost. A call with nothing pending does nothing, for example
        /// the queued callback after HandleInvalidated has already run the pass.
        /// </summary>
        public void Arrange()
        {
            if (this._scheduled)
            {
                this._scheduled = false;
                this.BulletGraph.ArrangeGauge();
            }
        }

        /// <summary>
        /// Runs a pending arrange at once instead of waiting for the container to call it.
        /// </summary>
        [DontObfuscate]
        public void Flush()
        {
            if (this._scheduled)
                this.Arrange();
        }

        /// <summary>
        /// Writes the five fixed paths, then each visible label, tick path and range, into the
        /// visual data; collapsed items are left out. Each label uses its own font when FontUtil
        /// finds one, and _font otherwise. Ranges come from _rangesInOrder, so SetRangeRenderOrder
        /// must have been called before export.
        /// </summary>
        protected internal virtual void ExportViewShapes(VisualData.BulletGraphVisualData bulletGraph)
        {
            bulletGraph.ScalePath = new Infragistics.Portable.VisualData.PathVisualData("Scale", _scalePath);
            bulletGraph.TargetValuePath = new Infragistics.Portable.VisualData.PathVisualData("TargetValue", _targetValuePath);
            bulletGraph.ValuePath = new Infragistics.Portable.VisualData.PathVisualData("Value", _valuePath);
            bulletGraph.BackingPath = new Infragistics.Portable.VisualData.PathVisualData("Backing", _backingPath);
            bulletGraph.ScaleBackgroundPath = new Infragistics.Portable.VisualData.PathVisualData("ScaleBackground", _scaleBackgroundPath);

            var defaultFont = this._font;

            foreach (var grid in this.ActiveLabels)
            {
                if (grid.Visibility == Portable.Components.UI.Visibility.Visible)
                {
                    var font = FontUtil.GetFontInfo(grid, defaultFont);

                    var gradient = new Infragistics.Portable.Gauges.VisualData.LinearGraphScaleLabelVisualData();
                    gradient.LabelValue = grid.Text;
                    gradient.LabelPosition = new Infragistics.Portable.VisualData.PointData(grid.CanvasLeft, grid.CanvasTop);
                    gradient.LabelSize = Infragistics.Portable.VisualData.SizeData.FromSize(GetLabelSize(grid));
                    gradient.Appearance = Portable.VisualData.AppearanceHelper.FromTextElement(grid, font);

                    bulletGraph.ScaleLabels.Add(gradient);
                }
            }

            foreach (var tickmark in this.ActivePaths)
            {
                if (tickmark.Visibility == Portable.Components.UI.Visibility.Visible)
                {
                    var visual = new Infragistics.Portable.Gauges.VisualData.LinearGraphScaleTickmarkVisualData();
                    visual.TickPath = new Infragistics.Portable.VisualData.PathVisualData("tickmarks", tickmark);
                    bulletGraph.ScaleTickmarks.Add(visual);
                }
            }

            foreach (var range in this._rangesInOrder)
            {
                if (range.Visibility == Portable.Components.UI.Visibility.Visible)
                {
                    var visual = new Infragistics.Portable.Gauges.VisualData.LinearGraphRangeVisualData();
                    var visualRange = new Infragistics.Portable.VisualData.PathVisualData("range", range);
                    visual.RangePath = visualRange;
                    bulletGraph.Ranges.Add(visual);
                }
            }



        }

        /// <summary>
        /// Range paths are pooled. RangePathCreate adds to ActiveRangePaths and RangePathDestroy
        /// removes. Activate and Deactivate only switch Visibility, and ExportViewShapes skips
        /// collapsed paths.
        /// </summary>
        public void RangePathActivate(Path p)
        {
            p.Visibility = Portable.Components.UI.Visibility.Visible;
        }

        public void RangePathDeactivate(Path p)
        {
            p.Visibility = Portable.Components.UI.Visibility.Collapsed;

        }

        public void RangePathDestroy(Path p)
        {
            this.ActiveRangePaths.Remove(p);
        }

        public Path RangePathCreate()
        {
            var bar = new Path();
            this.ActiveRangePaths.Add(bar);
            return bar;
        }

        /// <summary>
        /// Titles follow the same pool pattern in ActiveTitles; the title methods only switch
        /// Visibility or add and remove entries.
        /// </summary>
        public void TitleActivate(TextBlock tb)
        {
            tb.Visibility = Portable.Components.UI.Visibility.Visible;
        }

        public void TitleDeactivate(TextBlock tb)
        {
            tb.Visibility = Portable.Components.UI.Visibility.Collapsed;
        }

        public void TitleDestroy(TextBlock tb)
        {
            this.ActiveTitles.Remove(tb);
        }

        public TextBlock TitleCreate()
        {
            var grid = new TextBlock();
            this.ActiveTitles.Add(grid);
            return grid;
        }

        /// <summary>
        /// Tick paths live in ActivePaths; Render draws them and ExportViewShapes exports the
        /// visible ones as tickmarks.
        /// </summary>
        public void PathActivate(Path p)
        {
            p.Visibility = Portable.Components.UI.Visibility.Visible;
        }

        public void PathDeactivate(Path p)
        {
            p.Visibility = Portable.Components.UI.Visibility.Collapsed;
        }

        public void PathDestroy(Path path)
        {
            this.ActivePaths.Remove(path);
        }

        /// <summary>
        /// Each new path joins ActivePaths right away, so Render draws it from the next frame.
        /// </summary>
        public Path PathCreate()
        {
            var path = new Path();
            this.ActivePaths.Add(path);
            return path;
        }

        /// <summary>
        /// Labels live in ActiveLabels; Render draws them with _font, and ExportViewShapes exports
        /// the visible ones as scale labels.
        /// </summary>
        public void LabelActivate(TextBlock tb)
        {
            tb.Visibility = Portable.Components.UI.Visibility.Visible;
        }

        public void LabelDeactivate(TextBlock tb)
        {
            tb.Visibility = Portable.Components.UI.Visibility.Collapsed;
        }

        public void LabelDestroy(TextBlock tb)
        {
            this.ActiveLabels.Remove(tb);
        }

        public TextBlock LabelCreate()
        {
            var tb = new TextBlock();
            this.ActiveLabels.Add(tb);
            return tb;
        }

        /// <summary>
        /// Returns null only while ToolTipContext is unset, such as before OnInit. Otherwise it
        /// returns a snapshot of the current tooltip index, point, type and context.
        /// </summary>
        internal ToolTipInfo GetToolTipInfo()
        {
            if (this.ToolTipContext == null)
                return null;

            ToolTipInfo info = new ToolTipInfo();
            info.Index = this._tooltipIndex;
            info.Point = this._tooltipPoint;
            info.Type = this._tooltipType;
            info.DataContext = this.ToolTipContext;

            return info;
        }

        /// <summary>
        /// Before a container is provided, this does nothing; OnContainerProvided applies the ratio
        /// at that point instead. Otherwise it updates the container and queues a layout pass.
        /// </summary>
        internal void PixelScalingRatioChanged()
        {
            if (this._container != null && this.BulletGraph != null)
            {
                this._container.PixelScalingRatio = this.BulletGraph.ActualPixelScalingRatio;
                this.ScheduleArrange();
            }
        }
    }
}
