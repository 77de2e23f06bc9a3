/*
 * Connects a series viewer's view to the host component container and manages what hangs off it.
 * OnContainerProvided wires the render and overlay schedulers, the content manager, event handlers
 * and the background, main, overlay and hit rendering contexts; passing null destroys the event
 * proxy and drops those contexts. The class also keeps a lazily created info box whose children
 * are synced to a pending list in ShowInfoBox, hidden rendering contexts for tile zoom keyed by
 * tile ID, and restartable timers for clearing the tile cache and ending zoom. Members that read
 * Container, such as offsets, tiles, timers and anti-aliasing, need OnContainerProvided to have
 * run first, because only that method sets it.
 */
using Infragistics.Portable;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class SeriesViewerViewManager
	{
		/// <summary>
		/// The owning view. Its Model supplies the schedulers, series, viewport and scaling ratios
		/// used throughout. It is set once, in the constructor.
		/// </summary>
		[Weak]
		private SeriesViewerView _owner = null;
		private ComponentContainer _container;
		/// <summary>
		/// Keeps the container-backed hit context, so switching the hit-test mode away from
		/// Computational and back reuses it instead of requesting another context.
		/// </summary>
		private RenderingContext _cachedHitContext;

		internal Infragistics.Portable.RenderingContext BackgroundContext { get; set; }
		internal Infragistics.Portable.RenderingContext OverlayContext { get; set; }
		internal Infragistics.Portable.RenderingContext MainContext { get; set; }
		internal Infragistics.Portable.RenderingContext HitContext { get; set; }

		internal Infragistics.Portable.Controls.EventProxy EventProxy { get; set; }
		internal Infragistics.Portable.RenderingContext ShadowContext { get; set; }
		internal object[] ShadowCanvas { get; set; }

        public SeriesViewerViewManager(SeriesViewerView owner)
		{
			this._owner = owner;
			// The owner is switched to delta zoom as soon as the manager is built.
			this._owner.UseDeltaZoom = true;
		}

        /// <summary>
        /// When the host supplies GetInitialScalingRatio, its result is clamped by DeviceUtils and
        /// stored. Without it, the ratio is written back to 1.0, but only when it currently
        /// differs. The interaction ratio changes only when its own delegate is set; otherwise it
        /// keeps its current value.
        /// </summary>
        public void InitializeScalingRatio()
        {
            if (this.GetInitialScalingRatio != null)
            { this._owner.Model.ActualPixelScalingRatio = Infragistics.Portable.DeviceUtils.ClampPixelScalingRatio(this.GetInitialScalingRatio()); }
            else if (this._owner.Model.ActualPixelScalingRatio != 1.0)
            {
                this._owner.Model.ActualPixelScalingRatio = 1.0;
            }

            if (this.GetInitialInteractionScalingRatio != null)
            {
                this._owner.Model.ActualInteractionPixelScalingRatio = Infragistics.Portable.DeviceUtils.ClampPixelScalingRatio(this.GetInitialInteractionScalingRatio());
            }
        }

        public void OnDetachedFromUI()
        {
        }

        public void OnAttachedToUI()
        {
        }

        /// <summary>
        /// Optional host delegate for the starting pixel scaling ratio. Null means 1.0 is used.
        /// </summary>
        public Func<double> GetInitialScalingRatio { get; set; }

        public Func<double> GetInitialInteractionScalingRatio { get; set; }
        internal ComponentContainer Container
        {
			get
			{
				return this._container;
			}
		}

		public void OnContainerProvided(object theContainer)
		{
			// A null container detaches the view. The proxy is destroyed before its reference is
			// cleared, and the four rendering contexts are dropped.
			if (theContainer == null)
			{
				if (this.EventProxy != null)
					this.EventProxy.Destroy();
				this.BackgroundContext = null;
				this.OverlayContext = null;
				this.MainContext = null;
				this.HitContext = null;
				this.EventProxy = null;
				return;
			}
			ComponentContainer container = (ComponentContainer)theContainer;
			// The model's scaling ratio is pushed to the container before any rendering context is
			// requested from it.
			container.PixelScalingRatio = this._owner.Model.ActualPixelScalingRatio;
			// Both canvas schedulers, the overlay scheduler and the content manager all share this
			// one container.
			this._owner.Model.CanvasRenderScheduler.Container = container;
			this._owner.Model.AlternateViewRenderScheduler.Container = container;
			this._owner.OverlayScheduler.Container = container;
			this._owner.Model.ChartContentManager.Container = container;
			this._container = container;
			this._owner.SetDefaultBrushes();
			this._owner.UpdateCurrentFontHeight();
			// The proxy must be fetched here, because the assignment of ShouldInteractForDirection
			// below dereferences it.
			this.EventProxy = container.GetEventProxy();
			container.Invalidated += HandleInvalidated;
			container.AfterInvalidated += container_AfterInvalidated; 
			container.SizeChanged += HandleSizeChanged;
			this.EventProxy.ShouldInteractForDirection = this._owner.ShouldInteractForDirection;
			// A background context is created only when the owner asks for one; otherwise
			// BackgroundContext stays null.
			if (this.RequiresBackground)
			{
				this.BackgroundContext = this._container.GetRenderingContext();
			}
			this.MainContext = this._container.GetRenderingContext();
			// When the overlay is merged, overlay and main share one context. Each scheduler is
			// then linked to the other's Schedule method, since both draw into the same surface.
			if (this._owner.ShouldMergeOverlayContext)
			{
				this.OverlayContext = this.MainContext;
				this._owner.OverlayScheduler.LinkedSchedules.Add(this.ScheduleMain);
				this._owner.Model.CanvasRenderScheduler.LinkedSchedules.Add(this.ScheduleOverlay);
			}
			else
			{
				this.OverlayContext = this._container.GetRenderingContext();
			}

			// Computational hit testing uses a context built with null arguments. Any other mode
			// gets a real container context, which is cached for reuse by
			// OnActualHitTestModeChanged.
			this.HitContext = new Infragistics.Portable.RenderingContext(null, null);
			if (this._owner.Model.ActualContentHitTestMode != ChartHitTestMode.Computational)
			{
				this.HitContext = this._container.GetRenderingContext(true);
				this._cachedHitContext = this.HitContext;
			}
			// The hit context is never displayed, whichever kind was chosen above.
			this.HitContext.Displayed = false;			

			if (this.RequiresBackground)
			{
                this._owner.ProvideBackgroundContext(this.BackgroundContext);
			}
			// An initial resize and MakeDirty let the first layout use the container's actual
			// size.
			this._owner.OnContainerResized(container.Width, container.Height);
			this._owner.MakeDirty();
		}

		/// <summary>
		/// Called when the chart's ActualHitTestMode value changes.
		/// </summary>
		public void OnActualHitTestModeChanged()
		{
			// Uses the cached hit context when one exists. Otherwise it creates one from
			// _container, so this path needs a container to have been provided. The chosen context
			// is then handed to the owner.
			if (this._owner.Model.ActualContentHitTestMode != ChartHitTestMode.Computational)
			{
				if (this._cachedHitContext == null)
				{
					this.HitContext = this._container.GetRenderingContext(true);
					this.HitContext.Displayed = false;
					this._cachedHitContext = this.HitContext;
				}
				else
				{
					this.HitContext = this._cachedHitContext;
				}
			}
			else
			{
				this.HitContext = new Infragistics.Portable.RenderingContext(null, null);
			}
			this._owner.PropagateHitContext(this.HitContext);
		}

		/// <summary>
		/// ScheduleMain and ScheduleOverlay are the callbacks that link the two schedulers in
		/// merged-overlay mode.
		/// </summary>
		private void ScheduleMain()
		{
			this._owner.Model.CanvasRenderScheduler.Schedule();
		}
		private void ScheduleOverlay()
		{
			this._owner.OverlayScheduler.Schedule();
		}
		protected bool RequiresBackground
		{
			get
			{
				return this._owner.RequiresBackground;
			}
		}

		/// <summary>
		/// After each invalidation, the container is invalidated again while any animation is
		/// active. This keeps a redraw loop going until every series and the highlighting animator
		/// have stopped.
		/// </summary>
		private void container_AfterInvalidated(Infragistics.Portable.IRenderer renderContext)
		{
			if (this.CheckAnimation())
			{
				this.Container.Invalidate();
			}
		}

		private CompositeCustomContent _infoBox;
		private List<CustomContent> _infoBoxContent = new List<CustomContent>();

		private void HandleSizeChanged(double width, double height)
		{
			this.NotifyContainerResized();
		}

		/// <summary>
		/// A font height of NaN or 0 means it has not been measured yet. On a render pass it is
		/// measured again, and the resize layout is rerun with the new height.
		/// </summary>
		private void HandleInvalidated(Infragistics.Portable.IRenderer renderContext)
		{
			if (this.MainContext.ShouldRender)
			{
				if (double.IsNaN(this._owner.FontHeight) || this._owner.FontHeight == 0)
				{
					this._owner.UpdateCurrentFontHeight();
					this.NotifyContainerResized();
				}
			}
		}

		/// <summary>
		/// Visits every series without stopping early. The result is true if any series or the
		/// highlighting animator is active; with no series, only the animator decides.
		/// </summary>
		private bool CheckAnimation()
		{
			bool animationRequired = false;
			foreach (Series s in this._owner.Model.Series)
			{
				if (s.AnimationActive())
				{
					animationRequired = true;
				}
			}
			if (this._owner.Model.HighlightingAnimator.AnimationActive())
			{
				animationRequired = true;
			}
			return animationRequired;
		}

		#region Cursor

		internal void SetDefaultCursor()
		{
		}

		internal void SetHandCursor()
		{
		}

		#endregion Cursor

		#region Fields

		/// <summary>
		/// Each call returns a new brush instance.
		/// </summary>
		internal Brush GetBlackBrush()
		{
			return new Portable.Graphics.Media.Brush() { Fill = "#000000" };
		}
		#endregion Fields

        #region Container

        internal void ContainerSizeChanging(double width, double height)
        {
        }

        /// <summary>
        /// Used by the info box translation methods to move viewport-relative coordinates into
        /// container space.
        /// </summary>
        internal Point GetContainerOffsets()
		{
			return this.Container.GetOffsets();
		}

		internal bool MustHandleRectChanged()
		{
			return this.Container.ForceHandleRectChanged;
		}

		/// <summary>
		/// The argument is written straight into ForceHandleRectChanged, which the parameterless
		/// overload reads back.
		/// </summary>
		internal void MustHandleRectChanged(bool ignore)
		{
			this.Container.ForceHandleRectChanged = ignore;
		}

		#endregion Container
		/// <summary>
		/// Out-parameter wrapper over the static GetDefaultPalette, so each call builds a fresh
		/// palette. The marker, negative, trend-line and crosshair values it builds are not passed
		/// out.
		/// </summary>
		public void GetDefaultPalette(out BrushCollection brushes, out BrushCollection outlines, out Brush fontBrush, out FontInfo font, out Brush axisLineBrush)
		{
			Infragistics.Controls.Charts.DefaultPaletteInfo info = GetDefaultPalette();

			brushes = info.Brushes;
			outlines = info.Outlines;
			fontBrush = info.FontBrush;
			font = info.Font;
			axisLineBrush = info.AxisLineBrush;
		}

		/// <summary>
		/// Builds a new palette on every call. Brushes and Outlines get ten entries with matching
		/// fills in the same order, so index i of one pairs with index i of the other.
		/// TrendLineBrushes is created but left empty.
		/// </summary>
		public static Infragistics.Controls.Charts.DefaultPaletteInfo GetDefaultPalette()
		{
			Infragistics.Controls.Charts.DefaultPaletteInfo theme = new Infragistics.Controls.Charts.DefaultPaletteInfo();

			// Brushes
			theme.Brushes = new BrushCollection();
			theme.Outlines = new BrushCollection();
			theme.MarkerBrushes = new BrushCollection();
			theme.MarkerOutlines = new BrushCollection();
			theme.NegativeBrushes = new BrushCollection();
			theme.NegativeOutlines = new BrushCollection();
			theme.TrendLineBrushes = new BrushCollection();

			Brush b1 = new Portable.Graphics.Media.Brush() { Fill = "#7446B9" };
			
			Brush b2 = new Portable.Graphics.Media.Brush(){Fill = "#9FB328"}; 
			
			Brush b3 = new Portable.Graphics.Media.Brush(){Fill = "#F96232"};
			
			Brush b4 = new Portable.Graphics.Media.Brush(){Fill = "#2E9CA6"};
			
			Brush b5 = new Portable.Graphics.Media.Brush(){Fill = "#DC3F76"};
			
			Brush b6 = new Portable.Graphics.Media.Brush(){Fill = "#FF9800"};
			
			Brush b7 = new Portable.Graphics.Media.Brush(){Fill = "#3F51B5"};
			
			Brush b8 = new Portable.Graphics.Media.Brush(){Fill = "#439C47"};
			
			Brush b9 = new Portable.Graphics.Media.Brush(){Fill = "#795548"};
			
			Brush b10 = new Portable.Graphics.Media.Brush() { Fill = "#9A9A9A" };


			// The order of these Add calls fixes each brush's index in the collection.
			theme.Brushes.Add(b1);
			theme.Brushes.Add(b2);
			theme.Brushes.Add(b3);
			theme.Brushes.Add(b4);
			theme.Brushes.Add(b5);
			theme.Brushes.Add(b6);
			theme.Brushes.Add(b7);
			theme.Brushes.Add(b8);
			theme.Brushes.Add(b9);
			theme.Brushes.Add(b10);

			// Outlines
			theme.Outlines.Add(new Portable.Graphics.Media.Brush() { Fill = "#7446B9" });
			theme.Outlines.Add(new Portable.Graphics.Media.Brush() { Fill = "#9FB328" });
			theme.Outlines.Add(new Portable.Graphics.Media.Brush() { Fill = "#F96232" });
			theme.Outlines.Add(new Portable.Graphics.Media.Brush() { Fill = "#2E9CA6" });
			theme.Outlines.Add(new Portable.Graphics.Media.Brush() { Fill = "#DC3F76" });
			theme.Outlines.Add(new Portable.Graphics.Media.Brush() { Fill = "#FF9800" });
			theme.Outlines.Add(new Portable.Graphics.Media.Brush() { Fill = "#3F51B5" });
			theme.Outlines.Add(new Portable.Graphics.Media.Brush() { Fill = "#439C47" });
			theme.Outlines.Add(new Portable.Graphics.Media.Brush() { Fill = "#795548" });
			theme.Outlines.Add(new Portable.Graphics.Media.Brush() { Fill = "#9A9A9A" });

			// MarkerBrushes
			theme.MarkerBrushes.Add(new Portable.Graphics.Media.Brush(){Fill = "#FFFFFFFF"});

			// MarkerOutlines
			foreach (Brush b in theme.Outlines)
			{
				// The same Brush instances held by Outlines are added here, not new ones.
				theme.MarkerOutlines.Add(b);
			}

			// NegativeBrushes
			theme.NegativeBrushes.Add(new Portable.Graphics.Media.Brush(){Fill = "#FFC62828"});

			// NegativeOutlines
			theme.NegativeOutlines.Add(new Portable.Graphics.Media.Brush(){Fill = "#FFC62828"});

			// IsDirty is reset on these four collections once they are filled; the negative
			// collections are not reset.
			theme.Brushes.IsDirty = false;
			theme.Outlines.IsDirty = false;
			theme.MarkerBrushes.IsDirty = false;
			theme.MarkerOutlines.IsDirty = false;


			// AxisLineBrush
			theme.AxisLineBrush = new Portable.Graphics.Media.Brush(){Fill = "#3F666666"};

			// FontBrush
			theme.FontBrush = new Portable.Graphics.Media.Brush(){Fill = "#666666"};

			// CrosshairBrush
			theme.CrosshairBrush = new Portable.Graphics.Media.Brush(){Fill = "#888888"};

			// Font
			theme.Font = Infragistics.Portable.FontUtil.ToFontInfo("Verdana;" + ToFontPixelUnits(11));

			return theme;
		}

		/// <summary>
		/// Creates the info box from CreateCompositeToolTipContent on first use and never replaces
		/// it. While no factory is set, this returns false, and every info box method returns
		/// early, doing nothing.
		/// </summary>
		private bool EnsureInfoBox()
		{
			if (this._infoBox == null)
			{
				if ( this.CreateCompositeToolTipContent != null )
				{
					this._infoBox = this.CreateCompositeToolTipContent();
				}
			}
			if (this._infoBox == null)
				return false;
			return true;
		}

		/// <summary>
		/// Clears only the pending content list. Children already in the box are removed on the
		/// next ShowInfoBox.
		/// </summary>
		public void ClearInfoBox()
		{
			if (!this.EnsureInfoBox())
				return;

			this._infoBoxContent.Clear();
		}

		public CreateCompositeContentHandler CreateCompositeToolTipContent { get; set; }

		/// <summary>
		/// X becomes x_ plus the container offset plus the viewport's left edge. Y is kept, but
		/// never above the container's top offset. Example: x_=10, offsets.X=100, viewport left=40
		/// gives 150; curr.Y=5 with offsets.Y=20 gives 20.
		/// </summary>
		internal void UpdateInfoBoxXTranslation(double x_)
		{
			if (!this.EnsureInfoBox())
				return;
			Infragistics.Portable.Point curr = this._infoBox.CurrentPosition;
			Point offsets = this.GetContainerOffsets();
			this._infoBox.UpdatePosition(x_ + offsets.X + _owner.Model.ViewportRect.Left, Math.Max(curr.Y, offsets.Y));
		}

		/// <summary>
		/// X is kept, and Y becomes y_ plus the container's top offset plus the viewport's top
		/// edge.
		/// </summary>
		internal void UpdateInfoBoxYTranslation(double y_)
		{
			if (!this.EnsureInfoBox())
				return;
			Infragistics.Portable.Point curr  = this._infoBox.CurrentPosition;
			Point offsets = this.GetContainerOffsets();
			this._infoBox.UpdatePosition(curr.X, y_ + offsets.Y + _owner.Model.ViewportRect.Top);
		}

        internal CompositeCustomContent GetInfoBox()
		{
			return this._infoBox;
		}

		/// <summary>
		/// The argument is cast to CustomContent, so anything else throws InvalidCastException. The
		/// content is only queued; ShowInfoBox puts it into the box.
		/// </summary>
		internal void AddToInfoBox(object control)
		{     
			if (!this.EnsureInfoBox())
				return;
			this._infoBoxContent.Add((CustomContent)control);
		}


        public CreateCustomRenderingContainerHandler CreateCustomRenderingContainer
        {
            get;
            set;
        }
        public CreateCustomRenderingContainerHandler CreateLegendBadgeContainer
        {
            get;
            set;
        }
        public CreateCompositeContentHandler CreateRelativeToolTipContainer
        {
            get;
            set;
        }

        public GetPointerTooltipStyleHandler GetPointerTooltipStyle { get; set; }

        /// <summary>
        /// Hides the box but leaves the pending list as it is.
        /// </summary>
        internal void HideInfoBox()
		{
			if (!this.EnsureInfoBox())
				return;
			this._infoBox.EnsureHidden();
		}

		/// <summary>
		/// Syncs the box's children to the pending list, then shows it. Children not pending are
		/// removed, pending items not yet in the box are added, and each pending item and the box
		/// are shown. Example: box {A,B}, pending {B,C}: A is removed, C is added, B stays.
		/// </summary>
		internal void ShowInfoBox()
		{

			if (!this.EnsureInfoBox())
				return;

			Dictionary<BaseCustomContent, BaseCustomContent> currentInBox = new Dictionary<BaseCustomContent, BaseCustomContent>();
			Dictionary<BaseCustomContent, BaseCustomContent> currentInDataSource = new Dictionary<BaseCustomContent, BaseCustomContent>();

			// Removal works on a snapshot, so removing children does not shift the indices being
			// read from the box.
			List<BaseCustomContent> toRemove = new List<BaseCustomContent>();

			for (int i = 0; i < this._infoBox.GetChildContentCount(); i++)
			{
				currentInBox[this._infoBox.GetChildContentAtIndex(i)] = this._infoBox.GetChildContentAtIndex(i);
				toRemove.Add( this._infoBox.GetChildContentAtIndex( i ) );
			}
			for (int i = 0; i < this._infoBoxContent.Count; i++)
			{
				currentInDataSource[this._infoBoxContent[i]] = this._infoBoxContent[i];
			}
			for (int i = 0; i < toRemove.Count; i++)
			{
				if (!currentInDataSource.ContainsKey(toRemove[i]))
				{
					this._infoBox.RemoveChildContent(toRemove[i]);
				}
			}
			for (int i = 0; i < this._infoBoxContent.Count; i++)
			{
				// currentInBox is a snapshot taken before this loop. A content listed twice in the
				// pending list and missing from the box therefore reaches AddChildContent twice.
				if (!currentInBox.ContainsKey(this._infoBoxContent[i]))
				{
					this._infoBox.AddChildContent(this._infoBoxContent[i]);
				}
				this._infoBoxContent[i].EnsureShown();
			}
			this._infoBox.EnsureShown();
		}

		internal void AddTooltipToView(object control)
		{

		}
        
        internal void RemoveTooltipFromView(object control)
		{
		}

		/// <summary>
		/// Reads _container directly, so it needs a container to have been provided.
		/// </summary>
		internal void NotifyContainerResized()
		{
			this._owner.OnContainerResized(this._container.Width, this._container.Height);
		}

        internal FontInfo GetDefaultChartTitleFont()
		{
			return this._defaultChartTitleFont;
		}

		internal static double ToPixelUnits(double value)
		{
			return DeviceUtils.ToPixelUnits(value);
		}

		/// <summary>
		/// Applies the same DeviceUtils conversion as ToPixelUnits.
		/// </summary>
		internal static double ToFontPixelUnits(double value)
		{
			return DeviceUtils.ToPixelUnits(value);
		}

		/// <summary>
		/// Field initializers call the static conversion helpers. Fonts are passed to
		/// FontUtil.ToFontInfo as a family name and a size joined by a semicolon: 16 for the title,
		/// 11 for the subtitle and axes.
		/// </summary>
		private FontInfo _defaultChartTitleFont = Infragistics.Portable.FontUtil.ToFontInfo("Verdana;" + ToFontPixelUnits(16));
        private Thickness _defaultChartTitleMargin = new Thickness(ToPixelUnits(0), ToPixelUnits(5), ToPixelUnits(0), ToPixelUnits(5));
		private string _defaultChartTitleTextAlign = "center";
		private string _defaultChartSubTitleTextAlign = "center";
        private Thickness _defaultChartSubTitleMargin = new Thickness(ToPixelUnits(0), ToPixelUnits(0), ToPixelUnits(0), ToPixelUnits(5));
		private Brush _defaultChartTitleColor = new Portable.Graphics.Media.Brush() { Fill = "#666666" };
		private Brush _defaultChartSubTitleColor = new Portable.Graphics.Media.Brush() { Fill = "#666666" };
        private FontInfo _defaultChartSubTitleFont = Infragistics.Portable.FontUtil.ToFontInfo("Verdana;" + ToFontPixelUnits(11));
        private FontInfo _defaultVerticalAxisFont = Infragistics.Portable.FontUtil.ToFontInfo("Verdana;" + ToFontPixelUnits(11));
		private Brush _defaultVerticalAxisColor = new Portable.Graphics.Media.Brush() { Fill = "#666666" };
        private FontInfo _defaultHorizontalAxisFont = Infragistics.Portable.FontUtil.ToFontInfo("Verdana;" + ToFontPixelUnits(11));
		private Brush _defaultHorizontalAxisColor = new Portable.Graphics.Media.Brush() { Fill = "#666666" };
        private Thickness _defaultHorizontalAxisTitleMargin = new Thickness(ToPixelUnits(0), ToPixelUnits(5), ToPixelUnits(0), ToPixelUnits(5));
        private Thickness _defaultVerticalAxisTitleMargin = new Thickness(ToPixelUnits(5), ToPixelUnits(0), ToPixelUnits(5), ToPixelUnits(0));

        /// <summary>
        /// Neither title position field is assigned here, so both getters return the enum's default
        /// value.
        /// </summary>
        private AxisTitlePosition _defaultAxisTitlePosition;
        private AxisTitlePosition _defaultVerticalAxisTitlePosition;

        internal AxisTitlePosition GetDefaultHorizontalAxisTitlePosition()
		{
			return this._defaultAxisTitlePosition;
		}

		internal AxisTitlePosition GetDefaultVerticalAxisTitlePosition()
		{
			return this._defaultVerticalAxisTitlePosition;
		}

		internal FontInfo GetDefaultChartSubTitleFont()
		{
			return this._defaultChartSubTitleFont;
		}

		internal FontInfo GetDefaultVerticalAxisFont()
		{
			return this._defaultVerticalAxisFont;
		}

		internal Brush GetDefaultChartTitleColor()
		{
			return this._defaultChartTitleColor;
		}

		internal Brush GetDefaultChartSubTitleColor()
		{
			return this._defaultChartSubTitleColor;
		}

		internal Brush GetDefaultVerticalAxisColor()
		{
			return this._defaultVerticalAxisColor;
		}

		internal FontInfo GetDefaultHorizontalAxisFont()
		{
			return this._defaultHorizontalAxisFont;
		}

		internal Brush GetDefaultHorizontalAxisColor()
		{
			return this._defaultHorizontalAxisColor;
		}

		internal Thickness GetDefaultChartTitleMargin()
		{
			return this._defaultChartTitleMargin;
		}

		internal string GetDefaultChartTitleTextAlign()
		{
			return this._defaultChartTitleTextAlign;
		}

		internal string GetDefaultChartSubTitleTextAlign()
		{
			return this._defaultChartSubTitleTextAlign;
		}

		internal Thickness GetDefaultChartSubTitleMargin()
		{
			return this._defaultChartSubTitleMargin;
		}
		internal void StyleUpdated()
		{
		}



		
		internal Thickness GetDefaultHorizontalAxisTitleMargin()
		{
			return this._defaultHorizontalAxisTitleMargin;
		}

		internal Thickness GetDefaultVerticalAxisTitleMargin()
		{
			return this._defaultVerticalAxisTitleMargin;
		}

		#region IChartView Members

		internal void GetDefaultAreaFillOpacity(out double areaFillOpacity)
		{
			areaFillOpacity = 0.7;
		}

		internal void EnsureCorrectSize(double containerWidth, double containerHeight)
		{

		}

		/// <summary>
		/// All four margins are NaN, the axis strokes are new brushes on each call, and the tick
		/// length is 5 converted with ToPixelUnits.
		/// </summary>
		internal void GetChartSpecificDefaults(out double areaFillOpacity, out double[] chartMargins, out Brush axisStroke, out Brush axisMajorStroke, out double categoryAxisTickLength, out bool alignGridlines)
		{
			areaFillOpacity = 0.7;
			chartMargins = new double[] { double.NaN, double.NaN, double.NaN, double.NaN };
			alignGridlines = true;
            axisStroke = new Portable.Graphics.Media.Brush() { Fill = "#D0D0D0" };
            axisMajorStroke = new Portable.Graphics.Media.Brush() { Fill = "#D0D0D0" };
			categoryAxisTickLength = ToPixelUnits(5);
		}
		#endregion

		#region PageZoom

		internal void IsPagePanningAllowedChanged(bool p)
		{
		}

		#endregion

		#region TileZoom

		/// <summary>
		/// Tile contexts are keyed by the tile ID's string form. For both timer IDs, -1 means no
		/// timeout is pending.
		/// </summary>
		private Dictionary<string, RenderingContext> _tileMap = new Dictionary<string, RenderingContext>();
		private int _cacheClearID = -1;
		private int _endTileID = -1;

		/// <summary>
		/// Reuses the tile's cached context, or creates a hidden one; returns null only when no
		/// cached context exists and the container gives none. Every series draws into a
		/// tileSize-square clip for the given window, and the alternate scheduler is flushed before
		/// the context is returned.
		/// </summary>
		public object AcquireTileContent(Rect window, ITileZoomTile tile, int tileSize)
		{
            RenderingContext context;

            if (!this._tileMap.TryGetValue(tile.ID.ToString(), out context))
			{				
				context = this.Container.GetRenderingContext();
				if (context == null)
					return null;

				context.Displayed = false;
				this._tileMap.Add(tile.ID.ToString(), context);
			}

			Rect clipRect = new Rect(0, 0, tileSize, tileSize);

			RenderSurface surface = new RenderSurface();
			surface.Surface = context;
			for (int i = 0; i < this._owner.Model.Series.Count; i++)
			{
				this._owner.Model.Series[i].RenderAlternateView(clipRect, window, surface, "tile", 1);
			}

			this._owner.Model.AlternateViewRenderScheduler.Flush();


			return context;
		}

        /// <summary>
        /// Removes only the map entry; an unknown ID is ignored by Dictionary.Remove.
        /// </summary>
        public void DestroyTileContent(ITileZoomTile tile)
		{
			this._tileMap.Remove(tile.ID.ToString());
		}
        public void DestroyAllTileContent()
        {
			this._tileMap.Clear();
		}

        /// <summary>
        /// Each tile's Content must be a RenderingContext, as returned by AcquireTileContent, or
        /// the cast throws. Its bitmap is drawn onto the owner's overlay context at full opacity,
        /// shifted by the viewport's top-left corner.
        /// </summary>
        public void RenderTiles(List<ITileZoomTile> visibleTiles)
		{
			for (int i = 0; i < visibleTiles.Count; i++)
			{
				ITileZoomTile tile = visibleTiles[i];

                RenderingContext context = (RenderingContext)tile.Content;

				 this._owner.OverlayContext.DrawImage(context.Bitmap, 1, tile.XPosition + this._owner.Model.ViewportRect.Left, tile.YPosition + this._owner.Model.ViewportRect.Top, tile.Width, tile.Height);
			}
		}
		/// <summary>
		/// Restarts the timer: any pending clear is cancelled first, so only the latest call's
		/// callback runs, after the 5000 delay passed to SetTimeout.
		/// </summary>
		internal void DeferCacheClear()
		{
			if (this._cacheClearID != -1)
			{
				this.CancelDeferredCacheClear();
			}
			this._cacheClearID = this.Container.SetTimeout(() => {
                this._owner.Model.SeriesViewerInteractionManager.DeferredClearOfTileZoomCache(this._owner.Model);
			}, (int)5000);
		}

		/// <summary>
		/// Resetting the ID to -1 makes a second cancel do nothing.
		/// </summary>
		internal void CancelDeferredCacheClear()
		{
			if (this._cacheClearID != -1)
			{
				this.Container.ClearTimeout(this._cacheClearID);
				this._cacheClearID = -1;
			}
		}

		/// <summary>
		/// Uses the same restart pattern with the caller's delay. When it fires, the model ends the
		/// zoom/pan interaction.
		/// </summary>
		internal void DeferEndToTiledZoom(int delay)
		{
			if (this._endTileID != -1)
			{
				this.CancelEndToTiledZoom();
			}
			this._endTileID = this.Container.SetTimeout(() => {
                this._owner.Model.OnZoomPanInteractionEnding();
			}, delay);
		}

		internal void CancelEndToTiledZoom()
		{
			if (this._endTileID != -1)
			{
				this.Container.ClearTimeout(this._endTileID);
				this._endTileID = -1;
			}
		}

		#endregion

		#region Scaling
        /// <summary>
        /// Before a container exists the ratio is not pushed; OnContainerProvided applies it when
        /// the container arrives.
        /// </summary>
        internal void PixelScalingRatioChanged()
        {
            if (this.Container != null)
            {
                this.Container.PixelScalingRatio = this._owner.Model.ActualPixelScalingRatio;
            }
        }

        #endregion

        #region AA

        /// <summary>
        /// Both anti-aliasing calls forward to the container, so a container must have been
        /// provided.
        /// </summary>
        public void DisableAntiAliasingIfPossible()
        {
            this.Container.DisableAntiAliasingIfPossible();
        }

        public void EnableAntiAliasingIfPossible()
        {
            this.Container.EnableAntiAliasingIfPossible();
        }
        #endregion AA

    }
}
