using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a chart view that shows series against axes: the Android view of the engine's data chart.
	/// </summary>
	public class DataChartView : BaseSeriesViewerView
	{
		static DataChartView()
		{
			DVExternalObjectRegistration.Init();
		}

		#region Touch Events

		/// <summary>
		/// Touches go to the chart engine through the event proxy and to the base view. A view
		/// made for a chart hosted in another chart view has no proxy; its host takes the touches.
		/// </summary>
		public override bool OnTouchEvent(MotionEvent e)
		{
			bool handled = this.EventProxy != null && this.EventProxy.OnTouchEvent(e);
			if (base.OnTouchEvent(e))
				return true;
			return handled;
		}

		internal Infragistics.Controls.AndroidEventProxy EventProxy { get; private set; }
		#endregion

		private SkiaSharpAndroidComponentProxy Proxy { get; set; }
		private ChartToolTipContainerAdapter _toolTipContainerAdapter;

		#region Constructors

		public DataChartView(Context context)
			: this(new Infragistics.Controls.Charts.Implementation.XamDataChart(), context)
		{
			this.OnCreateImplementation();
		}

		public DataChartView(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			this.OnCreateImplementation();
		}

		public DataChartView(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			this.OnCreateImplementation();
		}

		public DataChartView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
			: base(context, attrs, defStyleAttr, defStyleRes)
		{
			this.OnCreateImplementation();
		}

		protected DataChartView(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
			this.OnCreateImplementation();
		}

		/// <summary>
		/// Wraps an engine chart made elsewhere (a category chart's inner chart); that chart draws into
		/// its host's container, so no container is made here.
		/// </summary>
		internal DataChartView(Infragistics.Controls.Charts.Implementation.XamDataChart impl, Context context)
			: base(impl, context)
		{
		}

		internal override SeriesViewer CreateImplementationInstance()
		{
			return new Infragistics.Controls.Charts.Implementation.XamDataChart();
		}

		#endregion // Constructors

		#region Overrides

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (this.Proxy != null)
			{
				this.Proxy.Dispose();
				this.Proxy = null;
			}
		}

		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);

			if (this.Proxy != null)
				this.Proxy.OnRender(canvas);
		}

		protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);

			if (this.Proxy != null)
				this.Proxy.OnResize(w, h);
		}

		protected override int SuggestedMinimumHeight
		{
			get { return (int)DeviceUtils.ToPixelUnits(200); }
		}

		protected override int SuggestedMinimumWidth
		{
			get { return (int)DeviceUtils.ToPixelUnits(200); }
		}

		protected override void OnDetachedFromWindow()
		{
			this.Implementation.HideToolTip();
			this.Implementation.Flush();
			base.OnDetachedFromWindow();
		}

		#endregion // Overrides

		#region Properties

		internal new Infragistics.Controls.Charts.Implementation.XamDataChart Implementation
		{
			get { return (Infragistics.Controls.Charts.Implementation.XamDataChart)this._implementation; }
		}

		/// <summary>
		/// Gets the axes of the chart.
		/// </summary>
		public AxisCollection Axes
		{
			get { return (AxisCollection)WidgetUtilities.ToExternalObject(this.Implementation.Axes); }
		}

		/// <summary>
		/// Gets or sets the palette of brushes the series take their fills from (in the order of the series).
		/// </summary>
		public BrushCollection Brushes
		{
			get { return (BrushCollection)WidgetUtilities.ToExternalObject(this.Implementation.Brushes); }
			set { this.Implementation.Brushes = (Infragistics.Portable.BrushCollection)WidgetUtilities.FromExternalObject(value); }
		}

		public BrushCollection Outlines
		{
			get { return (BrushCollection)WidgetUtilities.ToExternalObject(this.Implementation.Outlines); }
			set { this.Implementation.Outlines = (Infragistics.Portable.BrushCollection)WidgetUtilities.FromExternalObject(value); }
		}

		public BrushCollection MarkerBrushes
		{
			get { return (BrushCollection)WidgetUtilities.ToExternalObject(this.Implementation.MarkerBrushes); }
			set { this.Implementation.MarkerBrushes = (Infragistics.Portable.BrushCollection)WidgetUtilities.FromExternalObject(value); }
		}

		public BrushCollection MarkerOutlines
		{
			get { return (BrushCollection)WidgetUtilities.ToExternalObject(this.Implementation.MarkerOutlines); }
			set { this.Implementation.MarkerOutlines = (Infragistics.Portable.BrushCollection)WidgetUtilities.FromExternalObject(value); }
		}

		public Infragistics.Core.Graphics.Brush DefaultAxisStroke
		{
			get { return Infragistics.Core.APIConverter.Convert(this.Implementation.DefaultAxisStroke); }
			set { this.Implementation.DefaultAxisStroke = Infragistics.Core.APIConverter.Convert(value); }
		}

		public Infragistics.Core.Graphics.Brush DefaultAxisMajorStroke
		{
			get { return Infragistics.Core.APIConverter.Convert(this.Implementation.DefaultAxisMajorStroke); }
			set { this.Implementation.DefaultAxisMajorStroke = Infragistics.Core.APIConverter.Convert(value); }
		}

		public Infragistics.Core.Graphics.Brush DefaultAxisMinorStroke
		{
			get { return Infragistics.Core.APIConverter.Convert(this.Implementation.DefaultAxisMinorStroke); }
			set { this.Implementation.DefaultAxisMinorStroke = Infragistics.Core.APIConverter.Convert(value); }
		}

		public bool AlignsGridLinesToPixels
		{
			get { return this.Implementation.AlignsGridLinesToPixels; }
			set { this.Implementation.AlignsGridLinesToPixels = value; }
		}

		public GridMode GridMode
		{
			get { return (GridMode)this.Implementation.GridMode; }
			set { this.Implementation.GridMode = (Infragistics.Controls.Charts.Implementation.GridMode)value; }
		}

		public bool IsHorizontalZoomEnabled
		{
			get { return this.Implementation.IsHorizontalZoomEnabled; }
			set { this.Implementation.IsHorizontalZoomEnabled = value; }
		}

		public bool IsVerticalZoomEnabled
		{
			get { return this.Implementation.IsVerticalZoomEnabled; }
			set { this.Implementation.IsVerticalZoomEnabled = value; }
		}

		/// <summary>
		/// Gets or sets whether the chart keeps one scale on both axes.
		/// </summary>
		public bool IsSquare
		{
			get { return this.Implementation.IsSquare; }
			set { this.Implementation.IsSquare = value; }
		}

		public double PlotAreaMarginLeft
		{
			get { return this.Implementation.PlotAreaMarginLeft; }
			set { this.Implementation.PlotAreaMarginLeft = value; }
		}

		public double PlotAreaMarginTop
		{
			get { return this.Implementation.PlotAreaMarginTop; }
			set { this.Implementation.PlotAreaMarginTop = value; }
		}

		public double PlotAreaMarginRight
		{
			get { return this.Implementation.PlotAreaMarginRight; }
			set { this.Implementation.PlotAreaMarginRight = value; }
		}

		public double PlotAreaMarginBottom
		{
			get { return this.Implementation.PlotAreaMarginBottom; }
			set { this.Implementation.PlotAreaMarginBottom = value; }
		}

		/// <summary>
		/// Gets or sets the part of the chart's width shown (1: all of it; 0.5: zoomed in twice).
		/// </summary>
		public double WindowScaleHorizontal
		{
			get { return this.Implementation.WindowScaleHorizontal; }
			set { this.Implementation.WindowScaleHorizontal = value; }
		}

		public double WindowScaleVertical
		{
			get { return this.Implementation.WindowScaleVertical; }
			set { this.Implementation.WindowScaleVertical = value; }
		}

		public double ActualWindowScaleHorizontal
		{
			get { return this.Implementation.GetActualWindowScaleHorizontal(); }
		}

		public double ActualWindowScaleVertical
		{
			get { return this.Implementation.GetActualWindowScaleVertical(); }
		}

		/// <summary>
		/// Gets or sets the adapter that makes the view of the chart's tooltip.
		/// </summary>
		public ChartToolTipContainerAdapter ToolTipContainerAdapter
		{
			get { return this._toolTipContainerAdapter; }
			set { this._toolTipContainerAdapter = value; }
		}

		#endregion // Properties

		#region Methods

		public Infragistics.Portable.Charts.VisualData.ChartVisualData ExportVisualData()
		{
			return this.Implementation.ExportVisualData();
		}

		public string ExportSerializedVisualData()
		{
			return this.Implementation.ExportVisualData().Serialize();
		}

		/// <summary>
		/// The event proxy comes before the rendering proxy that takes it, and the rendering proxy before
		/// it is handed to the engine as its container.
		/// </summary>
		private void OnCreateImplementation()
		{
			this.EventProxy = new Infragistics.Controls.AndroidEventProxy(this);
			this.Proxy = new SkiaSharpAndroidComponentProxy(this.EventProxy, this, new Infragistics.Portable.NoTrialComponentSettings());
			this.SetBackgroundColor(Android.Graphics.Color.White);
			this.Implementation.ProvideContainer(this.Proxy);
			BootstrapChart(this.Implementation, this.Context, () => this._toolTipContainerAdapter);
		}

		/// <summary>
		/// Gives an engine data chart what it makes on Android: the containers for extra drawing and
		/// legend badges, the relative tooltip container, its tooltip (whose view the adapter that
		/// getAdapter returns at the time makes) and the outside form of its data contexts. Run for a
		/// chart view's own chart and for the chart a category chart view hosts.
		/// </summary>
		internal static void BootstrapChart(Infragistics.Controls.Charts.Implementation.XamDataChart chart, Context context, Func<ChartToolTipContainerAdapter> getAdapter)
		{
			if (chart == null)
				return;
			if (Infragistics.Controls.Charts.Implementation.DataContextExternalConversions.Implementation == null)
				Infragistics.Controls.Charts.Implementation.DataContextExternalConversions.Implementation = new DefaultChartExternalConversions();

			var manager = chart.View.ViewManager;
			manager.CreateCustomRenderingContainer = () => new RenderingContainer(context);
			manager.CreateLegendBadgeContainer = () => new RenderingContainer(context) { SkipDetachCleanup = false };
			manager.CreateRelativeToolTipContainer = () => new ChartRelativeToolTipContainer(context);
			chart.ToolTipContainer = new ChartCompositeToolTipContent(new DeferredToolTipContainerAdapter(context, getAdapter), context)
			{
				Control = WidgetUtilities.ToExternalObject(chart) as DataChartView,
				ToolTipSettings = new ToolTipSettings(chart)
			};
		}

		/// <summary>
		/// Asks the adapter that getAdapter returns when a tooltip view is made; with none, the
		/// tooltip takes its default layout.
		/// </summary>
		private class DeferredToolTipContainerAdapter : ChartToolTipContainerAdapter
		{
			private readonly Func<ChartToolTipContainerAdapter> _getAdapter;

			public DeferredToolTipContainerAdapter(Context context, Func<ChartToolTipContainerAdapter> getAdapter)
				: base(context)
			{
				_getAdapter = getAdapter;
			}

			public override View GetView(DataContext currentData, View currentView, CustomContentUpdateInfo updateInfo)
			{
				var adapter = _getAdapter == null ? null : _getAdapter();
				return adapter == null ? null : adapter.GetView(currentData, currentView, updateInfo);
			}
		}

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			switch (propertyName)
			{
				case "AlignsGridLinesToPixels":
				case "Brushes":
				case "DefaultAxisMajorStroke":
				case "DefaultAxisMinorStroke":
				case "DefaultAxisStroke":
				case "GridMode":
				case "IsHorizontalZoomEnabled":
				case "IsSquare":
				case "IsVerticalZoomEnabled":
				case "MarkerBrushes":
				case "MarkerOutlines":
				case "Outlines":
				case "PlotAreaMarginBottom":
				case "PlotAreaMarginLeft":
				case "PlotAreaMarginRight":
				case "PlotAreaMarginTop":
				case "WindowScaleHorizontal":
				case "WindowScaleVertical":
					this.OnPropertyChanged(propertyName);
					break;
			}
		}

		#endregion // Methods
	}

	/// <summary>
	/// The colours and border width (pixels) of a chart's tooltips, read from the chart each time.
	/// </summary>
	internal class ToolTipSettings
	{
		private readonly Infragistics.Controls.Charts.Implementation.SeriesViewer _viewer;

		internal ToolTipSettings(Infragistics.Controls.Charts.Implementation.SeriesViewer viewer)
		{
			_viewer = viewer;
		}

		public Android.Graphics.Color ToolTipBackgroundColor
		{
			get { return ToDroid(_viewer.ToolTipBackgroundColor); }
		}

		public Android.Graphics.Color ToolTipBorderColor
		{
			get { return ToDroid(_viewer.ToolTipBorderColor); }
		}

		public int ToolTipBorderThickness
		{
			get { return (int)Math.Round(_viewer.ToolTipBorderThickness); }
		}

		private static Android.Graphics.Color ToDroid(Infragistics.Portable.Graphics.Media.Color color)
		{
			return new Android.Graphics.Color(color.R, color.G, color.B, color.A);
		}
	}

	/// <summary>
	/// Hands the outside form of an engine data context to the application: its Android wrapper.
	/// </summary>
	internal class DefaultChartExternalConversions : Infragistics.Controls.Charts.Implementation.IDataContextExternalConversions
	{
		public object GetExternalDataContext(Infragistics.Controls.Charts.Implementation.DataContext internalDataContext)
		{
			return WidgetUtilities.ToExternalObject(internalDataContext);
		}
	}
}
