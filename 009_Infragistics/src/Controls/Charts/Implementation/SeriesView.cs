/*
 * Draws one chart series onto canvas rendering contexts whenever a render scheduler asks for it. A
 * change calls MakeDirty, which sets IsDirty and queues the view with CurrentScheduler only once.
 * Undirty clears that flag and runs Render. Render clears the old area, draws into the hit-test
 * context using per-series colors from GetHitBrush, then draws into the main context inside the
 * viewport clip, with opacity and an optional drop shadow. The shapes themselves come from the
 * RenderOverride and RenderMarkersOverride hooks. AttachToChart picks the context and scheduler
 * that MakeDirty and Render depend on.
 */
using System;
using Infragistics.Portable.Shapes;
using Infragistics.Portable.DataSources;
using System.Windows;
using Infragistics.Collections;
using Infragistics.Controls.Diagram;
using Infragistics.Portable;
using Infragistics.Portable.RenderingTransaction;
using Infragistics.Portable.Controls;
namespace Infragistics.Controls.Charts.Implementation
{
	internal class SeriesView : Infragistics.Portable.Controls.ISchedulableRender, Infragistics.Controls.Charts.Implementation.IProvidesViewport
	{
        private Infragistics.Portable.Graphics.Shapes.Rectangle _backgroundRect;
        private Infragistics.Portable.Graphics.Media.Brush _transparent;
        /// <summary>
        /// Spacing between series values in GetHitBrush: the value for each series is (UniqueIndex
        /// + 1) times this number.
        /// </summary>
        internal const int ITEM_ALLOCATION = 1000;
        internal const int HIT_THICKNESS_AUGMENT = 3;
        internal const int TOUCH_HIT_THICKNESS_AUGMENT = 10;
        [Infragistics.Portable.Runtime.Weak]
        protected virtual Series Model
        {
            get;
            set;
        }
        private Infragistics.Portable.Rect _viewport;
        internal bool MouseButtonUserReleased
        {
            get;
            set;
        }
        /// <summary>
        /// Area this view drew last. It stays Empty until the first Render, which substitutes the
        /// Viewport. Render copies it before drawing, so the hit context clears the old area even
        /// if the viewport has since moved.
        /// </summary>
        private Rect _renderedRect = Rect.Empty;
        /// <summary>
        /// GetHitBrush reuses this single brush and overwrites its color on each call, so any
        /// reference returned earlier also shows the new color.
        /// </summary>
        private Infragistics.Portable.Graphics.Media.Brush _hitBrush = new Infragistics.Portable.Graphics.Media.Brush();
        private SeriesComponentsFromView _seriesComponentsFromView = new SeriesComponentsFromView();
        /// <summary>
        /// ScalingRatioOverride starts as NaN, so GetScalingRatio falls through to the viewer's
        /// ratio. New views start visible and are not thumbnails.
        /// </summary>
        public SeriesView(Series model)
        {
            this.ScalingRatioOverride = double.NaN;
            this.IsVisible = true;
            this.Model = model;
            this.IsThumbnailView = false;
            this._backgroundRect = new Infragistics.Portable.Graphics.Shapes.Rectangle();
            this.MouseButtonUserReleased = false;
        }
        /// <summary>
        /// Does nothing until the model's interactivity is loaded.
        /// </summary>
        internal virtual void HideTooltip()
        {
            if (this.Model.IsInteractivityLoaded)
            {
                this.Model.SeriesInteractionManager.HideTooltip(this.Model);
            }
        }
        protected internal DataContext ToolTipContext
        {
            get;
            set;
        }

        /// <summary>
        /// Thumbnail views skip all of these defaults. Other views set the legend template types,
        /// create the tooltip DataContext tied to the model, set a cubic transition easing and
        /// apply the drop-shadow defaults, overwriting any earlier values on the model.
        /// </summary>
        public virtual void OnInit()
        {
            if (!this.IsThumbnailView)
            {
                this.Model.DefaultLegendItemTemplateType = Infragistics.Core.Controls.Charts.StandardLegendItems.ScatterLightning;
                this.Model.DefaultLegendItemBadgeTemplateType = Infragistics.Core.Controls.Charts.StandardLegendBadges.Square;
                this.Model.DefaultDiscreteLegendItemTemplateType = Infragistics.Core.Controls.Charts.StandardLegendItems.HighlightItem;
                this.ToolTipContext = new DataContext();
                this.ToolTipContext.Series = this.Model;
                this.Model.TransitionInEasingFunction = new Core.EasingFunctionHandler(Core.EasingFunctions.CubicEase);
                this.ApplyDropShadowDefaultSettings();
            }
        }

        public virtual Infragistics.Portable.Rect GetEffectiveViewport()
        {
            return this.Model.GetEffectiveViewport(this);
        }

        /// <summary>
        /// Visual changes only schedule a redraw; nothing is drawn here.
        /// </summary>
        public virtual void OnVisualPropertiesChanged()
        {
            this.MakeDirty();
        }

        public virtual void Destroy()
        {
        }

        public bool IsDirty
        {
            get;
            set;
        }

        /// <summary>
        /// Returns 0 when the view is detached. In a map, a geographic series returns its own
        /// position in Series. A non-geographic series returns its own position if it is listed;
        /// otherwise it returns the position of the geographic series whose ResolveHostedSeries is
        /// this model; failing both, it returns the negative IndexOf result.
        /// </summary>
        public virtual int Index 
        {
            get
            {
                if (this.Model == null || this.Model.SeriesViewer == null)
                {
                    return 0;
                }
                if (this.Model.SeriesViewer.IsMap)
                {
                    if (this.Model.IsGeographic)
                    {
                        return this.Model.SeriesViewer.Series.IndexOf(this.Model);
                    }
                    else
                    {
                        int vi = this.Model.SeriesViewer.Series.IndexOf(this.Model);
                        if (vi >= 0)
                        {
                            return vi;
                        }
                        for (int i = 0; i < this.Model.SeriesViewer.Series.Count; i++)
                        {
                            if (this.Model.SeriesViewer.Series[i].IsGeographic &&
                                this.Model.SeriesViewer.Series[i].ResolveHostedSeries() == this.Model)
                            {
                                return i;
                            }
                        }
                        return vi;
                    }
                }
                // In a chart the count starts at the number of axes, but only when the grid is
                // drawn behind the series or the ticks; a null Chart leaves it at 0.
                var chart = this.Model.Chart;
                var axisCount = 0;
                if (chart != null)
                {
                    if (chart.GridMode == GridMode.BehindSeries || chart.GridMode == GridMode.BehindTicks)
                    {
                        axisCount = chart.Axes.Count;
                    }
                }

                // Adds one for each earlier series, with a stacked series counting as its
                // sub-series. Example: GridMode BehindSeries with 2 axes, preceded by a stacked
                // series of 3 sub-series and one plain series, gives 2 + 3 + 1 = 6. If the model
                // is not in Series, the loop counts every series.
                var unstackedOffset = 0;
                for (var i = 0; i < this.Model.SeriesViewer.Series.Count; i++)
                {
                    if (object.ReferenceEquals(this.Model.SeriesViewer.Series[i], this.Model))
                    {
                        break;
                    }
                    if (this.Model.SeriesViewer.Series[i].IsStacked)
                    {
                        unstackedOffset += this.Model.SeriesViewer.Series[i].GetSubSeriesCount();
                    }
                    else
                    {
                        unstackedOffset++;
                    }
                }

                return axisCount + unstackedOffset;
            }
        }

        /// <summary>
        /// Does nothing while the model has no SeriesViewer. The IsDirty guard means repeated calls
        /// before the next Undirty queue the view only once, passing both contexts to the
        /// scheduler.
        /// </summary>
        protected virtual void MakeDirty()
        {
            if (this.Model.SeriesViewer == null)
            {
                return;
            }
            if (!this.IsDirty)
            {
                this.IsDirty = true;
                this.CurrentScheduler.Schedule(this.Context, this.HitContext);
            }
            
        }

        /// <summary>
        /// The flag is cleared before Render, so a MakeDirty raised during drawing queues another
        /// pass instead of being swallowed by a flag that is still set.
        /// </summary>
        public void Undirty(bool clearRect)
        {
            this.IsDirty = false;
            this.Render(clearRect);
        }

        public void OnRenderFrame()
        {
            this.MakeDirty();
        }

        /// <summary>
        /// Created on first use and then cached; all four ARGB components are zero, making the
        /// color fully transparent.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush GetTransparentBrush()
        {
            if (this._transparent == null)
            {
                this._transparent = new Infragistics.Portable.Graphics.Media.Brush()
                {
                    Color = Infragistics.Portable.Graphics.Media.Color.FromArgb(0, 0, 0, 0)
                };
            }

            return _transparent;
        }

        /// <summary>
        /// NaN means no override; any other value, including 1, replaces the viewer's ratio.
        /// </summary>
        internal double ScalingRatioOverride { get; set; } 

        /// <summary>
        /// Precedence is a non-NaN ScalingRatioOverride, then the viewer's ActualPixelScalingRatio,
        /// then 1.0 when the view is detached.
        /// </summary>
        private double GetScalingRatio()
        {
            if (!double.IsNaN(this.ScalingRatioOverride))
            {
                return this.ScalingRatioOverride;
            }
            else if (this.Model.SeriesViewer != null)
            {
                return this.Model.SeriesViewer.ActualPixelScalingRatio;
            }

            return 1.0;
        }

        /// <summary>
        /// Works in three passes: clearing and background on the main context, drawing into the hit
        /// context, then visible drawing into the main context. With no main context it returns at
        /// once. When the pixel ratio is not 1, each pass wraps its drawing in Save, Scale and
        /// Restore, so the hooks work in unscaled units.
        /// </summary>
        protected void Render(bool clearRect)
        {
            if (this.Context == null)
            {
                return;
            }

            //Clear the canvas where the series was rendered.
            if (this._renderedRect.IsEmpty)
            {
                this._renderedRect = this.Viewport;
            }

            // Copied before any RenderOverride call resets _renderedRect, so the hit clear below
            // removes what was drawn on the previous pass.
            Rect renderedRect = this._renderedRect;
            // The main context is cleared over the whole container; an alternate view uses its own
            // viewport instead. This step needs the model to have a SeriesViewer.
            Rect containerRect = this.Model.SeriesViewer.GetContainerRect();
            double x = containerRect.Left;
            double y = containerRect.Top;
            double width = containerRect.Width;
            double height = containerRect.Height;
            double pixelRatio = this.GetScalingRatio();

            if (this.IsAlternateView)
            {
                x = this.Viewport.Left;
                y = this.Viewport.Top;
                width = this.Viewport.Width;
                height = this.Viewport.Height;
            }

            //render the series
            if (this.Context.ShouldRender)
            {
                if (pixelRatio != 1d)
                {
                    this.Context.Save();
                    this.Context.Scale(pixelRatio, pixelRatio);
                }
                if (clearRect)
                {
                    this.Context.ClearRectangle(x, y, width, height);
                }
                // The plot-area background is repainted only when clearing and only when the
                // viewport is not empty, because the clear above erased it.
                if (clearRect && this.Model.SeriesViewer.PlotAreaBackground != null && !this.Viewport.IsEmpty)
                {

                    this._backgroundRect.CanvasTop = this.Viewport.Top;
                    this._backgroundRect.CanvasLeft = this.Viewport.Left;
                    this._backgroundRect.Width = this.Viewport.Width;
                    this._backgroundRect.Height = this.Viewport.Height;
                    this._backgroundRect.Fill = this.Model.SeriesViewer.PlotAreaBackground;

                    this.Context.RenderRectangle(this._backgroundRect);
                }
                if (pixelRatio != 1d)
                {
                    this.Context.Restore();
                }
            }

            // Hidden views skip hit drawing. The same hooks run here with isHitContext true, so
            // subclasses can paint hit colors instead of visible ones.
            if (this.HitContext != null &&
                this.IsVisible &&
                this.HitContext.ShouldRender)
            {
                if (this.Model.SeriesViewer != null && pixelRatio != 1d)
                {
                    this.HitContext.Save();
                    this.HitContext.Scale(pixelRatio, pixelRatio);

                }
                if (!renderedRect.IsEmpty && clearRect)
                {
                    this.HitContext.ClearRectangle(renderedRect.Left, renderedRect.Top, renderedRect.Width, renderedRect.Height);
                }

                this.SetupAppearance(true);
                this.RenderOverride(this.HitContext, true);
                this.RenderMarkersOverride(this.HitContext, true);
                if (pixelRatio != 1d)
                {
                    this.HitContext.Restore();
                }
            }

            if (this.Context.ShouldRender && this.IsVisible)
            {
                if (pixelRatio != 1d)
                {
                    this.Context.Save();
                    this.Context.Scale(pixelRatio, pixelRatio);
                }

                // This inner Save scopes the clip and opacity set below; the matching Restore
                // after drawing removes them.
                this.Context.Save();

                //set window rect for plot area
                if (!IsThumbnailView && this.Model.CustomClipRect != null && !this.Model.CustomClipRect.IsEmpty)
                {

                    if (this.Model.CustomClipRect.Width != 1 || this.Model.CustomClipRect.Height != 1)
                    {
                        this.Context.SetRectangleClip(new Rect(Viewport.Left + Viewport.Width * this.Model.CustomClipRect.Left,
                                                                    Viewport.Top + Viewport.Height * this.Model.CustomClipRect.Top,
                                                                    Viewport.Width * this.Model.CustomClipRect.Width,
                                                                    Viewport.Height * this.Model.CustomClipRect.Height));

                    }
                    else
                    {
                        this.Context.SetRectangleClip(this.Viewport);
                    }
                }
                else
                {
                    this.Context.SetRectangleClip(this.Viewport);
                }

                this.SetupAppearance(false);
                this.Context.SetOpacity(this.Model.Opacity);

                //we only want drop shadow, when it's supported, not an affected thumbnail & of course enabled
                if (this.Model.IsDropShadowEnabled && this.Model.IsDropShadowSupported && !this.IsThumbnailView)
                {
                    // Single-shadow mode enables the shadow with zero blur. It draws the series
                    // into the viewer's shared shadow canvas, cleared over the container first,
                    // then draws that canvas onto the main context as one image. The other mode
                    // uses ShadowBlur and draws the series straight onto the main context.
                    if (this.Model.UseSingleShadow)
                    {
                        this.Context.EnableDropShadow(this.Model.ShadowColor.ColorString, 0.0, this.Model.ShadowOffsetX, this.Model.ShadowOffsetY);

                        //render shadow image
                        var shadowContext = this.Model.SeriesViewer.View.ViewManager.ShadowContext;
                        var shadowCanvas = this.Model.SeriesViewer.View.ViewManager.ShadowCanvas;
                        if (pixelRatio != 1d)
                        {
                            shadowContext.Save();
                            shadowContext.Scale(pixelRatio, pixelRatio); 
                        }
                        
                        shadowContext.ClearRectangle(containerRect.Left, containerRect.Top, containerRect.Width, containerRect.Height);
                        this.RenderOverride(shadowContext, false); 
                        this.RenderMarkersOverride(shadowContext, false); 
                        this.Context.DrawImage(shadowCanvas, 1, 0, 0, containerRect.Width, containerRect.Height);
                        if (pixelRatio != 1d)
                        {
                            shadowContext.Restore();
                        }
                    }
                    else
                    {
                        this.Context.EnableDropShadow(this.Model.ShadowColor.ColorString, this.Model.ShadowBlur, this.Model.ShadowOffsetX, this.Model.ShadowOffsetY);
                        this.RenderOverride(this.Context, false);
                        this.RenderMarkersOverride(this.Context, false);
                    }

                    // The shadow is switched off again so that later drawing on this context does
                    // not get it.
                    this.Context.DisableDropShadow();
                }
                else
                {
                    this.RenderOverride(this.Context, false);
                    this.RenderMarkersOverride(this.Context, false);
                }

                this.Context.SetOpacity(1.0);
                this.Context.Restore();

                if (pixelRatio != 1d)
                {
                    this.Context.Restore();
                }
            }
        }

        /// <summary>
        /// Routes to the hit hook or the visible hook. SetupMarkerAppearance, GetCurrentItem and
        /// SetupAppearance use the same isHitContext switch, so one drawing routine can serve both
        /// contexts.
        /// </summary>
        protected void SetupItemAppearance(object item, int index, bool isHitContext)
        {
            if (isHitContext)
            {
                this.SetupItemHitAppearanceOverride(item, index);
            }
            else
            {
                this.SetupItemAppearanceOverride(item, index);
            }
        }

        protected void SetupMarkerAppearance(object item, int index, bool isHitContext)
        {
            if (isHitContext)
            {
                this.SetupMarkerHitAppearanceOverride(item, index);
            }
            else
            {
                this.SetupMarkerAppearanceOverride(item, index);
            }
        }

        protected object GetCurrentItem(int index, bool isHitContext)
        {
            if (isHitContext)
            {
                return this.GetHitItem(index);
            }
            else
            {
                return this.GetItem(index);
            }
        }

        /// <summary>
        /// The base view has no items; both getters return null unless overridden.
        /// </summary>
        protected virtual object GetHitItem(int index)
        {
            return null;
        }

        protected virtual object GetItem(int index)
        {
            return null;
        }
        protected virtual void SetupItemAppearanceOverride(object item, int index) { }
        protected virtual void SetupMarkerAppearanceOverride(object item, int index) { }

        protected virtual void SetupItemHitAppearanceOverride(object item, int index) { }
        protected virtual void SetupMarkerHitAppearanceOverride(object item, int index) { }


        protected void SetupAppearance(bool isHitContext)
        {
            if (isHitContext)
            {
                this.SetupHitAppearanceOverride();
            }
            else
            {
                this.SetupAppearanceOverride();
            }
        }

        protected virtual void SetupAppearanceOverride() { }
        protected virtual void SetupHitAppearanceOverride() { }

        protected virtual Infragistics.Portable.Graphics.Media.Brush GetHitBrush(int index)
        {
            return GetHitBrush();
        }

        /// <summary>
        /// Encodes the series as an opaque color. The value (UniqueIndex + 1) * ITEM_ALLOCATION is
        /// split into three 6-bit groups for red, green and blue, each shifted left by 2, so the
        /// low two bits of every channel are zero. Example: UniqueIndex 0 gives 1000. 1000 &amp; 63
        /// = 40, so red is 160; 1000 &gt;&gt; 6 = 15, so green is 60; blue is 0. Only the low 18
        /// bits of the value reach the color.
        /// </summary>
        protected virtual Infragistics.Portable.Graphics.Media.Brush GetHitBrush()
        {

            int series = (this.Model.UniqueIndex + 1) * SeriesView.ITEM_ALLOCATION;

            int r = (series & 0x3f) << 2;
            series = series >> 6;
            int g = (series & 0x3f) << 2;
            int b = ((series >> 6) & 0x3f) << 2;

            Infragistics.Portable.Graphics.Media.Color color = Infragistics.Portable.Graphics.Media.Color.FromArgb(255, (byte)r, (byte)g, (byte)b);
            this._hitBrush.Color = color;

            return this._hitBrush;
        }
        /// <summary>
        /// The base version only records the viewport as the rendered area. An override that skips
        /// the base call leaves the earlier rect to be cleared on the next pass.
        /// </summary>
        protected virtual void RenderOverride(Infragistics.Portable.RenderingContext context, bool isHitContext)
        {
            //store the rendered rect so we can mask it at render

            this._renderedRect = this.Viewport;
        }
        protected virtual void RenderMarkersOverride(Infragistics.Portable.RenderingContext context, bool isHitContext) { }

        #region visual state handling

        internal void OnTemplateProvided()
        {
        }

        internal void GoToMouseOverState()
        {
        }

        internal void GoToNormalState()
        {
        }

        #endregion

        /// <summary>
        /// Returns the same instance on every call, created together with the view.
        /// </summary>
        internal SeriesComponentsFromView GetSeriesComponentsFromView() { return this._seriesComponentsFromView; }

        internal void SetMarkerCanvas(Infragistics.Portable.Components.UI.Controls.Canvas canvas)
        {
        }

        internal bool Ready()
        {
            return true;
        }

        protected internal virtual void OnSeriesDetached()
        {
        }

        protected internal virtual void OnSeriesAttached()
        {
        }

        #region Internal Helpers
        /// <summary>
        /// Setting ActualBrush to null resets it, while BindActualToUserBrush copies the user-set
        /// Brush across; the outline pair below works the same way.
        /// </summary>
        internal void ResetActualBrush()
        {
            this.Model.ActualBrush = null;
        }
        internal void BindActualToUserBrush()
        {
            this.Model.ActualBrush = this.Model.Brush;
        }
        internal void ResetActualOutlineBrush()
        {
            this.Model.ActualOutline = null;
        }
        internal void BindActualToUserOutline()
        {
            this.Model.ActualOutline = this.Model.Outline;
        }

        /// <summary>
        /// Returns the sender only when it is a DataContext; any other type, or null, gives null
        /// without throwing.
        /// </summary>
        internal DataContext GetDataContextFromSender(object sender) 
        {
            if (sender is DataContext)
            {
                return (DataContext)sender;
            }
            return null;
        } 
        #endregion Internal Helpers

        protected Infragistics.Portable.RenderingContext Context { get; set; }

        protected Infragistics.Portable.RenderingContext HitContext { get; set; }
        /// <summary>
        /// Stores the main and hit contexts used by Render and passed to Schedule by MakeDirty. A
        /// null hit context only skips hit drawing.
        /// </summary>
        protected internal virtual void OnContextProvided(Infragistics.Portable.RenderingContext context, Infragistics.Portable.RenderingContext hitContext)
        {
            this.Context = context;
            this.HitContext = hitContext;
        }

        protected internal Rect Viewport
        {
            get
            {
                return this._viewport;
            }
            set
            {
                this._viewport = value;
            }
        }

        /// <summary>
        /// Used as WindowRect only when IsAlternateView is set.
        /// </summary>
        protected internal Rect AlternateWindow { get; set; }
        /// <summary>
        /// Precedence is the alternate window, then StandardRect for thumbnails, then Empty when
        /// detached, and otherwise the viewer's ActualWindowRect.
        /// </summary>
        protected internal virtual Rect WindowRect 
        {
            get 
            {
                if (this.IsAlternateView)
                {
                    return this.AlternateWindow;
                }
                if (this.IsThumbnailView)
                {
                    return SeriesViewer.StandardRect;
                }
                if (this.Model.SeriesViewer == null)
                {
                    return Rect.Empty;
                }
                return this.Model.SeriesViewer.ActualWindowRect;
            }
        }

        #region IThumbnail Members

        private bool _isThumbnailView;
        public bool IsThumbnailView
        {
            get
            {
                return this._isThumbnailView;
            }
            set
            {
                this._isThumbnailView = value;
            }
        }

        #endregion

        /// <summary>
        /// Does nothing for a null viewer. Otherwise it unregisters this view, and any thumbnail
        /// view, from the schedulers they were registered with. CurrentScheduler keeps its value.
        /// </summary>
        internal void DetachFromChart(SeriesViewer oldSeriesViewer)
        {
            if (oldSeriesViewer != null)
            {
                this.CurrentScheduler.UnRegister(this);
                if (this.Model.ThumbnailView != null)
                {
                    this.Model.ThumbnailView.CurrentScheduler.UnRegister(this.Model.ThumbnailView);
                }
            }
        }

        protected internal CanvasRenderScheduler CurrentScheduler { get; set; }
        /// <summary>
        /// Chooses the overlay or the main context, with the matching scheduler, according to
        /// UseOverlayScheduler. The context is read from the model's SeriesViewer while
        /// registration uses newSeriesViewer, so the model must already point to a viewer.
        /// Thumbnail and alternate views move to the new viewer's schedulers and are dirtied, then
        /// this view is dirtied so it draws on the new viewer.
        /// </summary>
        internal void AttachToChart(SeriesViewer newSeriesViewer)
        {
            if (newSeriesViewer != null)
            {
                if (this.Model.UseOverlayScheduler)
                {
                    this.Context = this.Model.SeriesViewer.View.OverlayContext;
                    newSeriesViewer.View.OverlayScheduler.Register(this);
                    this.CurrentScheduler = newSeriesViewer.View.OverlayScheduler;
                }
                else
                {
                    this.Context = this.Model.SeriesViewer.View.MainContext;
                    newSeriesViewer.CanvasRenderScheduler.Register(this);
                    this.CurrentScheduler = newSeriesViewer.CanvasRenderScheduler;
                }
                //reregister the thumbnails
                if (this.Model.ThumbnailView != null)
                {
                    newSeriesViewer.ThumbnailCanvasRenderScheduler.Register(this.Model.ThumbnailView);
                    this.Model.ThumbnailView.CurrentScheduler = newSeriesViewer.ThumbnailCanvasRenderScheduler;

                    this.Model.ThumbnailView.MakeDirty();
                }

                if (this.Model.IsInteractivityLoaded)
                {

                    foreach (string viewIdentifier in this.Model.SeriesInteractionManager.AlternateViews.Keys)
                    {
                        newSeriesViewer.AlternateViewRenderScheduler.Register(this.Model.SeriesInteractionManager.AlternateViews[viewIdentifier]);
                        this.Model.SeriesInteractionManager.AlternateViews[viewIdentifier].CurrentScheduler = newSeriesViewer.AlternateViewRenderScheduler;
                        this.Model.SeriesInteractionManager.AlternateViews[viewIdentifier].MakeDirty();
                    }
                }

                this.MakeDirty();
            }
        }

        /// <summary>
        /// Only forwards to PostRenderOverride, which is empty in the base view.
        /// </summary>
        public void PostRender()
        {
            this.PostRenderOverride();
        }

        protected virtual void PostRenderOverride() 
        {
        }

        internal virtual DataContext GetDataContextByIndex(int itemIndex)
        {
            return null;
        }

        /// <summary>
        /// Gives the thumbnail view the surface's drawing target, so the model must have a
        /// ThumbnailView. PrepAltSurface below does the same for this view itself.
        /// </summary>
        internal void PrepSurface(RenderSurface surface)
        {
            this.Model.ThumbnailView.Context = surface.Surface;
        }

        protected internal virtual void ExportViewShapes(object svd) {}

        public bool DuringInit { get; set; }

        /// <summary>
        /// Skipped during init and when detached. When the resolved legend (the model's own legend,
        /// otherwise the viewer's) holds this series' item, the item is removed, rebuilt through
        /// ProvideLegendItem, and put back with AddChildInOrder. The badge's SkipDetachCleanup flag
        /// stays true across the removal and re-adding and is cleared afterwards.
        /// </summary>
        internal void UpdateLegendItemVisual()
        {
            if (this.DuringInit)
            {
                return;
            }
            if (this.Model.SeriesViewer != null)
            {
                LegendBase legend = this.Model.Legend != null
                    ? this.Model.Legend
                    : this.Model.SeriesViewer.Legend;
                if (legend != null && this.Model.LegendItem != null && legend.ContainsChild(this.Model.LegendItem))
                {
                    this.Model.CurrentLegendBadge.SkipDetachCleanup = true;

                    legend.RemoveChild(this.Model.LegendItem);

                    // The item's Content is cast to DataContext, so ProvideLegendItem must return
                    // a ContentControl whose content is one; it then receives the current actual
                    // brush, outline and thickness.
                    Infragistics.Portable.Components.UI.ContentControl item =(Infragistics.Portable.Components.UI.ContentControl)this.Model.ProvideLegendItem();

                    ((DataContext)item.Content).ActualItemBrush = this.Model.ActualBrush;
                    ((DataContext)item.Content).Outline = this.Model.Outline;
                    ((DataContext)item.Content).Thickness = this.Model.Thickness;
                    
                    legend.AddChildInOrder(this.Model.LegendItem, this.Model);

                    this.Model.CurrentLegendBadge.SkipDetachCleanup = false;
                }
            }
        }

        internal void OnLegendItemVisibilityChanged()
        {
            // Passes ActualLegend as both the old and the new legend.
            this.Model.AssertLegendItems(this.Model.ActualLegend, this.Model.ActualLegend);
        }

        internal void OnTitlePropertyChanged()
        {
            this.UpdateLegendItemVisual();
        }

        /// <summary>
        /// Reports the current viewport and the window chosen by the WindowRect precedence.
        /// </summary>
        public void GetViewInfo(out Infragistics.Portable.Rect viewportRect, out Infragistics.Portable.Rect windowRect)
        {
            viewportRect = this.Viewport;
            windowRect = this.WindowRect;
        }

        internal bool HasSurface()
        {
            return this.Context != null;
        }

        protected bool IsVisible { get; set; }

        public bool IsAlternateView { get; set; }

        /// <summary>
        /// Only Visible counts as visible. Render still clears and repaints the background for
        /// hidden views but skips hit drawing and series drawing.
        /// </summary>
        public virtual void VisibilityChanged()
        {
            this.IsVisible = this.Model.Visibility == Infragistics.Portable.Components.UI.Visibility.Visible;
            this.MakeDirty();
        }

        internal void RemoveToolTipFromCurrentParent()
        {
            this.Model.SeriesInteractionManager.RemoveToolTipFromCurrentParent(this.Model);
        }

        /// <summary>
        /// The defaults are a half-transparent grey with blur 5 and an offset of 5 to the right and
        /// 5 down.
        /// </summary>
        protected virtual void ApplyDropShadowDefaultSettings()
        {
            Infragistics.Portable.Graphics.Media.Color defaultColor = new Infragistics.Portable.Graphics.Media.Color();
            defaultColor.ColorString = "rgba(95,95,95,0.5)";
            this.Model.ShadowColor = defaultColor;
            this.Model.ShadowBlur = 5.0;
            this.Model.ShadowOffsetX = 5.0;
            this.Model.ShadowOffsetY = 5.0;
        }

        internal void HandleIsDropShadowEnabledChanged() { }

        /// <summary>
        /// Thumbnail views and detached views skip this; all others ask the viewer to ensure its
        /// size.
        /// </summary>
        public void PreRender()
        {
            if (this.Model.SeriesViewer != null && !this.IsThumbnailView)
            {
                this.Model.SeriesViewer.EnsureCorrectSize();
            }
        }

        public bool IsValid()
        {
            return true;
        }


        public void PrepAltSurface(RenderSurface surface)
        {
            this.Context = surface.Surface;
        }

        public string AlternateViewIdentifier { get; set; }
        /// <summary>
        /// Delegates to LegendTemplates without using any view state.
        /// </summary>
        internal Infragistics.Portable.Components.Data.DataTemplate ResolveLegendItemTemplate(Infragistics.Core.Controls.Charts.StandardLegendItems type_)
        {
            return LegendTemplates.ResolveLegendItemTemplate(type_);
        }
	}
}
