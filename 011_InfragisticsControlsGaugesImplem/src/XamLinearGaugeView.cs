/*
 * Acts as the drawing side of a linear gauge. It owns the backing, scale and needle paths, plus
 * pools of range paths, tick paths, labels and titles that the gauge's arrange logic creates,
 * shows, hides and removes. It applies default brushes to the gauge while remembering which
 * brushes a caller set, so that default refreshes never overwrite them. Once OnContainerProvided
 * supplies a ComponentContainer, the view tracks resizes, forwards pointer contacts to the gauge,
 * queues a single arrange pass through the container, and paints everything back to front. The
 * expected order is construction, OnInit, and then OnContainerProvided.
 */
namespace Infragistics.Controls.Gauges.Implementation
{
    using System;
    using System.Collections.Generic;
    using Infragistics.Portable;
    using Infragistics.Portable.Garnish.Core;
    using Infragistics.Portable.Graphics.Media;
    using System.ComponentModel;
    using Infragistics.Portable.Graphics;
    using Infragistics.Portable.Components.UI;
    using Infragistics.Portable.Graphics.Shapes;
    using Infragistics.Portable.Components;
    using Infragistics.Portable.Components.UI.Controls;
    using Infragistics.Portable.Wrappers;
    using Infragistics.Controls.Gauges.Primitives;
    using Infragistics.Portable.VisualData;
    using Infragistics.Portable.Controls;
    using Infragistics.Portable.Components.Drawing;
    using Infragistics.Portable.Gauges.VisualData;
    using Infragistics.Portable.Runtime;

    /// <summary>
    /// Holds all drawable state for one XamLinearGauge. Most members assume OnInit and
    /// OnContainerProvided have already run.
    /// </summary>
    internal class XamLinearGaugeView
    {
        #region members

        private double _canvasWidth;
        private double _canvasHeight;
        private Path _needlePath;
        private Path _scalePath;
        private Path _backingPath;

        // the user specified colors
        private Brush _userNeedleBrush;
        /// <summary>
        /// A non-null user field means the matching gauge property was set from outside, and
        /// UpdateBrush must leave it alone. Null means the gauge shows the default kept in
        /// _actualBrushes.
        /// </summary>
        private Brush _userNeedleOutline;
        private Brush _userBackingBrush;
        private Brush _userBackingOutline;
        private Brush _userScaleBrush;
        private Brush _userScaleOutline;
        private Brush _userTickBrush;
        private Brush _userMinorTickBrush;
        /// <summary>
        /// The current default range collections. GetDefaultColors rebuilds them, a cleared user
        /// range collection falls back to them, and ResolveTooltipContext uses them when a range
        /// has no brush of its own.
        /// </summary>
        private BrushCollection _rangeBrushes;
        private BrushCollection _rangeOutlines;

        /// <summary>
        /// Null means the gauge's RangeBrushes and RangeOutlines hold the defaults rather than
        /// caller values.
        /// </summary>
        private BrushCollection _userRangeBrushes;
        private BrushCollection _userRangeOutlines;

        /// <summary>
        /// Set while the view itself assigns brush properties, so OnBrushChanged and the range
        /// handlers do not record those assignments as user choices. Without it, every default
        /// would be locked in as a user value and could never be refreshed.
        /// </summary>
        private bool _ignoreBrushChanged;

        /// <summary>
        /// Keyed by part name from _brushNames, then by "fill" or "outline". OnInit fills it with
        /// Dictionary.Add, so running OnInit a second time would throw on the duplicate keys.
        /// </summary>
        private Dictionary<String, Dictionary<String, Brush>> _actualBrushes;

        private static BrushCollection rangeBrushes;
        private static BrushCollection rangeOutlines;

        #region tooltip

        private CustomContent _tooltip;
        private int _hideTooltipTimeoutId;
        private int _showTooltipTimeoutId;
        /// <summary>
        /// A value of -1 means no tooltip item. GetToolTipInfo reports it as it stands.
        /// </summary>
        private int _tooltipIndex = -1;
        private string _tooltipType;
        private Point _tooltipPoint;
        private int _showTooltipTimeout;
        private static Dictionary<String, Brush> gradientBrushes = new Dictionary<String, Brush>();
        #endregion

        /// <summary>
        /// Both fields stay null until OnContainerProvided runs. Render, PointToClent,
        /// GetDesiredWidth, Flush and OnContainerResized all depend on them.
        /// </summary>
        private ComponentContainer _container;
        private RenderingContext _context;

        /// <summary>
        /// Creates the three fixed paths and empty pools only. No brushes, fonts or container exist
        /// yet.
        /// </summary>
        public XamLinearGaugeView(XamLinearGauge linearGauge)
        {
            this.LinearGauge = linearGauge;

            this._actualBrushes = new Dictionary<string,Dictionary<string, Brush>>();

            this._needlePath = new Path();
            this._scalePath = new Path();
            this._backingPath = new Path();

            this.ActiveRangePaths = new List<Path>();
            this.ActivePaths = new List<Path>();
            this.ActiveLabels = new List<TextBlock>();
            this.ActiveTitles = new List<TextBlock>();
        }

        protected XamLinearGauge LinearGauge { get; set; }

        #endregion // members

        public void OnAttachedToUI()
        {
        }

        public void OnDetachedFromUI()
        {
        }

        private List<Path> ActiveRangePaths { get; set; }

        private List<Path> ActivePaths { get; set; }

        private List<TextBlock> ActiveLabels { get; set; }

        private List<TextBlock> ActiveTitles { get; set; }

        /// <summary>
        /// Pushes the default appearance onto the gauge and records the same brush objects in
        /// _actualBrushes, so UpdateBrushes can reapply them later when a user brush is cleared.
        /// </summary>
        public void OnInit()
        {
            this.ToolTipContext = new LinearGraphTooltipDataContext();
            _showTooltipTimeout = this.LinearGauge.ShowToolTipTimeout;

            // Suppresses OnBrushChanged so the assignments below count as defaults, not as user
            // brushes.
            _ignoreBrushChanged = true;

            this.LinearGauge.NeedleBrush = new Brush { Fill = "#999999" };
            this.LinearGauge.NeedleOutline = new Brush { Fill = "#FFFFFF" };
            this.LinearGauge.TickBrush = new Brush { Fill = "#59000000" };
            this.LinearGauge.MinorTickBrush = new Brush { Fill = "#33000000" };
            this.LinearGauge.ScaleBrush = new Brush { Fill = "transparent" };
            this.LinearGauge.BackingBrush = new Brush { Fill = "#FFFFFF" };
            this.LinearGauge.BackingOutline = new Brush { Fill = "#FFFFFF" };
            // Sets the default gauge font to 11 device pixels. This differs from the 12-pixel
            // _font the view uses until UpdateStyle reads the gauge font.
            this.LinearGauge.Font = FontUtil.ToFontInfo("Verdana;" + DeviceUtils.ToFontPixelUnits(11.0));
            this.LinearGauge.FontBrush = new Brush { Fill = "#666666" };

            this._actualBrushes.Add("needle", new Dictionary<string, Brush>());
            this._actualBrushes["needle"].Add("fill", this.LinearGauge.NeedleBrush);
            this._actualBrushes["needle"].Add("outline", this.LinearGauge.NeedleOutline);

            this._actualBrushes.Add("backing", new Dictionary<string, Brush>());
            this._actualBrushes["backing"].Add("fill", this.LinearGauge.BackingBrush);
            this._actualBrushes["backing"].Add("outline", this.LinearGauge.BackingOutline);

            this._actualBrushes.Add("scale", new Dictionary<string, Brush>());
            this._actualBrushes["scale"].Add("fill", this.LinearGauge.ScaleBrush);
            // Scale, tick and label have no separate default outline, so each reuses its fill
            // brush as the outline entry.
            this._actualBrushes["scale"].Add("outline", this.LinearGauge.ScaleBrush);

            this._actualBrushes.Add("tick", new Dictionary<string, Brush>());
            this._actualBrushes["tick"].Add("fill", this.LinearGauge.TickBrush);
            this._actualBrushes["tick"].Add("outline", this.LinearGauge.TickBrush);

            this._actualBrushes.Add("minortick", new Dictionary<string, Brush>());
            this._actualBrushes["minortick"].Add("fill", this.LinearGauge.MinorTickBrush);
            this._actualBrushes["minortick"].Add("outline", this.LinearGauge.MinorTickBrush);

            this._actualBrushes.Add("label", new Dictionary<string, Brush>());
            this._actualBrushes["label"].Add("fill", this.LinearGauge.FontBrush);
            this._actualBrushes["label"].Add("outline", this.LinearGauge.FontBrush);

            _ignoreBrushChanged = false;
        }

        public bool Ready()
        {
            return true;
        }

        public Path GetNeedlePath()
        {
            return this._needlePath;
        }

        public Path GetScalePath()
        {
            return this._scalePath;
        }

        public Path GetBackingPath()
        {
            return this._backingPath;
        }

        #region brushes

        /// <summary>
        /// Fixes the order UpdateBrushes walks the parts in. Only names that are also keys of
        /// _actualBrushes are processed.
        /// </summary>
        string[] _brushNames = {"needle", "backing", "scale", "tick", "minortick", "label"};

        /// <summary>
        /// Builds fresh default range collections on every call and hands them to the gauge only
        /// where the caller has not set their own collection. The ignore flag keeps these hand-offs
        /// from being recorded as user values.
        /// </summary>
        private void GetDefaultColors()
        {
            this._ignoreBrushChanged = true;

            this._rangeBrushes = GetDefaultRangeBrushes();
            this._rangeOutlines = GetDefaultRangeOutlines();

            if (this._userRangeBrushes == null)
            {
                this.LinearGauge.RangeBrushes = this._rangeBrushes;
            }
            if (this._userRangeOutlines == null)
            {
                this.LinearGauge.RangeOutlines = this._rangeOutlines;
            }

            this._ignoreBrushChanged = false;
        }

        /// <summary>
        /// Returns five new fill brushes each time it is called. The gauge selects among them with
        /// GetBrushByIndex, using the range index.
        /// </summary>
        public static BrushCollection GetDefaultRangeBrushes()
        {
            BrushCollection brushes = new BrushCollection();
            brushes.Add(new Brush { Fill = "#0078C8" });
            brushes.Add(new Brush { Fill = "#0099FF" });
            brushes.Add(new Brush { Fill = "#21A7FF" });
            brushes.Add(new Brush { Fill = "#4FB9FF" });
            brushes.Add(new Brush { Fill = "#79C9FF" });
            return brushes;
        }

        /// <summary>
        /// Returns a single transparent outline, which every range without its own outline is
        /// picked from by index.
        /// </summary>
        public static BrushCollection GetDefaultRangeOutlines()
        {
            BrushCollection outlines = new BrushCollection();
            outlines.Add(new Brush { Fill = "transparent" });
            return outlines;
        }

        /// <summary>
        /// Reapplies every recorded default under the ignore flag. UpdateBrush skips any part whose
        /// user field is set, so only unset brushes change.
        /// </summary>
        private void UpdateBrushes()
        {
            this._ignoreBrushChanged = true;

            int len = _brushNames.Length;
            for (int i = 0; i < len; i++)
            {
                string name = _brushNames[i];
                if (this._actualBrushes.ContainsKey(name))
                {
                    this.UpdateBrush(name, this._actualBrushes[name]);
                }
            }

            this._ignoreBrushChanged = false;
        }

        /// <summary>
        /// Requires dict to contain both "fill" and "outline", which OnInit guarantees. Tick and
        /// minortick use only the fill. For "label", the fill becomes the view's own fallback text
        /// brush used by SetTextBrush instead of a gauge property.
        /// </summary>
        private void UpdateBrush(string name, Dictionary<string, Brush> dict)
        {
            Brush fill = dict["fill"];
            Brush outline = dict["outline"];

            if (name == "needle")
            {
                if (this._userNeedleBrush == null)
                {
                    this.LinearGauge.NeedleBrush = fill;
                }
                if (this._userNeedleOutline == null)
                {
                    this.LinearGauge.NeedleOutline = outline;
                }
            }
            else if (name == "scale")
            {
                if (this._userScaleBrush == null)
                {
                    this.LinearGauge.ScaleBrush = fill;
                }
                if (this._userScaleOutline == null)
                {
                    this.LinearGauge.ScaleOutline = outline;
                }
            }
            else if (name == "backing")
            {
                if (this._userBackingBrush == null)
                {
                    this.LinearGauge.BackingBrush = fill;
                }
                if (this._userBackingOutline == null)
                {
                    this.LinearGauge.BackingOutline = outline;
                }
            }
            else if (name == "tick")
            {
                if (this._userTickBrush == null)
                {
                    this.LinearGauge.TickBrush = fill;
                }
            }
            else if (name == "minortick")
            {
                if (this._userMinorTickBrush == null)
                {
                    this.LinearGauge.MinorTickBrush = fill;
                }
            }
            else if (name == "label")
            {
                this._labelBrush = fill;
            }
        }

        /// <summary>
        /// Called when a gauge brush property changes. It records the new value as the user's
        /// choice for the eight named properties, and other names are not recorded. Example: a
        /// caller sets NeedleBrush to null, so _userNeedleBrush becomes null, UpdateBrushes runs,
        /// and UpdateBrush("needle") puts the default needle fill back on the gauge under the
        /// ignore flag.
        /// </summary>
        internal void OnBrushChanged(string propertyName, object oldValue, object newValue)
        {
            // Both values are cast to Brush, so this handler must only be wired to Brush-typed
            // properties.
            Brush oldB = (Brush)oldValue;
            Brush newB = (Brush)newValue;

            if (this._ignoreBrushChanged == false)
            {
                switch (propertyName)
                {
                    case "NeedleBrush":
                        this._userNeedleBrush = newB;
                        break;

                    case "NeedleOutline":
                        this._userNeedleOutline = newB;
                        break;

                    case "BackingBrush":
                        this._userBackingBrush = newB;
                        break;

                    case "BackingOutline":
                        this._userBackingOutline = newB;
                        break;

                    case "ScaleBrush":
                        this._userScaleBrush = newB;
                        break;

                    case "ScaleOutline":
                        this._userScaleOutline = newB;
                        break;

                    case "TickBrush":
                        this._userTickBrush = newB;
                        break;

                    case "MinorTickBrush":
                        this._userMinorTickBrush = newB;
                        break;
                }

                if (newB == null)
                {
                    // user unset this brush, but we should update to reflect
                    // what our new brushes are.
                    this.UpdateBrushes();
                }
            }
        }

        /// <summary>
        /// A non-null value is kept as the user's range collection. Null means the caller cleared
        /// it, so the current defaults from GetDefaultColors go back onto the gauge.
        /// </summary>
        internal void OnRangeBrushesChanged(BrushCollection oldValue, BrushCollection newValue)
        {
            if (this._ignoreBrushChanged == false)
            {
                this._userRangeBrushes = newValue;

                if (this._userRangeBrushes == null)
                {
                    // user unset this brush, but we should update to reflect
                    // what our new brushes are.
                    this.LinearGauge.RangeBrushes = this._rangeBrushes;
                }
            }
        }

        /// <summary>
        /// Handles range outlines the same way OnRangeBrushesChanged handles range fills: null
        /// falls back to _rangeOutlines.
        /// </summary>
        internal void OnRangeOutlinesChanged(BrushCollection oldValue, BrushCollection newValue)
        {
            if (this._ignoreBrushChanged == false)
            {
                this._userRangeOutlines = newValue;

                if (this._userRangeOutlines == null)
                {
                    // user unset this brush, but we should update to reflect
                    // what our new brushes are.
                    this.LinearGauge.RangeOutlines = this._rangeOutlines;
                }
            }
        }

        #endregion // brushes

        /// <summary>
        /// Defaults come first, then the font and font height, and only then is an arrange queued.
        /// This order lets the layout measure labels with the updated font.
        /// </summary>
        internal void StyleUpdated()
        {
            this.GetDefaultColors();

            this.UpdateStyle();

            this.ScheduleArrange();
        }

        #region tooltip

        protected bool ToolTipVisible { get; set; }

        protected bool ToolTipShowPending { get; set; }

        protected LinearGraphTooltipDataContext ToolTipContext { get; set; }

        /// <summary>
        /// Converts a point into container-relative coordinates by subtracting the container's
        /// offsets. Example: point (120, 40) with offsets (20, 10) gives (100, 30). It requires the
        /// container to be provided.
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

        private void ResetTooltip()
        {
        }

        private void UpdateTooltip()
        {
        }

        /// <summary>
        /// Builds a fresh context for "range" or "needle". Any other type returns an empty context.
        /// For a range, index must be valid in LinearGauge.Ranges. The label reads, for example,
        /// "Low: 0-10" for a range named Low spanning 0 to 10.
        /// </summary>
        private LinearGraphTooltipDataContext ResolveTooltipContext(string tooltipType, int index)
        {
            LinearGraphTooltipDataContext tooltipContext = new LinearGraphTooltipDataContext();

            if (tooltipType == "range")
            {
                XamLinearGraphRange range = this.LinearGauge.Ranges[index];

                tooltipContext.Item = range;
                tooltipContext.ItemName = range.Name;
                tooltipContext.Label = range.Name + ": " + range.StartValue + "-" + range.EndValue;

                Brush b = range.Brush;
                Brush o = range.Outline;

                // A range's own brush or outline wins. Otherwise the default for its index is
                // used, matching the fallback the gauge applies when drawing ranges.
                tooltipContext.Brush = b != null ? b : this.LinearGauge.GetBrushByIndex(index, this._rangeBrushes);
                tooltipContext.Outline = o != null ? o : this.LinearGauge.GetBrushByIndex(index, this._rangeOutlines);
                tooltipContext.Thickness = range.StrokeThickness;
            }
            else if (tooltipType == "needle")
            {
                tooltipContext.Item = this.LinearGauge.Value;
                tooltipContext.ItemName = this.LinearGauge.NeedleName;
                // Without a needle name, the label is the bare value, for example "42". With a
                // name, it is "Name: 42".
                tooltipContext.Label = this.LinearGauge.NeedleName == null ?
                    this.LinearGauge.Value.ToString() : this.LinearGauge.NeedleName + ": " + this.LinearGauge.Value;
                tooltipContext.Brush = this.LinearGauge.NeedleBrush;
                tooltipContext.Outline = this.LinearGauge.NeedleOutline;
                tooltipContext.Thickness = this.LinearGauge.NeedleStrokeThickness;
            }

            return tooltipContext;
        }

        #endregion // tooltip

        #region rendering

        protected ComponentContainer Container
        {
            get { return _container; }
        }

        protected RenderingContext Context
        {
            get { return _context; }
        }

        /// <summary>
        /// Wires the view to its host container. The order matters: the scaling ratio is set before
        /// the rendering context is obtained, the viewport is sized before StyleUpdated queues an
        /// arrange, and the font is applied before the first Render.
        /// </summary>
        internal void OnContainerProvided(object container)
        {
            ComponentContainer container2 = (ComponentContainer)container;

            container2.PixelScalingRatio = LinearGauge.ActualPixelScalingRatio;
            

            _container = container2;
            _context = _container.GetRenderingContext(false);

            // subscribe to container resize
            container2.SizeChanged += this.HandleSizeChanged;

            // subscribe to container re-render
            container2.Invalidated += this.HandleInvalidated;

            // A previously obtained event proxy is unhooked and destroyed before a new one is
            // taken. A repeated call therefore does not leave the old contact handlers forwarding
            // events twice.
            if (this.EventProxy != null)
            {
                this.EventProxy.OnContactStarted -= EventProxy_OnContactStarted;
                this.EventProxy.OnContactMoved -= EventProxy_OnContactMoved;
                this.EventProxy.OnContactCompleted -= EventProxy_OnContactCompleted;
                this.EventProxy.ShouldInteract = null;

                this.EventProxy.Destroy();
            }

            this.EventProxy = _container.GetEventProxy();

            this.EventProxy.OnContactStarted += EventProxy_OnContactStarted;
            this.EventProxy.OnContactMoved += EventProxy_OnContactMoved;
            this.EventProxy.OnContactCompleted += EventProxy_OnContactCompleted;
            // The container only treats contacts as interactive when needle dragging is enabled
            // and either a drag is already in progress or the point lies on the needle. Other
            // pointer activity is left alone.
            this.EventProxy.ShouldInteract = (p) => { return this.LinearGauge.IsNeedleDraggingEnabled && (this.LinearGauge.IsDragging || this.LinearGauge.NeedleContainsPoint(p)); };

            this.OnContainerResized();

            this.StyleUpdated();

            this.Context.SetFontInfo(this._font);

            this.Render();
        }

        /// <summary>
        /// The three contact handlers forward the pointer to the gauge's mouse methods while a
        /// gauge is attached.
        /// </summary>
        private void EventProxy_OnContactCompleted(Point point, bool isFinger)
        {
            if(this.LinearGauge != null)
                this.LinearGauge.OnMouseUp(point);
        }

        private void EventProxy_OnContactMoved(Point point, bool isFinger)
        {
            if(this.LinearGauge != null)
                this.LinearGauge.OnMouseMove(point, isFinger);
        }

        private void EventProxy_OnContactStarted(Point point, bool isFinger)
        {
            if (this.LinearGauge != null)
                this.LinearGauge.OnMouseDown(point, isFinger);
        }

        /// <summary>
        /// When an arrange is still pending, it runs synchronously before painting, so the frame
        /// never shows stale geometry. Arrange clears the flag, which turns the queued MakePending
        /// callback into a no-op.
        /// </summary>
        private void HandleInvalidated(IRenderer renderContext)
        {
            if (this._scheduled)
            {
                this.Arrange();
            }

            this.Render();
        }

        private void HandleSizeChanged(double width, double height)
        {
            this.OnContainerResized();
        }

        /// <summary>
        /// Rounds the container size to whole pixels. Example: 200.6 by 49.4 becomes a 201 by 49
        /// viewport at the origin. The same rectangle is used for both gauge viewports and the
        /// event proxy, so hit testing matches what is drawn. EventProxy must already be set.
        /// </summary>
        internal void OnContainerResized()
        {
            double x = Math.Round(this.Container.Width);
            double y = Math.Round(this.Container.Height);

                        
            this.LinearGauge.Viewport = new Infragistics.Portable.Rect(0, 0, x, y);
            this.LinearGauge.BackingViewport = new Infragistics.Portable.Rect(0, 0, x, y);
            this.EventProxy.Viewport = this.LinearGauge.Viewport;
        }

        /// <summary>
        /// This method must be called by implementation classes when the arrange
        /// is complete, so this class can trigger a repaint of the scene.
        /// </summary>
        public void ArrangeComplete()
        {
            if (_container != null)
            {
                _container.Invalidate();
            }
        }

        /// <summary>
        /// Supplied by the arrange logic through SetRangeRenderOrder. Render draws these in list
        /// order, so later ranges paint over earlier ones, and null means no ranges are drawn.
        /// </summary>
        private List<Path> _rangesInOrder;

        public void SetRangeRenderOrder(List<Path> ranges) {
            this._rangesInOrder = ranges;
        }

        const double TEXT_MARGIN = 0;

        /// <summary>
        /// Paints one frame back to front: backing, scale, ranges, labels, tick paths, and finally
        /// the needle, so the needle sits on top. Nothing happens when the context reports it
        /// should not render.
        /// </summary>
        private void Render()
        {
            if (!_context.ShouldRender)
                return;

            // Scales only when the ratio is not 1. The matching Restore below uses the same test,
            // so Save and Restore stay paired.
            if (this.LinearGauge != null && this.LinearGauge.ActualPixelScalingRatio != 1d)
            {
                _context.Save();

                _context.Scale(
                     this.LinearGauge.ActualPixelScalingRatio
                    , this.LinearGauge.ActualPixelScalingRatio);
            }

            this.Context.ClearRectangle(
                  this.LinearGauge.Viewport.Left
                , this.LinearGauge.Viewport.Top
                , this.LinearGauge.Viewport.Width
                , this.LinearGauge.Viewport.Height);
            
            this.Context.RenderPath(this._backingPath);
            this.Context.RenderPath(this._scalePath);

            if (this._rangesInOrder != null) {
                for (int i = 0; i < this._rangesInOrder.Count; i++) {
                    this.Context.RenderPath(this._rangesInOrder[i]);
                }
            }

            for (int i = 0; i < this.ActiveLabels.Count; i++)
            {
                // The view font is set again before each label, so every label is drawn in _font
                // whatever state earlier drawing left in the context.
                this.Context.SetFontInfo(this._font);
                this.Context.RenderTextBlock(this.ActiveLabels[i]);
            }

            for (int i = 0; i < this.ActivePaths.Count; i++)
            {
                this.Context.RenderPath(this.ActivePaths[i]);
            }

            this.Context.RenderPath(this._needlePath);

            if (this.LinearGauge != null && this.LinearGauge.ActualPixelScalingRatio != 1d)
            {
                _context.Restore();
            }
        }

        #endregion // rendering

        #region style

        /// <summary>
        /// Takes the font from the gauge when one is set and otherwise from the container. It then
        /// caches that font's height for GetLabelSize. If the gauge has no font brush, a black one
        /// is created and assigned to it.
        /// </summary>
        internal void UpdateStyle()
        {
            if (this.LinearGauge.Font != null)
            {
                this._font = this.LinearGauge.GetFontInfo();
            }
            else
            {
                this._font = FontUtil.GetFont(Container);
            }

            if (this.Context != null)
            {
                this.Context.SetFontInfo(this._font);
            }

            this._currentFontHeight = this.GetCurrentFontHeight(this._font);

            if (this.LinearGauge.FontBrush == null)
            {
                this._fontBrush = new Brush();
                this._fontBrush.Fill = "black";
                this.LinearGauge.FontBrush = this._fontBrush;
            }
        }

        #endregion // style

        #region rendering/labels

        private Brush _fontBrush;
        private double _currentFontHeight;
        /// <summary>
        /// Fallback fill for labels that get no brush of their own. UpdateBrush replaces it with
        /// the recorded "label" default.
        /// </summary>
        Brush _labelBrush = new Brush { Fill = "black" };
        /// <summary>
        /// Used for measuring and drawing until UpdateStyle replaces it with the gauge or container
        /// font.
        /// </summary>
        private FontInfo _font = FontUtil.ToFontInfo("Verdana;" + DeviceUtils.ToFontPixelUnits(12.0));

        /// <summary>
        /// Returns zero for anything that is not a TextBlock, or for a TextBlock with null text.
        /// The view font is set before measuring, so the width matches the font used in Render.
        /// </summary>
        internal double GetDesiredWidth(object element)
        {
            if (element is TextBlock)
            {
                TextBlock tb = (TextBlock)element;
                if (tb.Text != null)
                {
                    Context.SetFontInfo(this._font);
                    return Context.MeasureTextBlockWidth(tb) + TEXT_MARGIN;
                }
            }

            return 0;
        }

        /// <summary>
        /// The width is measured per label, but the height is the single cached font height shared
        /// by all labels. A NaN cache is refilled from the container's font height.
        /// </summary>
        public Size GetLabelSize(TextBlock tb)
        {
            if (Double.IsNaN(this._currentFontHeight))
            {
                this._currentFontHeight = this.GetCurrentFontHeight(null);
            }

            double width = this.GetDesiredWidth(tb);
            double height = this._currentFontHeight;

            return new Size(width, height);
        }

        /// <summary>
        /// Labels without an explicit brush fall back to _labelBrush.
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

        internal void PositionLabel(TextBlock tb, double x, double y)
        {
            tb.CanvasLeft = x;
            tb.CanvasTop = y;
        }

        internal void PositionDrawingCanvas(double x, double y)
        {
        }

        internal void PositionTitlesCanvas(double x, double y)
        {
        }

        /// <summary>
        /// A null font means the container's current font height is used. Otherwise the height
        /// comes from the given font.
        /// </summary>
        internal double GetCurrentFontHeight(FontInfo font)
        {
            if (font == null)
            {
                return this._container.GetCurrentFontHeight();
            }
            else
            {
                return FontUtil.GetCurrentFontHeight(font);
            }
        }

        #endregion // rendering/labels

        #region arrange

        /// <summary>
        /// Coalesces arrange requests. While true, further ScheduleArrange calls queue nothing
        /// more.
        /// </summary>
        private bool _scheduled;

        /// <summary>
        /// Queues at most one arrange on the container. If no container exists yet, the flag is
        /// still set, so the next Arrange or HandleInvalidated performs the pass.
        /// </summary>
        public void ScheduleArrange()
        {
            if (this._scheduled == false)
            {
                this._scheduled = true;
                if (this._container != null)
                {
                    this._container.MakePending(delegate
                    {
                        this.Arrange();
                    });
                }
            }
        }

        /// <summary>
        /// Does nothing unless an arrange is pending. The flag is cleared before ArrangeGauge runs,
        /// so a ScheduleArrange made during the arrange queues a fresh pass instead of being lost.
        /// </summary>
        public void Arrange()
        {
            if (this._scheduled)
            {
                this._scheduled = false;
                this.LinearGauge.ArrangeGauge();
            }
        }

        /// <summary>
        /// Uses the container's ForceInvalidate rather than the Invalidate used by ArrangeComplete.
        /// It requires a container to have been provided.
        /// </summary>
        [DontObfuscate]
        public void Flush()
        {
            _container.ForceInvalidate();
        }

        #endregion // arrange

        #region ExportShapes

        /// <summary>
        /// List of shapes that should be exported.
        /// </summary>
        protected internal virtual void ExportViewShapes(LinearGaugeVisualData linearGauge)
        {
            linearGauge.ScalePath = new PathVisualData("Scale", this._scalePath);
            linearGauge.NeedlePath = new PathVisualData("Needle", this._needlePath);
            linearGauge.BackingPath = new PathVisualData("Backing", this._backingPath);

            // Each visible label is exported with its text, position, measured size and an
            // appearance resolved from its own font, with the view font as parent.
            FontInfo parentFont = this._font;

            foreach (TextBlock textBlock in this.ActiveLabels)
            {
                if (textBlock.Visibility == Visibility.Visible)
                {
                    FontInfo font = FontUtil.GetFontInfo(textBlock, parentFont);
                    LinearGraphScaleLabelVisualData labelVisualData = new LinearGraphScaleLabelVisualData();

                    labelVisualData.LabelValue = textBlock.Text;
                    labelVisualData.LabelPosition = new PointData(textBlock.CanvasLeft, textBlock.CanvasTop);
                    labelVisualData.LabelSize = SizeData.FromSize(this.GetLabelSize(textBlock));
                    labelVisualData.Appearance = AppearanceHelper.FromTextElement(textBlock, font);

                    linearGauge.ScaleLabels.Add(labelVisualData);
                }
            }

            // Every visible tick path is exported under the name "tickmarks", one visual-data
            // entry per path.
            foreach (Path p in this.ActivePaths)
            {
                if (p.Visibility == Visibility.Visible)
                {
                    LinearGraphScaleTickmarkVisualData tickmark = new LinearGraphScaleTickmarkVisualData();
                    tickmark.TickPath = new PathVisualData("tickmarks", p);

                    linearGauge.ScaleTickmarks.Add(tickmark);
                }
            }

            // Ranges are exported in the same order Render draws them, taken from the list given
            // to SetRangeRenderOrder.
            foreach (Path p in this._rangesInOrder)
            {
                if (p.Visibility == Visibility.Visible)
                {
                    LinearGraphRangeVisualData rangeVisualData = new LinearGraphRangeVisualData();
                    PathVisualData pathVisualData = new PathVisualData("range", p);

                    rangeVisualData.RangePath = pathVisualData;

                    linearGauge.Ranges.Add(rangeVisualData);
                }
            }
        }

        #endregion // ExportShapes

        #region PATH HELPER METHODS

        #region range path

        /// <summary>
        /// Range paths from RangePathCreate are tracked in ActiveRangePaths. Activate and
        /// Deactivate only toggle Visibility, and Destroy only drops the path from that list.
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
            this.ActiveRangePaths.Remove(p);
        }

        public Path RangePathCreate()
        {
            Path p = new Path();
            this.ActiveRangePaths.Add(p);
            return p;
        }
        #endregion // range path

        #region title

        /// <summary>
        /// Titles follow the same pool pattern: Create adds to ActiveTitles, Activate and
        /// Deactivate switch Visibility, and Destroy removes the entry.
        /// </summary>
        public void TitleActivate(TextBlock tb)
        {
            tb.Visibility = Visibility.Visible;
        }

        public void TitleDeactivate(TextBlock tb)
        {
            tb.Visibility = Visibility.Collapsed;
        }

        public void TitleDestroy(TextBlock tb)
        {
            this.ActiveTitles.Remove(tb);
        }

        public TextBlock TitleCreate()
        {
            TextBlock tb = new TextBlock();
            this.ActiveTitles.Add(tb);
            return tb;
        }

        #endregion // title

        #region path

        /// <summary>
        /// Tick paths live in ActivePaths. Render draws each one, and ExportViewShapes exports only
        /// the visible ones.
        /// </summary>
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
            this.ActivePaths.Remove(p);
        }

        public Path PathCreate()
        {
            Path p = new Path();
            this.ActivePaths.Add(p);
            return p;
        }

        #endregion // path

        #region label

        /// <summary>
        /// Labels live in ActiveLabels. Hiding one through LabelDeactivate also excludes it from
        /// ExportViewShapes.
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
            this.ActiveLabels.Remove(tb);
        }

        public TextBlock LabelCreate()
        {
            TextBlock tb = new TextBlock();
            this.ActiveLabels.Add(tb);
            return tb;
        }

        #endregion // label

        #endregion // PATH HELPER METHODS

        /// <summary>
        /// Returns null before OnInit has created the tooltip context. Otherwise it reports the
        /// stored index, point and type with that context.
        /// </summary>
        internal ToolTipInfo GetToolTipInfo()
        {
            if (this.ToolTipContext == null)
            {
                return null;
            }

            return new ToolTipInfo
            {
                Index = this._tooltipIndex,
                Point = this._tooltipPoint,
                Type = this._tooltipType,
                DataContext = this.ToolTipContext
            };
        }

        public Infragistics.Portable.Controls.EventProxy EventProxy { get; set; }

        /// <summary>
        /// Pushes the gauge's current scaling ratio to the container and queues a new arrange. It
        /// is ignored until both the container and the gauge are present.
        /// </summary>
        internal void PixelScalingRatioChanged()
        {
            if (_container != null && LinearGauge != null)
            {
                _container.PixelScalingRatio = LinearGauge.ActualPixelScalingRatio;
                this.ScheduleArrange();
            }
        }
    }
}
