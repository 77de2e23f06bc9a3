/*
 * Hosts a XamDataChart behind a flat set of chart properties and rebuilds that chart's series from
 * a DataSeriesAdapter, which analyses ItemsSource. Every setter stores its value and calls
 * OnPropertyUpdated. That call raises PropertyChanged and then either pushes the value to the
 * hosted chart or its series, or queues a full repopulation through the container's pending-work
 * mechanism. ProvideContainer creates the hosted chart, and assigning it runs InitializeChart,
 * which copies settings and performs the first repopulation before defaults are applied. Each
 * repopulation clears the chart, lets the subclass build axes and series, appends annotation
 * layers, then runs InitializeSeries on every series.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.DataAdapters.Implementation;
using Infragistics.Core.Controls.Charts.DataAdapters;



namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Abstract base for the chart widgets. A subclass decides which data series types and adapter
	/// rules apply, how one data series becomes axes and a series, and how markers are applied. It
	/// implements the widget interfaces so wrapper objects can be reached from this internal
	/// object, and INotifyPropertyChanged so every property change is observable.
	/// </summary>
	[WidgetElement]
	[WidgetDependencyPropertyAttribute]
	[WidgetAttribute]
	[WFWidget("UltraDomainChart", IsLicensed = true)]
	[WpfWidget("XamDomainChart")]
	[XamWidget("DomainChartView")]
	[XamWrapperWidget("XamDomainChart")]
	[TSImportModule("igniteui-core/type", "TypeRegistrar")]
	[TSImportModule("igniteui-core/ObservableColorCollection", "ObservableColorCollection")]
	[XamWrapper]
	[JsonAPIMainWidget]
	internal abstract class DomainChart : IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
	{
		/// <summary>
		/// The name constants are what OnPropertyUpdated and the override switches match on, and
		/// what PropertyChanged reports. A property whose name has no case in any switch is only
		/// announced through PropertyChanged.
		/// </summary>
		const string TooltipTemplatePropertyName = "TooltipTemplate";
		private object _TooltipTemplate;
		const string TooltipTemplatesPropertyName = "TooltipTemplates";
		private List<object> _TooltipTemplates;
		const string PixelScalingRatioPropertyName = "PixelScalingRatio";
		/// <summary>
		/// NaN means no ratio has been set; InitializeChartOverride then leaves the hosted chart's
		/// own ratio in place.
		/// </summary>
		private double _pixelScalingRatio = double.NaN;
		const string ToolTipPropertyName = "ToolTip";
		object _ToolTip;
		const string TitleLeftMarginPropertyName = "TitleLeftMargin";
		private double _TitleLeftMargin;
		const string TitleRightMarginPropertyName = "TitleRightMargin";
		private double _TitleRightMargin;
		const string TitleTopMarginPropertyName = "TitleTopMargin";
		private double _TitleTopMargin;
		const string TitleBottomMarginPropertyName = "TitleBottomMargin";
		private double _TitleBottomMargin;
		const string SubtitleLeftMarginPropertyName = "SubtitleLeftMargin";
		private double _SubtitleLeftMargin;
		const string SubtitleTopMarginPropertyName = "SubtitleTopMargin";
		private double _SubtitleTopMargin;
		const string SubtitleRightMarginPropertyName = "SubtitleRightMargin";
		private double _SubtitleRightMargin;
		const string SubtitleBottomMarginPropertyName = "SubtitleBottomMargin";
		private double _SubtitleBottomMargin;

		const string SubtitleTextColorPropertyName = "SubtitleTextColor";
		private Brush _SubtitleTextColor;
		const string TitleTextColorPropertyName = "TitleTextColor";
		private Brush _TitleTextColor;
		const string LeftMarginPropertyName = "LeftMargin";
		/// <summary>
		/// The four outer margins start as NaN and reach the hosted chart only through
		/// PropertyUpdatedOverride, when a setter sees a change.
		/// </summary>
		private double _LeftMargin = double.NaN;
		const string TopMarginPropertyName = "TopMargin";
		private double _TopMargin = double.NaN;
		const string RightMarginPropertyName = "RightMargin";
		private double _RightMargin = double.NaN;
		const string BottomMarginPropertyName = "BottomMargin";
		private double _BottomMargin = double.NaN;

		const string TransitionDurationPropertyName = "TransitionDuration";
		/// <summary>
		/// Copied to each series in InitializeSeriesOverride, and to all existing series again when
		/// it changes; 0 until set.
		/// </summary>
		int _TransitionDuration;
		const string TransitionEasingFunctionPropertyName = "TransitionEasingFunction";
		Infragistics.Core.EasingFunctionHandler _TransitionEasingFunction;

		/// <summary>
		/// SupportedDataSeries and SupportedDataRules configure the adapter in
		/// InitializeDataAdapter, which the base constructor runs. They must therefore be usable
		/// before the subclass constructor body has run.
		/// </summary>
		protected abstract List<DataSeriesType> SupportedDataSeries { get; }

		protected abstract List<IDataSeriesAdapterRule> SupportedDataRules { get; }

		protected abstract DataSeriesType GetSeriesType(DataSeries ds);

		protected abstract Series CreateSeries(DataSeries ds, DataSeriesType resolvedSeries);

		/// <summary>
		/// For each valid data series RepopulateAxisBasedOn is called before
		/// RepopulateSeriesBasedOn, so a series can rely on axes prepared for the same data series.
		/// </summary>
		protected abstract void RepopulateSeriesBasedOn(DataSeries ds);

		protected abstract void RepopulateAxisBasedOn(DataSeries ds);

		/// <summary>
		/// ResetAxes runs at the start of every reset of the main chart, while CreateAxes runs
		/// once, from the constructor.
		/// </summary>
		protected abstract void ResetAxes();

		protected abstract void CreateAxes();

		/// <summary>
		/// ApplyMarkers receives the series' position in the hosted chart's Series collection. It
		/// is re-run for every series when MarkerTypes, its contents or MarkerMaxCount change.
		/// </summary>
		protected abstract void ApplyMarkers(Series series, int index);

		/// <summary>
		/// Holds the host container. QueueWork can defer work only when this is an
		/// Infragistics.Portable.ComponentContainer; with any other value, queued work is not
		/// scheduled.
		/// </summary>
		protected object Container { get; set; }

		[XamSuppressWidgetMember]
		[DontObfuscate]
		public virtual void ProvideContainer(object container)
		{
			// A null container detaches the current hosted chart from its container; Container and
			// DataChart keep their previous values.
			if (container == null)
			{
				this.OnDataChart(d => d.ProvideContainer(null));
				return;
			}
			// Container is set before the chart exists, so any work queued from here on can use
			// it.
			this.Container = container;
			var dataChart = new XamDataChart() { IsHosted = true };
			dataChart.ProvideContainer(container);
			// Assigning DataChart goes through OnPropertyUpdated, which releases any previous
			// chart and runs InitializeChart on this one, including a first repopulation from the
			// adapter.
			this.DataChart = dataChart;

			// Defaults come after InitializeChart, and each is assigned through its setter, so it
			// still reaches the hosted chart and any series already created.
			this.InitializeDefaults();
		}

		[XamSuppressWidgetMember]
		[DontObfuscate]
		public void Destroy()
		{

			// Detaches through the null branch of ProvideContainer; the hosted chart and its
			// series are not cleared here.
			this.ProvideContainer(null);
		}

		/// <summary>
		/// Applies the default palette and a thickness of one device-scaled unit where the user set
		/// none (a null collection, the initial thickness of 1). The subclass hook runs afterwards
		/// so it can replace these values.
		/// </summary>
		private void InitializeDefaults()
		{
			if (this.DataChart == null) return;
			var palette = SeriesViewerViewManager.GetDefaultPalette();
			this.Brushes = this.Brushes ?? palette.Brushes;
			this.Outlines = this.Outlines ?? palette.Outlines;
			this.MarkerBrushes = this.MarkerBrushes ?? palette.MarkerBrushes;
			this.MarkerOutlines = this.MarkerOutlines ?? palette.MarkerOutlines;
			this.TrendLineBrushes = this.TrendLineBrushes ?? palette.TrendLineBrushes;

			// A user value of exactly 1 cannot be told apart from the initial value and is
			// replaced as well; any other thickness is left alone.
			if (this.Thickness == 1) this.Thickness = Infragistics.Portable.DeviceUtils.ToPixelUnits(1);
			this.InitializeDefaultsOverride();
		}

		protected virtual void InitializeDefaultsOverride()
		{
			// Do nothing
		}

		protected virtual void InitializeChartOverride(XamDataChart dataChart)
		{
			if (dataChart == null) return;

			// Copies the title and subtitle margins and colors, which PropertyUpdatedOverride
			// keeps in sync afterwards.
			dataChart.TitleTopMargin = this.TitleTopMargin;
			dataChart.TitleLeftMargin = this.TitleLeftMargin;
			dataChart.TitleRightMargin = this.TitleRightMargin;
			dataChart.TitleBottomMargin = this.TitleBottomMargin;
			dataChart.TitleTextColor = this.TitleTextColor;
			dataChart.SubtitleLeftMargin = this.SubtitleLeftMargin;
			dataChart.SubtitleTopMargin = this.SubtitleTopMargin;
			dataChart.SubtitleRightMargin = this.SubtitleRightMargin;
			dataChart.SubtitleBottomMargin = this.SubtitleBottomMargin;
			dataChart.SubtitleTextColor = this.SubtitleTextColor;


			// A NaN ratio is not pushed, so the chart keeps its own value until a real ratio is
			// set.
			if (double.IsNaN(this.PixelScalingRatio) == false)
				dataChart.PixelScalingRatio = this.PixelScalingRatio;
		}

		protected virtual void InitializeAxesOverride()
		{
			// do nothing
		}

		protected virtual void InitializeSeriesOverride(Series series, int index)
		{
			// Runs from InitializeSeries after markers and trend lines, so annotation layers
			// receive the transition settings as well as data series.
			series.TransitionDuration = this.TransitionDuration;
			series.TransitionEasingFunction = this.TransitionEasingFunction;
		}

		protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
		{
			// Each chart case writes only while a hosted chart exists. Before ProvideContainer the
			// value is just stored and copied later by InitializeChartOverride; the four outer
			// margins are not copied there, so this switch alone forwards them.
			switch (propertyName)
			{
				case TitleTopMarginPropertyName:
					if (this.DataChart != null)
						this.DataChart.TitleTopMargin = this.TitleTopMargin;
					break;
				case TitleLeftMarginPropertyName:
					if (this.DataChart != null)
						this.DataChart.TitleLeftMargin = this.TitleLeftMargin;
					break;
				case PixelScalingRatioPropertyName:
					if (this.DataChart != null)
						this.OnDataChart(datachart => datachart.PixelScalingRatio = this.PixelScalingRatio);
					break;
				case TitleRightMarginPropertyName:
					if (this.DataChart != null)
						this.DataChart.TitleRightMargin = this.TitleRightMargin;
					break;
				case TitleBottomMarginPropertyName:
					if (this.DataChart != null)
						this.DataChart.TitleBottomMargin = this.TitleBottomMargin;
					break;
				case TitleTextColorPropertyName:
					if (this.DataChart != null)
						this.DataChart.TitleTextColor = this.TitleTextColor;
					break;
				case SubtitleLeftMarginPropertyName:
					if (this.DataChart != null)
						this.DataChart.SubtitleLeftMargin = this.SubtitleLeftMargin;
					break;
				case SubtitleTopMarginPropertyName:
					if (this.DataChart != null)
						this.DataChart.SubtitleTopMargin = this.SubtitleTopMargin;
					break;
				case SubtitleRightMarginPropertyName:
					if (this.DataChart != null)
						this.DataChart.SubtitleRightMargin = this.SubtitleRightMargin;
					break;
				case SubtitleBottomMarginPropertyName:
					if (this.DataChart != null)
						this.DataChart.SubtitleBottomMargin = this.SubtitleBottomMargin;
					break;
				case SubtitleTextColorPropertyName:
					if (this.DataChart != null)
						this.DataChart.SubtitleTextColor = this.SubtitleTextColor;
					break;
				case LeftMarginPropertyName:
				    if (this.DataChart != null)
				        this.DataChart.LeftMargin = this.LeftMargin;
				    break;
				case TopMarginPropertyName:
				    if (this.DataChart != null)
				        this.DataChart.TopMargin = this.TopMargin;
				    break;
				case RightMarginPropertyName:
				    if (this.DataChart != null)
				        this.DataChart.RightMargin = this.RightMargin;
				    break;
				case BottomMarginPropertyName:
				    if (this.DataChart != null)
				        this.DataChart.BottomMargin = this.BottomMargin;
				    break;

				case TransitionDurationPropertyName:
					// Updates existing series in place; series created later receive the value in
					// InitializeSeriesOverride.
					this.ForEachSeries(series => series.TransitionDuration = TransitionDuration);
					break;
				case TransitionEasingFunctionPropertyName:
					this.ForEachSeries(series => series.TransitionEasingFunction = TransitionEasingFunction);
					break;
			}
		}
		[TSSuppressWidgetMember]
		[MvcSuppressWidgetMember]
		[DontObfuscate]
		public object TooltipTemplate
		{
			get
			{
				// Reads the first entry of TooltipTemplates through ArrayUtil.GetModulus with
				// index 0.
				return ArrayUtil.GetModulus<object>(this.TooltipTemplates, 0);
			}
			set
			{
				// Wraps a single template in a new one-item list, so the TooltipTemplates setter
				// always sees a new reference and raises an update. Null clears the list.
				this.TooltipTemplates = value == null ? null : new List<object>(new object[] { value });
			}
		}
		[TSSuppressWidgetMember]
		[DontObfuscate]
		public List<object> TooltipTemplates
		{
			get
			{
				return this._TooltipTemplates;
			}
			set
			{
				var oldValue = this.TooltipTemplates;
				// Compares references, so changing the contents of the current list raises no
				// update.
				if (value != oldValue)
				{
					this._TooltipTemplates = value;
					this.OnPropertyUpdated(TooltipTemplatesPropertyName, oldValue, this.TooltipTemplates);
				}
			}
		}

		[WidgetDefaultNumber(double.NaN)]
		[WFSuppressWidgetMember]
		public double PixelScalingRatio
		{
			get
			{
				return _pixelScalingRatio;
			}
			set
			{
				var oldValue = _pixelScalingRatio;
				// NaN never equals itself, so assigning NaN while the value is already NaN still
				// counts as a change and raises an update again.
				if (value != oldValue)
				{
					_pixelScalingRatio = value;
					this.OnPropertyUpdated(PixelScalingRatioPropertyName, oldValue, this.PixelScalingRatio);
				}
			}
		}

		/// <summary>
		/// Private, and matched by no switch in this class, so a change is reported only through
		/// PropertyChanged.
		/// </summary>
		[DontObfuscate]
		object ToolTip
		{
			get
			{
				return this._ToolTip;
			}
			set
			{
				var oldValue = this.ToolTip;
				if (oldValue != value)
				{
					this._ToolTip = value;
					this.OnPropertyUpdated(ToolTipPropertyName, oldValue, this.ToolTip);
				}
			}
		}

		/// <summary>
		/// Like the other title and subtitle margin setters, this fires only on a different value,
		/// and PropertyUpdatedOverride forwards that value to the hosted chart.
		/// </summary>
		[TreatAsDP]
		public double TitleLeftMargin
		{
			get { return this._TitleLeftMargin; }
			set
			{
				var oldValue = this.TitleLeftMargin;
				if (value != oldValue)
				{
					this._TitleLeftMargin = value;
					this.OnPropertyUpdated(TitleLeftMarginPropertyName, oldValue, this.TitleLeftMargin);
				}
			}
		}
		[TreatAsDP]
		public double TitleRightMargin
		{
			get { return this._TitleRightMargin; }
			set
			{
				var oldValue = this.TitleRightMargin;
				if (value != oldValue)
				{
					this._TitleRightMargin = value;
					this.OnPropertyUpdated(TitleRightMarginPropertyName, oldValue, this.TitleRightMargin);
				}
			}
		}
		[TreatAsDP]
		public double TitleTopMargin
		{
			get { return this._TitleTopMargin; }
			set
			{
				var oldValue = this.TitleTopMargin;
				if (value != oldValue)
				{
					this._TitleTopMargin = value;
					this.OnPropertyUpdated(TitleTopMarginPropertyName, oldValue, this.TitleTopMargin);
				}
			}
		}
		[TreatAsDP]
		public double TitleBottomMargin
		{
			get { return this._TitleBottomMargin; }
			set
			{
				var oldValue = this.TitleBottomMargin;
				if (value != oldValue)
				{
					this._TitleBottomMargin = value;
					this.OnPropertyUpdated(TitleBottomMarginPropertyName, oldValue, this.TitleBottomMargin);
				}
			}
		}
		[TreatAsDP]
		public double SubtitleLeftMargin
		{
			get { return this._SubtitleLeftMargin; }
			set
			{
				var oldValue = this.SubtitleLeftMargin;
				if (value != oldValue)
				{
					this._SubtitleLeftMargin = value;
					this.OnPropertyUpdated(SubtitleLeftMarginPropertyName, oldValue, this.SubtitleLeftMargin);
				}
			}
		}
		[TreatAsDP]
		public double SubtitleTopMargin
		{
			get { return this._SubtitleTopMargin; }
			set
			{
				var oldValue = this.SubtitleTopMargin;
				if (value != oldValue)
				{
					this._SubtitleTopMargin = value;
					this.OnPropertyUpdated(SubtitleTopMarginPropertyName, oldValue, this.SubtitleTopMargin);
				}
			}
		}
		[TreatAsDP]
		public double SubtitleRightMargin
		{
			get { return this._SubtitleRightMargin; }
			set
			{
				var oldValue = this.SubtitleRightMargin;
				if (value != oldValue)
				{
					this._SubtitleRightMargin = value;
					this.OnPropertyUpdated(SubtitleRightMarginPropertyName, oldValue, this.SubtitleRightMargin);
				}
			}
		}
		[TreatAsDP]
		public double SubtitleBottomMargin
		{
			get { return this._SubtitleBottomMargin; }
			set
			{
				var oldValue = this.SubtitleBottomMargin;
				if (value != oldValue)
				{
					this._SubtitleBottomMargin = value;
					this.OnPropertyUpdated(SubtitleBottomMarginPropertyName, oldValue, this.SubtitleBottomMargin);
				}
			}
		}
		public Brush SubtitleTextColor
		{
			get { return this._SubtitleTextColor; }
			set
			{
				var oldValue = this.SubtitleTextColor;
				if (value != oldValue)
				{
					this._SubtitleTextColor = value;
					this.OnPropertyUpdated(SubtitleTextColorPropertyName, oldValue, this.SubtitleTextColor);
				}
			}
		}
		public Brush TitleTextColor
		{
			get { return this._TitleTextColor; }
			set
			{
				var oldValue = this.TitleTextColor;
				if (value != oldValue)
				{
					this._TitleTextColor = value;
					this.OnPropertyUpdated(TitleTextColorPropertyName, oldValue, this.TitleTextColor);
				}
			}
		}
		/// <summary>
		/// The outer margin setters follow the NaN rule of PixelScalingRatio: re-assigning NaN
		/// raises an update each time, and the NaN is forwarded when a hosted chart exists.
		/// </summary>
		[TreatAsDP]
		[WidgetDefaultNumber(double.NaN)]
		public virtual double LeftMargin
		{
			get { return this._LeftMargin; }
			set
			{
				var oldValue = this.LeftMargin;
				if (value != oldValue)
				{
					this._LeftMargin = value;
					this.OnPropertyUpdated(LeftMarginPropertyName, oldValue, this.LeftMargin);
				}
			}
		}
		[TreatAsDP]
		[WidgetDefaultNumber(double.NaN)]
		public double TopMargin
		{
			get { return this._TopMargin; }
			set
			{
				var oldValue = this.TopMargin;
				if (value != oldValue)
				{
					this._TopMargin = value;
					this.OnPropertyUpdated(TopMarginPropertyName, oldValue, this.TopMargin);
				}
			}
		}
		[TreatAsDP]
		[WidgetDefaultNumber(double.NaN)]
		public double RightMargin
		{
			get { return this._RightMargin; }
			set
			{
				var oldValue = this.RightMargin;
				if (value != oldValue)
				{
					this._RightMargin = value;
					this.OnPropertyUpdated(RightMarginPropertyName, oldValue, this.RightMargin);
				}
			}
		}
		[TreatAsDP]
		[WidgetDefaultNumber(double.NaN)]
		public double BottomMargin
		{
			get { return this._BottomMargin; }
			set
			{
				var oldValue = this.BottomMargin;
				if (value != oldValue)
				{
					this._BottomMargin = value;
					this.OnPropertyUpdated(BottomMarginPropertyName, oldValue, this.BottomMargin);
				}
			}
		}

		public int TransitionDuration
		{
			get { return this._TransitionDuration; }
			set
			{
				var oldValue = this.TransitionDuration;
				if (value != oldValue)
				{
					this._TransitionDuration = value;
					this.OnPropertyUpdated(TransitionDurationPropertyName, oldValue, this.TransitionDuration);
				}
			}
		}
		public Infragistics.Core.EasingFunctionHandler TransitionEasingFunction
		{
			get { return this._TransitionEasingFunction; }
			set
			{
				var oldValue = this.TransitionEasingFunction;
				if (value != oldValue)
				{
					this._TransitionEasingFunction = value;
					this.OnPropertyUpdated(TransitionEasingFunctionPropertyName, oldValue, this.TransitionEasingFunction);
				}
			}
		}

		/// <summary>
		/// Runs after PropertyUpdatedOverride for every property change. Only the two font styles
		/// are handled, and they are applied only while a hosted chart exists.
		/// </summary>
		protected virtual void PropertyUpdatedOverridePlatform(string propertyName, object oldValue, object newValue)
		{
			// make sure we apply the styles
			if (propertyName == SubtitleTextStylePropertyName)
			{
				if (DataChart != null)
					DataChart.SubtitleTextStyle = SubtitleTextStyle;
			}
			else if (propertyName == TitleTextStylePropertyName)
			{
				if (DataChart != null)
					DataChart.TitleTextStyle = TitleTextStyle;
			}
		}
		const string TitleTextStylePropertyName = "TitleTextStyle";
		private FontInfo _TitleTextStyle;
		[WidgetFontProperty("Title", "title", "Verdana", 16d, false, false)]
		public FontInfo TitleTextStyle
		{
			get
			{
				return this._TitleTextStyle;
			}
			set
			{
				var oldValue = this.TitleTextStyle;
				if (value != oldValue)
				{
					this._TitleTextStyle = value;
					this.OnPropertyUpdated(TitleTextStylePropertyName, oldValue, this.TitleTextStyle);
				}
			}
		}
		const string SubtitleTextStylePropertyName = "SubtitleTextStyle";
		private FontInfo _SubtitleTextStyle;
		[WidgetFontProperty("Subtitle", "subtitle", "Verdana", 11d, false, false)]
		public FontInfo SubtitleTextStyle
		{
			get
			{
				return this._SubtitleTextStyle;
			}
			set
			{
				var oldValue = this.SubtitleTextStyle;
				if (value != oldValue)
				{
					this._SubtitleTextStyle = value;
					this.OnPropertyUpdated(SubtitleTextStylePropertyName, oldValue, this.SubtitleTextStyle);
				}
			}
		}

		/// <summary>
		/// Kept as a weak reference, so this internal object does not keep its cross-platform
		/// wrapper alive. The getter returns null when nothing was set or the wrapper has been
		/// collected.
		/// </summary>
		internal object XfExternalObject
		{
			get
			{
				if (_xfExternalObject == null)
					return null;
				return _xfExternalObject.Target;
			}
			set
			{
				_xfExternalObject = value != null ? new System.WeakReference(value) : null;
			}
		}
		object IXFWidgetInternalObject.XFExternalObject
		{
			// Falls back to ExternalObjectFactory.XfFromInternal when no live wrapper is stored.
			get { return this.XfExternalObject ?? Portable.Runtime.ExternalObjectFactory.XfFromInternal(this); }
		}

		/// <summary>
		/// Same weak-reference scheme as XfExternalObject, for the native wrapper.
		/// </summary>
		internal object ExternalObject
		{
			get
			{
				if (_externalObject == null)
					return null;
				return _externalObject.Target;
			}
			set
			{
				_externalObject = value != null ? new System.WeakReference(value) : null;
			}
		}
		object IWidgetInternalObject.ExternalObject
		{
			// Falls back to ExternalObjectFactory.NativeFromInternal when no live wrapper is
			// stored.
			get { return this.ExternalObject ?? Portable.Runtime.ExternalObjectFactory.NativeFromInternal(this); }
		}


		internal virtual void OnEventChanged(string eventName)
		{
		}


		private System.WeakReference _xfExternalObject;
		private System.WeakReference _externalObject;
		protected const string DataChartPropertyName = "DataChart";
		XamDataChart _DataChart;

		/// <summary>
		/// Settable only inside the assembly. Each new reference first releases the old chart
		/// through ReleaseChart, then initialises the new one through InitializeChart.
		/// </summary>
		[WpfSuppressWidgetMember]
		[TSSuppressWidgetMember]
		[DontObfuscate]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public XamDataChart DataChart
		{
			get { return this._DataChart; }
			internal set
			{
				var oldValue = this.DataChart;
				if (oldValue != value)
				{
					this._DataChart = value;
					this.OnPropertyUpdated(DataChartPropertyName, oldValue, this.DataChart);
				}
			}
		}

		int _seriesID;
		/// <summary>
		/// Pending flag for a queued repopulation. QueueWork sets it through its ref parameter and
		/// RepopulateSeriesFromDataAdapter clears it. While it is set, data-series changes queue
		/// nothing more, and Flush repopulates at once.
		/// </summary>
		bool IsRepopulatingSeries;
		/// <summary>
		/// Created on first use by the AnnotationLayerProxy getter.
		/// </summary>
		private IAnnotationLayerProxy _annotationLayerProxy;
		/// <summary>
		/// Filled on the first read of DefaultPaletteColors and reused afterwards. Because the
		/// field is protected, a subclass can supply its own list before that read.
		/// </summary>
		protected List<Color> _defaultPaletteColors;
		/// <summary>
		/// Set once by EnsureAxesInitialized; nothing in this class clears it.
		/// </summary>
		private bool _areAxesInitialized;

		protected const string ItemsSourcePropertyName = "ItemsSource";
		private IEnumerable _ItemsSource;
		private string[] _includedProperties;
		protected const string IncludedPropertiesPropertyName = "IncludedProperties";
		private string[] _excludedProperties;
		protected const string ExcludedPropertiesPropertyName = "ExcludedProperties";
		protected const string BrushesPropertyName = "Brushes";
		private BrushCollection _Brushes;
		protected const string OutlinesPropertyName = "Outlines";
		private BrushCollection _Outlines;
		protected const string LegendPropertyName = "Legend";
		private LegendBase _Legend;
		protected const string IsHorizontalZoomEnabledPropertyName = "IsHorizontalZoomEnabled";
		private bool _IsHorizontalZoomEnabled = true;
		protected const string IsVerticalZoomEnabledPropertyName = "IsVerticalZoomEnabled";
		private bool _IsVerticalZoomEnabled = true;
		protected const string IsSeriesHighlightingEnabledPropertyName = "IsSeriesHighlightingEnabled";
		private bool _IsSeriesHighlightingEnabled;
		protected const string WindowRectPropertyName = "WindowRect";
		/// <summary>
		/// The default window covers the whole plot: x and y at 0, width and height of 1.
		/// </summary>
		private Rect _WindowRect = new Rect(0, 0, 1, 1);
		protected const string TitlePropertyName = "Title";
		private string _Title;
		protected const string SubtitlePropertyName = "Subtitle";
		private string _Subtitle;
		protected const string TitleAlignmentPropertyName = "TitleAlignment";
		private Portable.Components.UI.HorizontalAlignment _TitleAlignment = Portable.Components.UI.HorizontalAlignment.Center;
		protected const string SubtitleAlignmentPropertyName = "SubtitleAlignment";
		private Portable.Components.UI.HorizontalAlignment _SubtitleAlignment = Portable.Components.UI.HorizontalAlignment.Center;
		protected const string UnknownValuePlottingPropertyName = "UnknownValuePlotting";
		private UnknownValuePlotting _UnknownValuePlotting;
		protected const string ResolutionPropertyName = "Resolution";
		/// <summary>
		/// Resolution is 1 by default; a NaN resolution is never copied to series.
		/// </summary>
		private double _Resolution = 1;
		protected const string ThicknessPropertyName = "Thickness";
		/// <summary>
		/// A thickness of 1 is the value InitializeDefaults treats as unset.
		/// </summary>
		private double _Thickness = 1;
		protected const string MarkerTypesPropertyName = "MarkerTypes";
		private MarkerTypeCollection _MarkerTypes;
		protected const string MarkerBrushesPropertyName = "MarkerBrushes";
		private BrushCollection _MarkerBrushes;
		protected const string MarkerOutlinesPropertyName = "MarkerOutlines";
		private BrushCollection _MarkerOutlines;
		protected const string MarkerMaxCountPropertyName = "MarkerMaxCount";
		/// <summary>
		/// MarkerMaxCount is 400 by default; this class only re-runs ApplyMarkers when it changes.
		/// </summary>
		private int _MarkerMaxCount = 400;
		protected const string AnimateSeriesWhenAxisRangeChangesPropertyName = "AnimateSeriesWhenAxisRangeChanges";
		private bool _AnimateSeriesWhenAxisRangeChanges;
		protected const string TrendLineBrushesPropertyName = "TrendLineBrushes";
		private BrushCollection _TrendLineBrushes;
		protected const string TrendLineTypePropertyName = "TrendLineType";
		private TrendLineType _TrendLineType;
		protected const string TrendLineThicknessPropertyName = "TrendLineThickness";
		private double _TrendLineThickness = 1.5;
		protected const string AlignsGridLinesToPixelsPropertyName = "AlignsGridLinesToPixels";
		private bool _AlignsGridLinesToPixels = true;
		const string TrendLinePeriodPropertyName = "TrendLinePeriod";
		private int _TrendLinePeriod = 7;
		protected const string ToolTipTypePropertyName = "ToolTipType";
		private ToolTipType _ToolTipType;
		protected const string CrosshairsDisplayModePropertyName = "CrosshairsDisplayMode";
		private CrosshairsDisplayMode _CrosshairsDisplayMode;
		protected const string CrosshairsSnapToDataPropertyName = "CrosshairsSnapToData";
		/// <summary>
		/// Snapping is on by default, which turns crosshair interpolation off.
		/// </summary>
		private bool _CrosshairsSnapToData = true;
		protected const string CrosshairsAnnotationEnabledPropertyName = "CrosshairsAnnotationEnabled";
		private bool _CrosshairsAnnotationEnabled;
		protected const string FinalValueAnnotationsVisiblePropertyName = "FinalValueAnnotationsVisible";
		private bool _FinalValueAnnotationsVisible;
		protected const string CalloutsVisiblePropertyName = "CalloutsVisible";
		private bool _CalloutsVisible;
		protected const string CalloutStyleUpdatingEventEnabledPropertyName = "CalloutStyleUpdatingEventEnabled";
		private bool _CalloutStyleUpdatingEventEnabled;
		protected const string CalloutsItemsSourcePropertyName = "CalloutsItemsSource";
		private IEnumerable _CalloutsItemsSource;
		protected const string CalloutsXMemberPathPropertyName = "CalloutsXMemberPath";
		private string _CalloutsXMemberPath;
		protected const string CalloutsYMemberPathPropertyName = "CalloutsYMemberPath";
		private string _CalloutsYMemberPath;
		protected const string CalloutsLabelMemberPathPropertyName = "CalloutsLabelMemberPath";
		/// <summary>
		/// Default member paths the callout layers read their label and content from.
		/// </summary>
		private string _CalloutsLabelMemberPath = "CalloutLabel";
		protected const string CalloutsContentMemberPathPropertyName = "CalloutsContentMemberPath";
		private string _CalloutsContentMemberPath = "CalloutContent";

		private static readonly Random Randomizer = new Random();

		/// <summary>
		/// Built by InitializeDataAdapter from the constructor; its DataSeries collection drives
		/// every repopulation.
		/// </summary>
		[TSSuppressSynthesizedInitializer]
		internal DataSeriesAdapter DataAdapter { get; set; }

		[DontObfuscate]
		internal virtual void OnDetachedFromUI()
		{
			// Forwards the UI lifecycle to the hosted chart when one exists.
			this.OnDataChart(dc => dc.OnDetachedFromUI());
		}

		[DontObfuscate]
		internal virtual void OnAttachedToUI()
		{
			this.OnDataChart(dc => dc.OnAttachedToUI());
		}

		/// <summary>
		/// QueuedActions must exist before anything can reach QueueSingleInvoke.
		/// InitializeDataAdapter and CreateAxes are virtual and abstract calls made from this
		/// constructor, so subclass overrides run before the subclass constructor body and can rely
		/// only on field initializers.
		/// </summary>
		public DomainChart()
		{
			this.QueuedActions = new List<Action>();
			this.InitializeDataAdapter();
			this.CreateAxes();

		}

		protected virtual void InitializeDataAdapter()
		{
			// SuggestedMarkerTypes starts empty, so ResolveMarkerType falls back to Automatic or
			// None until the first repopulation fills it.
			this.SuggestedMarkerTypes = new List<MarkerType>();
			this.DataAdapter = new DataSeriesAdapter();

			// IncludedProperties and ExcludedProperties are copied only when set; later changes
			// reach the adapter through OnPropertyUpdated.
			if (this.IncludedProperties != null)
			{
				this.DataAdapter.IncludedProperties = this.IncludedProperties;
			}
			if (this.ExcludedProperties != null)
			{
				this.DataAdapter.ExcludedProperties = this.ExcludedProperties;
			}

			// The adapter is limited to the subclass's series types, and its rule list is replaced
			// by the subclass rules in their listed order, not extended.
			this.DataAdapter.SupportedSeriesTypes = this.SupportedDataSeries.ToArray();
			this.DataAdapter.Rules.Clear();
			foreach (var rule in this.SupportedDataRules)
			{
				this.DataAdapter.Rules.Add(rule);
			}

			var actualRules = new List<string>();
			foreach (var rule in this.DataAdapter.Rules)
			{
				actualRules.Add(rule.GetType().Name);
			}

			// Any change in the adapter's detected data series, for example after a new
			// ItemsSource, schedules a repopulation through OnDataSeriesChanged.
			this.DataAdapter.DataSeries.CollectionChanged += this.OnDataSeriesChanged;
		}

		/// <summary>
		/// Holds one entry per adapter data series, in adapter order, including series that IsValid
		/// later rejects.
		/// </summary>
		protected List<MarkerType> SuggestedMarkerTypes { get; set; }

		protected virtual bool IsSupported(DataSeriesType seriesType)
		{
			// Unknown is rejected even when the subclass lists it.
			return seriesType != DataSeriesType.Unknown && this.SupportedDataSeries.Contains(seriesType);
		}

		[XamSuppressWidgetMember]
		[DontObfuscate]
		public virtual void NotifyResized()
		{
			// Lets the hosted chart re-measure after the container changed size; nothing happens
			// without a chart.
			this.OnDataChart(d => d.NotifyContainerResized());
		}

		public void NotifyVisualPropertiesChanged()
		{
			// Walks every series of the hosted chart, annotation layers included.
			this.OnDataChart(d =>
			{
				for (int i = 0; i < d.Series.Count; i++)
				{
					d.Series[i].NotifyVisualPropertiesChanged();
				}
			});
		}

		public void Flush()
		{
			if (this.DataChart == null) return;
			// A repopulation still waiting in the container is performed now, so the chart's own
			// flush sees the final series set.
			if (this.IsRepopulatingSeries)
			{
				this.RepopulateSeriesFromDataAdapter();
			}
			this.DataChart.Flush();
		}


		public void HideToolTip()
		{
			if (this.DataChart == null) return;
			this.DataChart.HideToolTip();
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The index-free overload delegates to the index form. That form passes each series'
		/// position in the hosted chart's Series collection, annotation layers included, and does
		/// nothing without a chart.
		/// </summary>
		protected virtual void ForEachSeries(Action<Series> action)
		{
			this.ForEachSeries((series, index) => action(series));
		}

		protected virtual void ForEachSeries(Action<Series, int> action)
		{
			if (this.DataChart == null) return;

			for (var i = 0; i < this.DataChart.Series.Count; i++)
			{
				action(this.DataChart.Series[i], i);
			}
		}

		protected virtual void OnDataChart(Action<XamDataChart> action)
		{
			this.OnDataChart(action, true);
		}

		protected virtual void OnDataChart(Action<XamDataChart> action, bool subCharts)
		{
			this.OnDataChart(action, subCharts, null);
		}

		/// <summary>
		/// In this class the action runs on the main hosted chart only, and the subCharts and
		/// propertyName arguments are not used. Nothing runs while no chart exists.
		/// </summary>
		protected virtual void OnDataChart(Action<XamDataChart> action, bool subCharts, string propertyName)
		{
			if (this.DataChart == null) return;

			action(this.DataChart);
		}

		/// <summary>
		/// A data series counts only when its suggested type is supported and it carries data. A
		/// rejected series gets no axis, no series and no Index.
		/// </summary>
		protected virtual bool IsValid(DataSeries ds)
		{
			if (this.IsSupported(ds.SuggestedSeries) == false)
				return false;

			if (ds.Data == null)
				return false;

			return true;
		}

		protected virtual bool IsChartReady()
		{
			if (this.DataChart == null) return false;

			return true;
		}

		/// <summary>
		/// The number is the hosted chart's current series count plus one, so this must be called
		/// before the new series is added. With two series present, the name is series_3_ followed
		/// by the suggested type name. Requires a hosted chart.
		/// </summary>
		protected virtual string GetSeriesName(DataSeries ds)
		{
			return "series_" + (this.DataChart.Series.Count + 1) + "_" + ds.SuggestedSeries;
		}

		/// <summary>
		/// A null or empty title becomes the resolved type name plus the series count plus one;
		/// with no series yet, the suffix is 1.
		/// </summary>
		protected virtual string GetSeriesTitle(DataSeries ds, DataSeriesType resolvedSeries)
		{
			if (string.IsNullOrEmpty(ds.Title))
			{
				return resolvedSeries.ToString() + (this.DataChart.Series.Count + 1);
			}
			return ds.Title;
		}

		protected internal virtual string GetChartTypeName()
		{
			return string.Empty;
		}

		/// <summary>
		/// Rebuilds the chart from scratch. It clears the pending flag and empties the chart, and
		/// stops there when ItemsSource is null, leaving an empty chart. Otherwise the subclass
		/// adds axes and series for each valid data series, annotation layers are appended, and
		/// every series is initialised in chart order.
		/// </summary>
		protected virtual void RepopulateSeriesFromDataAdapter()
		{
			if (this.DataChart == null) return;

			// The flag is cleared first, so data-series changes raised during the rebuild can
			// queue a further pass.
			this.IsRepopulatingSeries = false;
			this.ResetChart();

			if (this.ItemsSource == null) return;

			// Marker suggestions are gathered for every data series, valid or not, so their
			// positions match the adapter's.
			var markerList = new List<MarkerType>();
			foreach (var ds in this.DataAdapter.DataSeries)
			{
				markerList.Add(this.GetMarkerType(ds.SuggestedMarker));
			}
			this.SuggestedMarkerTypes = markerList;


			// counter counts only valid series. With A invalid and B and C valid, both with Index
			// -1, B receives 0 and C receives 1. An Index already set is kept, and the counter
			// still advances past it.
			int counter = 0;
			foreach (var ds in this.DataAdapter.DataSeries)
			{
				if (this.IsValid(ds))
				{
					if (ds.Index < 0)
						ds.Index = counter;

					this.RepopulateAxisBasedOn(ds);
					this.RepopulateSeriesBasedOn(ds);

					counter++;
				}
			}

			// Layers are added after the data series, so GetAnnotationLayers sees only data series
			// in the chart, and the layers take the positions after them.
			this.UpdateAnnotationLayers();

			// InitializeSeries runs for the layers too. Each series gets its chart position as
			// index, which ApplyMarkers and ApplyTrendLines use to choose entries.
			this.ForEachSeries(this.InitializeSeries);

		}

		protected Series GetSeriesFromExternalChart(DataSeriesType seriesType_)
		{
			return null;
		}

		private Series CreateCalloutLayer()
		{
			return new CalloutLayer();
		}
		private Series CreateCrosshairLayer()
		{
			return new CrosshairLayer();
		}
		private Series CreateFinalValueLayer()
		{
			return new FinalValueLayer();
		}
		private Series CreateItemToolTipLayer()
		{
			return new ItemToolTipLayer();
		}
		private Series CreateCategoryToolTipLayer()
		{
			return new CategoryToolTipLayer();
		}

		/// <summary>
		/// Created on first read and reused for every later layer operation.
		/// </summary>
		protected IAnnotationLayerProxy AnnotationLayerProxy
		{
			get
			{
				if (this._annotationLayerProxy == null)
				{
					this._annotationLayerProxy = new AnnotationLayerProxy();
				}

				return this._annotationLayerProxy;
			}
		}

		private bool HasAnnotationLayerProxy
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// A series counts as an annotation layer when the proxy's MatchesType accepts it.
		/// </summary>
		private bool IsAnnotationLayer(Series series)
		{
			if (this.HasAnnotationLayerProxy == false)
				return false;

			return this.AnnotationLayerProxy.MatchesType(series);
		}

		/// <summary>
		/// Requests primary and secondary layers with no name prefix and appends them to the hosted
		/// chart. Its only caller has already checked that a chart exists.
		/// </summary>
		private void UpdateAnnotationLayers()
		{
			var layers = this.GetAnnotationLayers("", true);
			if (layers != null)
			{
				for (var i = 0; i < layers.Count; i++)
					this.DataChart.Series.Add(layers[i]);
			}
		}

		/// <summary>
		/// Builds the layer list in a fixed order: callouts, crosshair, final values, tooltip.
		/// includeSecondaryLayers controls the callout and tooltip layers, while the crosshair and
		/// final-value layers depend only on their own settings.
		/// </summary>
		protected virtual List<Series> GetAnnotationLayers(string namePrefix, bool includeSecondaryLayers)
		{
			if (this.HasAnnotationLayerProxy == false)
				return null;

			var list = new List<Series>();

			if (includeSecondaryLayers && this._CalloutsVisible)
			{
				var i = 1;
				// Without a callouts source there is one callout layer per series in the chart,
				// each targeting its series and sharing one collision channel. The i-th chart
				// series is paired with the i-th adapter data series, so the chart may not hold
				// more series than the adapter has data series.
				if (this._CalloutsItemsSource == null)
				{
					foreach (var series in this.DataChart.Series)
					{
						var calloutLayer = this.CreateCalloutLayer();
						this.AnnotationLayerProxy.SetTargetSeries(calloutLayer, series);
						this.AnnotationLayerProxy.SetCollisionChannel(calloutLayer, "MainChartCollisionChannel");
						this.SetCalloutMemberPaths(calloutLayer, series, this.DataAdapter.DataSeries[i - 1]);
						// With an empty prefix, the second layer's name is the callout type name
						// with 2 appended.
						calloutLayer.Name = namePrefix + calloutLayer.GetType().Name + i.ToString();

						list.Add(calloutLayer);

						i++;
					}
				}
				else
				{
					// With a callouts source, a single layer covers the whole chart. It has no
					// target series and uses the first adapter data series, if any, for its member paths.
					var calloutLayer = this.CreateCalloutLayer();
					this.SetCalloutMemberPaths(calloutLayer, null, this.DataAdapter.DataSeries.Count > 0 ? this.DataAdapter.DataSeries[i - 1] : null);
					calloutLayer.Name = namePrefix + calloutLayer.GetType().Name + i.ToString();

					list.Add(calloutLayer);
				}
			}


			// Both, Horizontal and Vertical each add one crosshair layer, and any other mode adds
			// none. Horizontal shows only the horizontal line, Vertical only the vertical one, and
			// Both shows two. Snapping to data turns interpolation off.
			switch (this._CrosshairsDisplayMode)
			{
				case CrosshairsDisplayMode.Both:
				case CrosshairsDisplayMode.Horizontal:
				case CrosshairsDisplayMode.Vertical:
					var crosshairLayer = this.CreateCrosshairLayer();
					this.AnnotationLayerProxy.SetUseInterpolation(crosshairLayer, !this._CrosshairsSnapToData);
					this.AnnotationLayerProxy.SetHorizontalLineVisibility(crosshairLayer, this._CrosshairsDisplayMode == CrosshairsDisplayMode.Horizontal || this._CrosshairsDisplayMode == CrosshairsDisplayMode.Both ? Portable.Components.UI.Visibility.Visible : Portable.Components.UI.Visibility.Collapsed);
					this.AnnotationLayerProxy.SetVerticalLineVisibility(crosshairLayer, this._CrosshairsDisplayMode == CrosshairsDisplayMode.Vertical || this._CrosshairsDisplayMode == CrosshairsDisplayMode.Both ? Portable.Components.UI.Visibility.Visible : Portable.Components.UI.Visibility.Collapsed);
					this.AnnotationLayerProxy.SetIsAxisAnnotationEnabled(crosshairLayer, this._CrosshairsAnnotationEnabled);
					list.Add(crosshairLayer);
					break;
			}

			// Added whenever final-value annotations are visible, with or without secondary
			// layers.
			if (this._FinalValueAnnotationsVisible)
			{
				var finalValueLayer = this.CreateFinalValueLayer();
				list.Add(finalValueLayer);
			}

			if (includeSecondaryLayers)
			{
				// Item and Category each add one tooltip layer; any other tooltip type adds none.
				switch (this._ToolTipType)
				{
					case ToolTipType.Item:
						var itemToolTipLayer = this.CreateItemToolTipLayer();
						list.Add(itemToolTipLayer);
						break;
					case ToolTipType.Category:
						var categoryToolTipLayer = this.CreateCategoryToolTipLayer();
						list.Add(categoryToolTipLayer);
						break;

				}
			}

			// Unnamed layers get namePrefix plus their type name; callout layers already carry a
			// number and keep it.
			foreach (var series in list)
			{
				if (string.IsNullOrEmpty(series.Name))
				{
					series.Name = namePrefix + series.GetType().Name;
				}
			}


			return list;
		}
		protected virtual void SetCalloutMemberPaths(Series callout, Series targetSeries, DataSeries dataSeries)
		{
			// A callouts source overrides the target series' items. Without one, a target series
			// is required, since its ItemsSource is read. All four member paths come from the
			// chart-level settings.
			callout.ItemsSource = this._CalloutsItemsSource ?? targetSeries.ItemsSource;
			this.AnnotationLayerProxy.SetXMemberPath(callout, this._CalloutsXMemberPath);
			this.AnnotationLayerProxy.SetYMemberPath(callout, this._CalloutsYMemberPath);
			this.AnnotationLayerProxy.SetLabelMemberPath(callout, this._CalloutsLabelMemberPath);
			this.AnnotationLayerProxy.SetContentMemberPath(callout, this._CalloutsContentMemberPath);
		}

		protected virtual void ResetChart()
		{
			this.ResetChart(this.DataChart);
		}
		private void ResetChart(XamDataChart chart)
		{
			// Axes are reset only when the given chart is the current main chart.
			if (chart != null && chart == this.DataChart)
				this.ResetAxes();

			// Only do the rest if there are actual series...
			if (chart == null || chart.Series.Count == 0)
				return;

			// ForEachSeries walks this.DataChart, removing callout style handlers and raising
			// SeriesRemoved. Each series of the given chart is then detached, and its collection
			// is cleared.
			this.ForEachSeries(series =>
			{
				if (this.IsAnnotationLayer(series) && this.AnnotationLayerProxy.IsCalloutLayer(series))
				{
					this.AnnotationLayerProxy.RemoveCalloutStyleUpdating(series, this.RaiseCalloutStyleUpdating);
				}

				this.RaiseSeriesRemoved(series);
			});

			foreach (var series in chart.Series)
			{
				this.ResetSeries(series);
			}

			chart.Series.Clear();
		}

		protected virtual void ResetSeries(Series series)
		{
			// Breaks the series' links to its data, legend and axes before it leaves the chart.
			series.ItemsSource = null;
			series.Legend = null;
			series.ClearAxes();


		}

		private void OnDataSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Changes are ignored without a hosted chart, since InitializeChart repopulates once a
			// chart arrives.
			if (this.DataChart == null) return;

			if (e.OldItems != null)
				e.OldItems.Count.ToString();
			if (e.NewItems != null)
				e.NewItems.Count.ToString();

			// While a repopulation is pending, further changes fold into it.
			if (this.IsRepopulatingSeries)
				return;

			// QueueWork sets IsRepopulatingSeries through the ref only when the container can
			// defer work.
			this.QueueWork(this.DoRepopulateSeriesFromDataAdapter, ref this.IsRepopulatingSeries);
		}
		/// <summary>
		/// Parameterless entry point handed to QueueWork from this class.
		/// </summary>
		protected void DoRepopulateSeriesFromDataAdapter()
		{
			this.RepopulateSeriesFromDataAdapter();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Brush GetBrushByIndex(int index)
		{
			// Index lookups into the palette collections all go through ArrayUtil.GetModulus, as
			// do those for markers and trend lines.
			return ArrayUtil.GetModulus<Brush>(this.Brushes, index);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Brush GetOutlineByIndex(int index)
		{
			return ArrayUtil.GetModulus<Brush>(this.Outlines, index);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Brush GetMarkerBrushByIndex(int index)
		{
			return ArrayUtil.GetModulus<Brush>(this.MarkerBrushes, index);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Brush GetMarkerOutlineByIndex(int index)
		{
			return ArrayUtil.GetModulus<Brush>(this.MarkerOutlines, index);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Color GetPaletteColor(int index)
		{
			// Falls back to the built-in default colors when Brushes is null or empty, or when the
			// brush at that index is null. Otherwise the brush is turned into a color with
			// ColorUtil.FromBrush.
			if (this.Brushes == null || this.Brushes.Count == 0)
				return ArrayUtil.GetModulus<Color>(this.DefaultPaletteColors, index);

			var brush = ArrayUtil.GetModulus<Brush>(this.Brushes, index);
			if (brush == null)
				return ArrayUtil.GetModulus<Color>(this.DefaultPaletteColors, index);

			return ColorUtil.FromBrush(brush);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected ObservableCollection<Color> GetPaletteColors(Color lastColor)
		{
			// Returns two colors: the given color lightened by 0.5 first, then the color itself.
			return new ObservableCollection<Color>
			{
				ColorUtil.GetLightened(lastColor, 0.5),
				lastColor
			};
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected BrushCollection GetPaletteBrushes(Color lastColor)
		{
			// The same two colors as GetPaletteColors, converted into a brush collection.
			return BrushCollectionUtil.From(this.GetPaletteColors(lastColor));
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected List<Color> DefaultPaletteColors
		{
			// Built once from ten fixed ARGB strings and cached in _defaultPaletteColors, so later
			// reads return the same list instance.
			get
			{
				if (_defaultPaletteColors != null)
					return _defaultPaletteColors;

				var colors = new List<Color>();
				colors.Add(Infragistics.Portable.ColorUtil.FromString("#FF7446B9"));
				colors.Add(Infragistics.Portable.ColorUtil.FromString("#FF9FB328"));
				colors.Add(Infragistics.Portable.ColorUtil.FromString("#FFF96232"));
				colors.Add(Infragistics.Portable.ColorUtil.FromString("#FF2E9CA6"));
				colors.Add(Infragistics.Portable.ColorUtil.FromString("#FFDC3F76"));
				colors.Add(Infragistics.Portable.ColorUtil.FromString("#FFFF9800"));
				colors.Add(Infragistics.Portable.ColorUtil.FromString("#FF3F51B5"));
				colors.Add(Infragistics.Portable.ColorUtil.FromString("#FF439C47"));
				colors.Add(Infragistics.Portable.ColorUtil.FromString("#FF795548"));
				colors.Add(Infragistics.Portable.ColorUtil.FromString("#FF494747"));
				this._defaultPaletteColors = colors;
				return _defaultPaletteColors;
			}
		}

		[TSSuppressWidgetMember]
		public virtual Infragistics.Portable.Charts.VisualData.ChartVisualData ExportVisualData()
		{
			// Returns null while no hosted chart exists.
			if (this.DataChart == null) return null;
			return this.DataChart.ExportVisualData();
		}

		/// <summary>
		/// Conditional on DEBUG: calls compiled without that symbol are removed, arguments
		/// included. Both base versions are empty.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		internal virtual void Log(string source, string messsage)
		{
			// do nothing in base
		}
		[System.Diagnostics.Conditional("DEBUG")]
		internal virtual void Log(string source, string messsage, Series series)
		{
			// do nothing in base
		}

		protected internal MarkerType GetMarkerType(DataSeriesMarker markerType)
		{
			// Each named adapter marker maps to the marker type of the same name; any other value
			// becomes Automatic.
			switch (markerType)
			{
				case DataSeriesMarker.Circle:
					return MarkerType.Circle;
				case DataSeriesMarker.Hidden:
					return MarkerType.Hidden;
				case DataSeriesMarker.Diamond:
					return MarkerType.Diamond;
				case DataSeriesMarker.Hexagon:
					return MarkerType.Hexagon;
				case DataSeriesMarker.Hexagram:
					return MarkerType.Hexagram;
				case DataSeriesMarker.None:
					return MarkerType.None;
				case DataSeriesMarker.Pentagon:
					return MarkerType.Pentagon;
				case DataSeriesMarker.Pentagram:
					return MarkerType.Pentagram;
				case DataSeriesMarker.Pyramid:
					return MarkerType.Pyramid;
				case DataSeriesMarker.Square:
					return MarkerType.Square;
				case DataSeriesMarker.Tetragram:
					return MarkerType.Tetragram;
				case DataSeriesMarker.Triangle:
					return MarkerType.Triangle;
				default:
					return MarkerType.Automatic;
			}
		}

		[JAVASuppressWidgetMember]
		[WFSuppressWidgetMember]
		public virtual void NotifySetItem(object source_, int index, object oldItem, object newItem)
		{
			// Item changes go to the adapter first, then to the hosted chart, each only if
			// present.
			if (this.DataAdapter != null)
				this.DataAdapter.NotifySetItem(source_, index, oldItem, newItem);
			if (this.DataChart != null)
				this.DataChart.NotifySetItem(source_, index, oldItem, newItem);
		}

		[JAVASuppressWidgetMember]
		[WFSuppressWidgetMember]
		public virtual void NotifyClearItems(object source_)
		{
			if (this.DataAdapter != null)
				this.DataAdapter.NotifyClearItems(source_);
			if (this.DataChart != null)
				this.DataChart.NotifyClearItems(source_);
		}

		[JAVASuppressWidgetMember]
		[WFSuppressWidgetMember]
		public virtual void NotifyInsertItem(object source_, int index, object newItem)
		{
			if (this.DataAdapter != null)
				this.DataAdapter.NotifyInsertItem(source_, index, newItem);
			if (this.DataChart != null)
				this.DataChart.NotifyInsertItem(source_, index, newItem);
		}

		[JAVASuppressWidgetMember]
		[WFSuppressWidgetMember]
		public virtual void NotifyRemoveItem(object source_, int index, object oldItem)
		{
			if (this.DataAdapter != null)
				this.DataAdapter.NotifyRemoveItem(source_, index, oldItem);
			if (this.DataChart != null)
				this.DataChart.NotifyRemoveItem(source_, index, oldItem);
		}

		/// <summary>
		///		Raised when a series is added.
		/// </summary>
		public event ChartSeriesEventHandler SeriesAdded;
		/// <summary>
		///		Raises the SeriesAdded event.
		/// </summary>
		protected internal void RaiseSeriesAdded(Series series)
		{
			// Skipped when no handler is attached or the series is null; the other raise methods
			// below follow the same rule.
			if (this.SeriesAdded != null && series != null)
			{
				this.SeriesAdded(this, new ChartSeriesEventArgs(series));
			}
		}
		/// <summary>
		///		Raised when a series is removed.
		/// </summary>
		public event ChartSeriesEventHandler SeriesRemoved;
		/// <summary>
		///		Raises the SeriesRemoved event.
		/// </summary>
		protected internal void RaiseSeriesRemoved(Series series)
		{
			if (this.SeriesRemoved != null && series != null)
			{
				this.SeriesRemoved(this, new ChartSeriesEventArgs(series));
			}
		}

		/// <summary>
		///		Raised when a mouse button is pressed inside a chart series.
		/// </summary>
		public event DomainChartSeriesPointerEventHandler SeriesPointerDown;
		/// <summary>
		///		Raises the SeriesPointerDown event.
		/// </summary>
		protected internal void RaiseSeriesPointerDown(Series series, object item)
		{
			if (this.SeriesPointerDown != null && series != null)
			{
				this.SeriesPointerDown(this, new DomainChartSeriesPointerEventArgs(series, item));
			}
		}
		/// <summary>
		///		Raised when a mouse button is released inside a chart series.
		/// </summary>
		public event DomainChartSeriesPointerEventHandler SeriesPointerUp;
		///  <summary>
		/// 		Raises the SeriesPointerUp event.
		/// </summary>
		protected internal void RaiseSeriesPointerUp(Series series, object item)
		{
			if (this.SeriesPointerUp != null && series != null)
			{
				this.SeriesPointerUp(this, new DomainChartSeriesPointerEventArgs(series, item));
			}
		}
		/// <summary>
		///		Raised when the mouse pointer enters a chart series.
		/// </summary>
		public event DomainChartSeriesPointerEventHandler SeriesPointerEnter;
		/// <summary>
		///		Raises the SeriesPointerEnter event.
		/// </summary>
		protected internal void RaiseSeriesPointerEnter(Series series, object item)
		{
			if (this.SeriesPointerEnter != null && series != null)
			{
				this.SeriesPointerEnter(this, new DomainChartSeriesPointerEventArgs(series, item));
			}
		}
		/// <summary>
		///		Raised when the mouse pointer leaves a chart series.
		/// </summary>
		public event DomainChartSeriesPointerEventHandler SeriesPointerLeave;
		/// <summary>
		///		Raises the SeriesPointerLeave event.
		/// </summary>
		protected internal void RaiseSeriesPointerLeave(Series series, object item)
		{
			if (this.SeriesPointerLeave != null && series != null)
			{
				this.SeriesPointerLeave(this, new DomainChartSeriesPointerEventArgs(series, item));
			}
		}

		/// <summary>
		///		Raised when the mouse pointer moves inside a chart series.
		/// </summary>
		[WidgetHighFrequencyEvent]
		public event DomainChartSeriesPointerEventHandler SeriesPointerMove;
		/// <summary>
		///		Raises the SeriesPointerMove event.
		/// </summary>
		protected internal void RaiseSeriesPointerMove(Series series, object item)
		{
			if (this.SeriesPointerMove != null && series != null)
			{
				this.SeriesPointerMove(this, new DomainChartSeriesPointerEventArgs(series, item));
			}
		}

		/// <summary>
		///		Raised when a callout needs to be styled.
		/// </summary>
		[WidgetHighFrequencyEvent]
		public event CalloutStyleUpdatingEventHandler CalloutStyleUpdating;
		/// <summary>
		///		Raises the CalloutStyleUpdating event.
		/// </summary>
		protected internal void RaiseCalloutStyleUpdating(object series, CalloutStyleUpdatingEventArgs args)
		{
			// The sender passed on is this chart, not the callout layer; the layer argument only
			// guards against null.
			if (this.CalloutStyleUpdating != null && series != null)
			{
				this.CalloutStyleUpdating(this, args);
			}
		}

		/// <summary>
		/// Actions currently waiting through QueueSingleInvoke, with one entry per distinct
		/// delegate.
		/// </summary>
		private List<Action> QueuedActions { get; set; }
		protected internal void QueueSingleInvoke(Action action)
		{
			// A delegate equal to one already waiting is ignored, so repeated requests before the
			// container runs collapse into one call. The entry is removed only after the action
			// has run.
			if (this.QueuedActions.Contains(action) == false)
			{
				this.QueuedActions.Add(action);
				// Each request gets a fresh pending flag, so duplicate suppression rests on
				// QueuedActions alone.
				bool pending = false;
				this.QueueWork(() =>
				{
					action();
					this.QueuedActions.Remove(action);
				}, ref pending);
			}
		}
		protected internal void QueueWork(Action action, ref bool pending)
		{
			// If pending is already true, nothing happens. Otherwise the action goes to the
			// container's MakePending and pending stays true. When Container is not a
			// ComponentContainer, pending is reset and the action is not run.
			if (pending == false)
			{
				pending = true;
				if (this.Container is Infragistics.Portable.ComponentContainer)
					((Infragistics.Portable.ComponentContainer)this.Container).MakePending(action);
				else
					pending = false;
			}
		}

		/// <summary>
		/// ANDed with IsVerticalZoomEnabled in InitializeChart, so an override returning false
		/// keeps vertical zoom off at setup.
		/// </summary>
		protected virtual bool IsVerticalZoomAllowed
		{
			get
			{
				return true;
			}
		}

		protected virtual void InitializeChart(XamDataChart dataChart)
		{
			// Requires a non-null chart. Brushes, outlines, window, title, subtitle and the first
			// repopulation apply only to the main chart; marker brushes, legend, zoom, alignments
			// and grid settings go to any chart passed in.
			bool isMainChart = dataChart == this.DataChart;
			if (isMainChart)
			{
				dataChart.Brushes = this.Brushes;
				dataChart.Outlines = this.Outlines;
			}
			dataChart.MarkerBrushes = this.MarkerBrushes;
			dataChart.MarkerOutlines = this.MarkerOutlines;
			dataChart.Legend = this.Legend;
			dataChart.IsHorizontalZoomEnabled = this.IsHorizontalZoomEnabled;
			dataChart.IsVerticalZoomEnabled = this.IsVerticalZoomEnabled && this.IsVerticalZoomAllowed;

			// The chart's pointer events are re-raised as this class's series pointer events.
			dataChart.SeriesPointerEntered += (o, e) => this.RaiseSeriesPointerEnter(e.Series, e.Item);
			dataChart.SeriesPointerExited += (o, e) => this.RaiseSeriesPointerLeave(e.Series, e.Item);
			dataChart.SeriesPointerMoved += (o, e) => this.RaiseSeriesPointerMove(e.Series, e.Item);
			dataChart.SeriesPointerPressed += (o, e) => this.RaiseSeriesPointerDown(e.Series, e.Item);
			dataChart.SeriesPointerReleased += (o, e) => this.RaiseSeriesPointerUp(e.Series, e.Item);

			if (isMainChart)
			{
				dataChart.WindowRect = this.WindowRect;
				dataChart.Title = this.Title;
			}
			dataChart.TitleHorizontalAlignment = this.TitleAlignment;
			if (isMainChart)
				dataChart.Subtitle = this.Subtitle;
			dataChart.SubtitleHorizontalAlignment = this.SubtitleAlignment;
			dataChart.AlignsGridLinesToPixels = this.AlignsGridLinesToPixels;
			dataChart.AnimateSeriesWhenAxisRangeChanges = this.AnimateSeriesWhenAxisRangeChanges;

			// Repopulation follows the chart settings, so new series see them. It precedes
			// InitializeChartOverride, whose settings are therefore applied after the series
			// exist.
			if (isMainChart)
				this.RepopulateSeriesFromDataAdapter();

			this.InitializeChartOverride(dataChart);
			this.InitializeChartOverridePlatform(dataChart);
		}

		/// <summary>
		/// Applies chart-level settings to the series at position index in the hosted chart. A NaN
		/// Resolution leaves the series' own value. SeriesAdded is raised last, after markers,
		/// trend lines and both overrides, so handlers see a fully set-up series.
		/// </summary>
		protected virtual void InitializeSeries(Series series, int index)
		{
			if (double.IsNaN(this.Resolution) == false)
				series.Resolution = this.Resolution;

			series.Thickness = this.Thickness;

			// The legend is assigned only to series that can appear in it.
			if (series.IsUsableInLegend)
				series.Legend = this.Legend;

			var unknownValuePlotting = series as IUnknownValuePlotting;
			if (unknownValuePlotting != null)
				unknownValuePlotting.UnknownValuePlotting = this.UnknownValuePlotting;

			series.IsHighlightingEnabled = this.IsSeriesHighlightingEnabled;

			// Callout layers also receive the style-updating switch and a handler that forwards to
			// CalloutStyleUpdating; ResetChart removes that handler.
			if (this.IsAnnotationLayer(series) && this.AnnotationLayerProxy.IsCalloutLayer(series))
			{
				this.AnnotationLayerProxy.SetCalloutStyleUpdatingEventEnabled(series, this.CalloutStyleUpdatingEventEnabled);
				this.AnnotationLayerProxy.AddCalloutStyleUpdating(series, this.RaiseCalloutStyleUpdating);
			}

			this.ApplyMarkers(series, index);
			this.ApplyTrendLines(series, index);
			this.InitializeSeriesOverride(series, index);
			this.InitializeSeriesOverridePlatform(series, index);
			this.RaiseSeriesAdded(series);
		}

		protected bool AreAxesInitialized
		{
			get { return this._areAxesInitialized; }
		}

		protected void EnsureAxesInitialized()
		{
			// The flag is set before InitializeAxes runs, so a nested call during initialisation
			// does not start it again.
			if (this._areAxesInitialized == false)
			{
				this._areAxesInitialized = true;
				this.InitializeAxes();
			}
		}

		protected virtual void InitializeAxes()
		{
			// Runs the subclass override first, then the platform hook.
			this.InitializeAxesOverride();
			this.InitializeAxesOverridePlatform();
		}

		/// <summary>
		/// Called with the previous chart, which may be null, whenever DataChart changes.
		/// </summary>
		protected virtual void ReleaseChart(XamDataChart dataChart)
		{
			this.ResetChart(dataChart);
		}

		private void ApplyTrendLines(Series series, int index)
		{
			// Only series implementing ITrendLineSeries are touched. The brush is chosen by index
			// from TrendLineBrushes, and the other three settings are shared by all series.
			var trendLineSeries = series as ITrendLineSeries;
			if (trendLineSeries == null) return;

			trendLineSeries.TrendLineBrush = ArrayUtil.GetModulus<Brush>(this.TrendLineBrushes, index);
			trendLineSeries.TrendLineThickness = this.TrendLineThickness;
			trendLineSeries.TrendLineType = this.TrendLineType;
			trendLineSeries.TrendLinePeriod = this.TrendLinePeriod;
		}

		/// <summary>
		/// An explicit, non-empty MarkerTypes always wins. Otherwise the suggestion at index is
		/// used, with Automatic turned into None for series that prefer no markers. With
		/// suggestions [Automatic, Circle] and such a series, index 0 gives None and index 1 gives
		/// Circle; with no suggestions it gives None.
		/// </summary>
		protected virtual MarkerType ResolveMarkerType(Series series, int index)
		{
			if (this.MarkerTypes != null && this.MarkerTypes.Count > 0)
				return ArrayUtil.GetModulus<MarkerType>(this.MarkerTypes, index);

			bool preferMarkerless = series != null && series.IsMarkerlessDisplayPreferred;

			if (this.SuggestedMarkerTypes == null || this.SuggestedMarkerTypes.Count == 0)
				return preferMarkerless ? MarkerType.None : MarkerType.Automatic;

			var markerType = ArrayUtil.GetModulus<MarkerType>(this.SuggestedMarkerTypes, index);
			if (markerType == MarkerType.Automatic && preferMarkerless)
				return MarkerType.None;

			return markerType;
		}

		private void InitializeChartOverridePlatform(XamDataChart dataChart)
		{
		}

		private void InitializeAxesOverridePlatform()
		{
		}

		protected virtual void InitializeSeriesOverridePlatform(Series series, int index)
		{
		}

		/// <summary>
		/// Central dispatch for every setter. PropertyChanged is raised first, then the value is
		/// pushed to the adapter, the hosted chart or the series, and finally both override hooks
		/// see the change. Names with no case here reach only the overrides.
		/// </summary>
		protected virtual void OnPropertyUpdated(string propertyName, object oldValue, object newValue)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

			switch (propertyName)
			{
				case DataChartPropertyName:
					// The old chart is released before the new one is set up.
					this.ReleaseChart(oldValue as XamDataChart);
					this.InitializeChart(newValue as XamDataChart);
					break;
				case ItemsSourcePropertyName:
					// The adapter re-analyses the source, and its DataSeries changes then queue a
					// repopulation through OnDataSeriesChanged.
					this.DataAdapter.ItemsSource = this.ItemsSource;
					break;
				case IncludedPropertiesPropertyName:
					this.DataAdapter.IncludedProperties = this.IncludedProperties;
					break;
				case ExcludedPropertiesPropertyName:
					this.DataAdapter.ExcludedProperties = this.ExcludedProperties;
					break;
				case BrushesPropertyName:
					this.OnDataChart(chart => chart.Brushes = this.Brushes, true, propertyName);
					break;
				case OutlinesPropertyName:
					this.OnDataChart(chart => chart.Outlines = this.Outlines, true, propertyName);
					break;
				case LegendPropertyName:
					this.OnDataChart(chart => chart.Legend = this.Legend);
					break;
				case IsHorizontalZoomEnabledPropertyName:
					this.OnDataChart(chart => chart.IsHorizontalZoomEnabled = this.IsHorizontalZoomEnabled);
					break;
				case IsVerticalZoomEnabledPropertyName:
					this.OnDataChart(chart => chart.IsVerticalZoomEnabled = this.IsVerticalZoomEnabled);
					break;
				case WindowRectPropertyName:
					// WindowRect, Title and Subtitle pass subCharts false; InitializeChart
					// likewise sets them only on the main chart.
					this.OnDataChart(chart => chart.WindowRect = this.WindowRect, false);
					break;
				case TitlePropertyName:
					this.OnDataChart(chart => chart.Title = this.Title, false);
					break;
				case SubtitlePropertyName:
					this.OnDataChart(chart => chart.Subtitle = this.Subtitle, false);
					break;
				case TitleAlignmentPropertyName:
					this.OnDataChart(chart => chart.TitleHorizontalAlignment = this.TitleAlignment);
					break;
				case SubtitleAlignmentPropertyName:
					this.OnDataChart(chart => chart.SubtitleHorizontalAlignment = this.SubtitleAlignment);
					break;
				case UnknownValuePlottingPropertyName:
					this.ForEachSeries(series =>
					{
						var unknownValuePlotting = series as IUnknownValuePlotting;
						if (unknownValuePlotting != null)
							unknownValuePlotting.UnknownValuePlotting = this.UnknownValuePlotting;
					});
					break;
				case IsSeriesHighlightingEnabledPropertyName:
					// Highlighting, thickness and unknown-value plotting are rewritten on every
					// series, annotation layers included.
					this.ForEachSeries(series => series.IsHighlightingEnabled = this.IsSeriesHighlightingEnabled);
					break;
				case ThicknessPropertyName:
					this.ForEachSeries(series => series.Thickness = this.Thickness);
					break;
				case ResolutionPropertyName:
					// A NaN Resolution is stored but not pushed to series.
					if (double.IsNaN(this.Resolution) == false)
						this.ForEachSeries(series => series.Resolution = this.Resolution);
					break;
				case TrendLineBrushesPropertyName:
				case TrendLineTypePropertyName:
				case TrendLineThicknessPropertyName:
				case TrendLinePeriodPropertyName:
					// A change to any trend line setting re-applies all four settings to every
					// series.
					this.ForEachSeries((series, i) => this.ApplyTrendLines(series, i));
					break;
				case MarkerMaxCountPropertyName:
					this.ForEachSeries((series, i) => this.ApplyMarkers(series, i));
					break;
				case MarkerTypesPropertyName:
					// Handlers move from the old collection to the new one, so later in-place
					// edits of MarkerTypes also re-apply markers. Values that are not an
					// ObservableCollection<MarkerType> are skipped by the casts.
					var oldMarkerTypes = oldValue as ObservableCollection<MarkerType>;
					if (oldMarkerTypes != null)
						oldMarkerTypes.CollectionChanged -= this.OnMarkerTypesCollectionChanged;
					var newMarkerTypes = newValue as ObservableCollection<MarkerType>;
					if (newMarkerTypes != null)
						newMarkerTypes.CollectionChanged += this.OnMarkerTypesCollectionChanged;
					this.ForEachSeries((series, i) => this.ApplyMarkers(series, i));
					break;
				case MarkerBrushesPropertyName:
					this.OnDataChart(chart => chart.MarkerBrushes = this.MarkerBrushes);
					break;
				case MarkerOutlinesPropertyName:
					this.OnDataChart(chart => chart.MarkerOutlines = this.MarkerOutlines);
					break;
				case AlignsGridLinesToPixelsPropertyName:
					this.OnDataChart(chart => chart.AlignsGridLinesToPixels = this.AlignsGridLinesToPixels);
					break;
				case AnimateSeriesWhenAxisRangeChangesPropertyName:
					this.OnDataChart(chart => chart.AnimateSeriesWhenAxisRangeChanges = this.AnimateSeriesWhenAxisRangeChanges);
					break;
				// Annotation layers are built only during repopulation, so these settings queue a
				// full rebuild instead of editing layers in place. Several changes made before the
				// container runs share one pending rebuild.
				case ToolTipTypePropertyName:
				case CrosshairsDisplayModePropertyName:
				case CrosshairsSnapToDataPropertyName:
				case CrosshairsAnnotationEnabledPropertyName:
				case FinalValueAnnotationsVisiblePropertyName:
				case CalloutsVisiblePropertyName:
				case CalloutsItemsSourcePropertyName:
				case CalloutsXMemberPathPropertyName:
				case CalloutsYMemberPathPropertyName:
				case CalloutsLabelMemberPathPropertyName:
				case CalloutsContentMemberPathPropertyName:
					this.QueueWork(this.DoRepopulateSeriesFromDataAdapter, ref this.IsRepopulatingSeries);
					break;
			}

			this.PropertyUpdatedOverride(propertyName, oldValue, newValue);
			this.PropertyUpdatedOverridePlatform(propertyName, oldValue, newValue);
		}

		private void OnMarkerTypesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// An in-place edit of the current MarkerTypes collection re-applies markers to every
			// series.
			this.ForEachSeries((series, i) => this.ApplyMarkers(series, i));
		}

		/// <summary>
		/// A new source is handed to the adapter, and a null source makes the next repopulation
		/// leave the chart empty.
		/// </summary>
		[TSSuppressWidgetMember]
		[DontObfuscate]
		[WFWidgetMemberName("DataSource")]
		[JsonAPITreatAsRef]
		[TSWidgetMemberName("DataSource")]
		public IEnumerable ItemsSource
		{
			get { return this._ItemsSource; }
			set
			{
				var oldValue = this.ItemsSource;
				if (oldValue != value)
				{
					this._ItemsSource = value;
					this.OnPropertyUpdated(ItemsSourcePropertyName, oldValue, this.ItemsSource);
				}
			}
		}

		public string[] IncludedProperties
		{
			get { return this._includedProperties; }
			set
			{
				// The field is written before the comparison, and an update is raised only for a
				// different array reference; editing the current array in place is not noticed.
				var oldValue = this._includedProperties;
				this._includedProperties = value;
				if (oldValue != this._includedProperties)
					this.OnPropertyUpdated(IncludedPropertiesPropertyName, oldValue, this._includedProperties);
			}
		}

		public string[] ExcludedProperties
		{
			get { return this._excludedProperties; }
			set
			{
				var oldValue = this._excludedProperties;
				this._excludedProperties = value;
				if (oldValue != this._excludedProperties)
					this.OnPropertyUpdated(ExcludedPropertiesPropertyName, oldValue, this._excludedProperties);
			}
		}

		/// <summary>
		/// Compared by reference. A null value is replaced by the default palette in
		/// InitializeDefaults when a container is provided.
		/// </summary>
		[XamWrapperCreateDefaultValue]
		[WFSuppressWidgetMember]
		public BrushCollection Brushes
		{
			get { return this._Brushes; }
			set
			{
				var oldValue = this.Brushes;
				if (value != oldValue)
				{
					this._Brushes = value;
					this.OnPropertyUpdated(BrushesPropertyName, oldValue, this.Brushes);
				}
			}
		}

		[XamWrapperCreateDefaultValue]
		[WFSuppressWidgetMember]
		public BrushCollection Outlines
		{
			get { return this._Outlines; }
			set
			{
				var oldValue = this.Outlines;
				if (value != oldValue)
				{
					this._Outlines = value;
					this.OnPropertyUpdated(OutlinesPropertyName, oldValue, this.Outlines);
				}
			}
		}

		[TSSuppressWidgetMember]
		[DontObfuscate]
		[JsonAPITreatAsRef]
		public LegendBase Legend
		{
			get { return this._Legend; }
			set
			{
				var oldValue = this.Legend;
				if (value != oldValue)
				{
					this._Legend = value;
					this.OnPropertyUpdated(LegendPropertyName, oldValue, this.Legend);
				}
			}
		}

		[WidgetDefaultBoolean(true)]
		public virtual bool IsHorizontalZoomEnabled
		{
			get { return this._IsHorizontalZoomEnabled; }
			set
			{
				var oldValue = this.IsHorizontalZoomEnabled;
				if (value != oldValue)
				{
					this._IsHorizontalZoomEnabled = value;
					this.OnPropertyUpdated(IsHorizontalZoomEnabledPropertyName, oldValue, this.IsHorizontalZoomEnabled);
				}
			}
		}

		[WidgetDefaultBoolean(true)]
		public virtual bool IsVerticalZoomEnabled
		{
			get { return this._IsVerticalZoomEnabled; }
			set
			{
				var oldValue = this.IsVerticalZoomEnabled;
				if (value != oldValue)
				{
					this._IsVerticalZoomEnabled = value;
					this.OnPropertyUpdated(IsVerticalZoomEnabledPropertyName, oldValue, this.IsVerticalZoomEnabled);
				}
			}
		}

		[WidgetDefaultBoolean(false)]
		public virtual bool IsSeriesHighlightingEnabled
		{
			get { return this._IsSeriesHighlightingEnabled; }
			set
			{
				var oldValue = this.IsSeriesHighlightingEnabled;
				if (value != oldValue)
				{
					this._IsSeriesHighlightingEnabled = value;
					this.OnPropertyUpdated(IsSeriesHighlightingEnabledPropertyName, oldValue, this.IsSeriesHighlightingEnabled);
				}
			}
		}

		/// <summary>
		/// Pushed only to the main chart, both at setup and on change.
		/// </summary>
		public Rect WindowRect
		{
			get { return this._WindowRect; }
			set
			{
				var oldValue = this.WindowRect;
				if (value != oldValue)
				{
					this._WindowRect = value;
					this.OnPropertyUpdated(WindowRectPropertyName, oldValue, this.WindowRect);
				}
			}
		}

		public Rect Viewport
		{
			get
			{
				// Returns Rect.Empty while no hosted chart exists; otherwise the chart's
				// ViewportRect is read on each access.
				if (this.DataChart == null)
					return Rect.Empty;
				return this.DataChart.ViewportRect;
			}
		}

		[TSWidgetMemberName("chartTitle")]
		public string Title
		{
			get { return this._Title; }
			set
			{
				var oldValue = this.Title;
				if (value != oldValue)
				{
					this._Title = value;
					this.OnPropertyUpdated(TitlePropertyName, oldValue, this.Title);
				}
			}
		}

		public string Subtitle
		{
			get { return this._Subtitle; }
			set
			{
				var oldValue = this.Subtitle;
				if (value != oldValue)
				{
					this._Subtitle = value;
					this.OnPropertyUpdated(SubtitlePropertyName, oldValue, this.Subtitle);
				}
			}
		}

		[WidgetDefaultString("center")]
		public Portable.Components.UI.HorizontalAlignment TitleAlignment
		{
			get { return this._TitleAlignment; }
			set
			{
				var oldValue = this.TitleAlignment;
				if (oldValue != value)
				{
					this._TitleAlignment = value;
					this.OnPropertyUpdated(TitleAlignmentPropertyName, oldValue, this.TitleAlignment);
				}
			}
		}

		[WidgetDefaultString("center")]
		public Portable.Components.UI.HorizontalAlignment SubtitleAlignment
		{
			get { return this._SubtitleAlignment; }
			set
			{
				var oldValue = this.SubtitleAlignment;
				if (oldValue != value)
				{
					this._SubtitleAlignment = value;
					this.OnPropertyUpdated(SubtitleAlignmentPropertyName, oldValue, this.SubtitleAlignment);
				}
			}
		}

		public UnknownValuePlotting UnknownValuePlotting
		{
			get { return this._UnknownValuePlotting; }
			set
			{
				var oldValue = this.UnknownValuePlotting;
				if (value != oldValue)
				{
					this._UnknownValuePlotting = value;
					this.OnPropertyUpdated(UnknownValuePlottingPropertyName, oldValue, this.UnknownValuePlotting);
				}
			}
		}

		[WidgetDefaultNumber(1d)]
		[TreatAsDP]
		public virtual double Resolution
		{
			get { return this._Resolution; }
			set
			{
				var oldValue = this.Resolution;
				if (value != oldValue)
				{
					this._Resolution = value;
					this.OnPropertyUpdated(ResolutionPropertyName, oldValue, this.Resolution);
				}
			}
		}

		/// <summary>
		/// Every change rewrites Thickness on every series, annotation layers included.
		/// </summary>
		[WidgetDefaultNumber(1d)]
		[TreatAsDP]
		public double Thickness
		{
			get { return this._Thickness; }
			set
			{
				var oldValue = this.Thickness;
				if (value != oldValue)
				{
					this._Thickness = value;
					this.OnPropertyUpdated(ThicknessPropertyName, oldValue, this.Thickness);
				}
			}
		}

		/// <summary>
		/// A non-empty collection overrides every suggested marker in ResolveMarkerType.
		/// </summary>
		[WFSuppressWidgetMember]
		public MarkerTypeCollection MarkerTypes
		{
			get { return this._MarkerTypes; }
			set
			{
				var oldValue = this.MarkerTypes;
				if (value != oldValue)
				{
					this._MarkerTypes = value;
					this.OnPropertyUpdated(MarkerTypesPropertyName, oldValue, this.MarkerTypes);
				}
			}
		}

		[XamWrapperCreateDefaultValue]
		[WFSuppressWidgetMember]
		public BrushCollection MarkerBrushes
		{
			get { return this._MarkerBrushes; }
			set
			{
				var oldValue = this.MarkerBrushes;
				if (value != oldValue)
				{
					this._MarkerBrushes = value;
					this.OnPropertyUpdated(MarkerBrushesPropertyName, oldValue, this.MarkerBrushes);
				}
			}
		}

		[XamWrapperCreateDefaultValue]
		[WFSuppressWidgetMember]
		public BrushCollection MarkerOutlines
		{
			get { return this._MarkerOutlines; }
			set
			{
				var oldValue = this.MarkerOutlines;
				// Unlike the other brush collections, this comparison goes through object.Equals,
				// so it uses the collection's Equals method where the others use the != operator.
				if (!object.Equals(value, oldValue))
				{
					this._MarkerOutlines = value;
					this.OnPropertyUpdated(MarkerOutlinesPropertyName, oldValue, this.MarkerOutlines);
				}
			}
		}

		/// <summary>
		/// This class does not read the count itself; a change only re-runs ApplyMarkers for every
		/// series.
		/// </summary>
		[WidgetDefaultNumber(400d)]
		public int MarkerMaxCount
		{
			get { return this._MarkerMaxCount; }
			set
			{
				var oldValue = this._MarkerMaxCount;
				if (value != oldValue)
				{
					this._MarkerMaxCount = value;
					this.OnPropertyUpdated(MarkerMaxCountPropertyName, oldValue, this._MarkerMaxCount);
				}
			}
		}

		[WidgetDefaultBoolean(false)]
		public bool AnimateSeriesWhenAxisRangeChanges
		{
			get { return this._AnimateSeriesWhenAxisRangeChanges; }
			set
			{
				var oldValue = this._AnimateSeriesWhenAxisRangeChanges;
				if (value != oldValue)
				{
					this._AnimateSeriesWhenAxisRangeChanges = value;
					this.OnPropertyUpdated(AnimateSeriesWhenAxisRangeChangesPropertyName, oldValue, this._AnimateSeriesWhenAxisRangeChanges);
				}
			}
		}

		[XamWrapperCreateDefaultValue]
		[WFSuppressWidgetMember]
		public BrushCollection TrendLineBrushes
		{
			get { return this._TrendLineBrushes; }
			set
			{
				var oldValue = this.TrendLineBrushes;
				if (value != oldValue)
				{
					this._TrendLineBrushes = value;
					this.OnPropertyUpdated(TrendLineBrushesPropertyName, oldValue, this.TrendLineBrushes);
				}
			}
		}

		public TrendLineType TrendLineType
		{
			get { return this._TrendLineType; }
			set
			{
				var oldValue = this.TrendLineType;
				if (value != oldValue)
				{
					this._TrendLineType = value;
					this.OnPropertyUpdated(TrendLineTypePropertyName, oldValue, this.TrendLineType);
				}
			}
		}

		[TreatAsDP]
		[WidgetDefaultNumber(1.5)]
		public double TrendLineThickness
		{
			get { return this._TrendLineThickness; }
			set
			{
				var oldValue = this.TrendLineThickness;
				if (value != oldValue)
				{
					this._TrendLineThickness = value;
					this.OnPropertyUpdated(TrendLineThicknessPropertyName, oldValue, this.TrendLineThickness);
				}
			}
		}

		[WidgetDefaultBoolean(true)]
		public bool AlignsGridLinesToPixels
		{
			get { return this._AlignsGridLinesToPixels; }
			set
			{
				var oldValue = this.AlignsGridLinesToPixels;
				if (value != oldValue)
				{
					this._AlignsGridLinesToPixels = value;
					this.OnPropertyUpdated(AlignsGridLinesToPixelsPropertyName, oldValue, this.AlignsGridLinesToPixels);
				}
			}
		}

		[WidgetDefaultNumber(7d)]
		public int TrendLinePeriod
		{
			get { return this._TrendLinePeriod; }
			set
			{
				var oldValue = this.TrendLinePeriod;
				if (value != oldValue)
				{
					this._TrendLinePeriod = value;
					this.OnPropertyUpdated(TrendLinePeriodPropertyName, oldValue, this.TrendLinePeriod);
				}
			}
		}

		/// <summary>
		/// Changing this, like the crosshair, final-value and callout settings below, queues a full
		/// repopulation, because the matching layer is created only then.
		/// </summary>
		public ToolTipType ToolTipType
		{
			get { return this._ToolTipType; }
			set
			{
				var oldValue = this.ToolTipType;
				if (value != oldValue)
				{
					this._ToolTipType = value;
					this.OnPropertyUpdated(ToolTipTypePropertyName, oldValue, this.ToolTipType);
				}
			}
		}

		public CrosshairsDisplayMode CrosshairsDisplayMode
		{
			get { return this._CrosshairsDisplayMode; }
			set
			{
				var oldValue = this.CrosshairsDisplayMode;
				if (value != oldValue)
				{
					this._CrosshairsDisplayMode = value;
					this.OnPropertyUpdated(CrosshairsDisplayModePropertyName, oldValue, this.CrosshairsDisplayMode);
				}
			}
		}

		public bool CrosshairsSnapToData
		{
			get { return this._CrosshairsSnapToData; }
			set
			{
				var oldValue = this.CrosshairsSnapToData;
				if (value != oldValue)
				{
					this._CrosshairsSnapToData = value;
					this.OnPropertyUpdated(CrosshairsSnapToDataPropertyName, oldValue, this.CrosshairsSnapToData);
				}
			}
		}

		public bool CrosshairsAnnotationEnabled
		{
			get { return this._CrosshairsAnnotationEnabled; }
			set
			{
				var oldValue = this.CrosshairsAnnotationEnabled;
				if (value != oldValue)
				{
					this._CrosshairsAnnotationEnabled = value;
					this.OnPropertyUpdated(CrosshairsAnnotationEnabledPropertyName, oldValue, this.CrosshairsAnnotationEnabled);
				}
			}
		}

		public bool FinalValueAnnotationsVisible
		{
			get { return this._FinalValueAnnotationsVisible; }
			set
			{
				var oldValue = this.FinalValueAnnotationsVisible;
				if (value != oldValue)
				{
					this._FinalValueAnnotationsVisible = value;
					this.OnPropertyUpdated(FinalValueAnnotationsVisiblePropertyName, oldValue, this.FinalValueAnnotationsVisible);
				}
			}
		}

		public bool CalloutsVisible
		{
			get { return this._CalloutsVisible; }
			set
			{
				var oldValue = this.CalloutsVisible;
				if (value != oldValue)
				{
					this._CalloutsVisible = value;
					this.OnPropertyUpdated(CalloutsVisiblePropertyName, oldValue, this.CalloutsVisible);
				}
			}
		}

		/// <summary>
		/// Read only when InitializeSeries sets up a callout layer. OnPropertyUpdated has no case
		/// for it, so a change applies to layers initialised afterwards.
		/// </summary>
		public bool CalloutStyleUpdatingEventEnabled
		{
			get { return this._CalloutStyleUpdatingEventEnabled; }
			set
			{
				var oldValue = this.CalloutStyleUpdatingEventEnabled;
				if (value != oldValue)
				{
					this._CalloutStyleUpdatingEventEnabled = value;
					this.OnPropertyUpdated(CalloutStyleUpdatingEventEnabledPropertyName, oldValue, this.CalloutStyleUpdatingEventEnabled);
				}
			}
		}

		/// <summary>
		/// With a source set, a single callout layer for the whole chart replaces the per-series
		/// callout layers.
		/// </summary>
		[TSSuppressWidgetMember]
		[DontObfuscate]
		[WFWidgetMemberName("CalloutsDataSource")]
		public IEnumerable CalloutsItemsSource
		{
			get { return this._CalloutsItemsSource; }
			set
			{
				var oldValue = this.CalloutsItemsSource;
				if (value != oldValue)
				{
					this._CalloutsItemsSource = value;
					this.OnPropertyUpdated(CalloutsItemsSourcePropertyName, oldValue, this.CalloutsItemsSource);
				}
			}
		}

		public string CalloutsXMemberPath
		{
			get { return this._CalloutsXMemberPath; }
			set
			{
				var oldValue = this.CalloutsXMemberPath;
				if (value != oldValue)
				{
					this._CalloutsXMemberPath = value;
					this.OnPropertyUpdated(CalloutsXMemberPathPropertyName, oldValue, this.CalloutsXMemberPath);
				}
			}
		}

		public string CalloutsYMemberPath
		{
			get { return this._CalloutsYMemberPath; }
			set
			{
				var oldValue = this.CalloutsYMemberPath;
				if (value != oldValue)
				{
					this._CalloutsYMemberPath = value;
					this.OnPropertyUpdated(CalloutsYMemberPathPropertyName, oldValue, this.CalloutsYMemberPath);
				}
			}
		}

		public string CalloutsLabelMemberPath
		{
			get { return this._CalloutsLabelMemberPath; }
			set
			{
				var oldValue = this.CalloutsLabelMemberPath;
				if (value != oldValue)
				{
					this._CalloutsLabelMemberPath = value;
					this.OnPropertyUpdated(CalloutsLabelMemberPathPropertyName, oldValue, this.CalloutsLabelMemberPath);
				}
			}
		}

		public string CalloutsContentMemberPath
		{
			get { return this._CalloutsContentMemberPath; }
			set
			{
				var oldValue = this.CalloutsContentMemberPath;
				if (value != oldValue)
				{
					this._CalloutsContentMemberPath = value;
					this.OnPropertyUpdated(CalloutsContentMemberPathPropertyName, oldValue, this.CalloutsContentMemberPath);
				}
			}
		}
	}
}
