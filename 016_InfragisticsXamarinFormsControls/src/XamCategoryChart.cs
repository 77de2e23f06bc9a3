using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Xamarin.Forms;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
  /// <summary>
  /// Represents an area or column chart.
  /// </summary>
  /// <remarks>
  /// <b>XamCategoryChart</b> is used to display category based chart types
  /// such as column, area, bar, line or point series.
  /// To set which type of series is used within the chart, use the
  /// <see cref="ChartType"/> property.
  /// </remarks>
	[Xamarin.Forms.RenderWith(typeof(XamCategoryChartRenderer))]
	[Infragistics.Portable.Runtime.WidgetIncludeBaseMembers]
	public class XamCategoryChart : XamXYChart
	{
		#region fields

		/// <summary>
		/// The validate callback never rejects a value. It always returns true and only records
		/// that ChartType was given a value. It runs before the value is stored, so explicitly
		/// setting the default still marks the property as set. Every settable property below
		/// follows the same pattern.
		/// </summary>
		public static readonly BindableProperty ChartTypeProperty = BindableProperty.Create("ChartType", typeof(CategoryChartType), typeof(XamCategoryChart), CategoryChartType.Auto, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("ChartType"); return true; });
		public static readonly BindableProperty IsCategoryHighlightingEnabledProperty = BindableProperty.Create("IsCategoryHighlightingEnabled", typeof(bool), typeof(XamCategoryChart), false, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("IsCategoryHighlightingEnabled"); return true; });
		public static readonly BindableProperty IsItemHighlightingEnabledProperty = BindableProperty.Create("IsItemHighlightingEnabled", typeof(bool), typeof(XamCategoryChart), false, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("IsItemHighlightingEnabled"); return true; });
		public static readonly BindableProperty IsTransitionInEnabledProperty = BindableProperty.Create("IsTransitionInEnabled", typeof(bool), typeof(XamCategoryChart), false, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("IsTransitionInEnabled"); return true; });
		public static readonly BindableProperty MarkerCollisionAvoidanceProperty = BindableProperty.Create("MarkerCollisionAvoidance", typeof(CategorySeriesMarkerCollisionAvoidance), typeof(XamCategoryChart), CategorySeriesMarkerCollisionAvoidance.Omit, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("MarkerCollisionAvoidance"); return true; });
		/// <summary>
		/// The static default is null. The default value creator builds a collection for each chart
		/// on first read when no value has been set, so charts do not share one default instance.
		/// </summary>
		public static readonly BindableProperty NegativeBrushesProperty = BindableProperty.Create("NegativeBrushes", typeof(Infragistics.XamarinForms.BrushCollection), typeof(XamCategoryChart), null, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("NegativeBrushes"); return true; }, null, null, null, o => ((XamCategoryChart)o).CreateDefaultNegativeBrushes());
		public static readonly BindableProperty NegativeOutlinesProperty = BindableProperty.Create("NegativeOutlines", typeof(Infragistics.XamarinForms.BrushCollection), typeof(XamCategoryChart), null, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("NegativeOutlines"); return true; }, null, null, null, o => ((XamCategoryChart)o).CreateDefaultNegativeOutlines());
		public static readonly BindableProperty ToolTipBackgroundColorProperty = BindableProperty.Create("ToolTipBackgroundColor", typeof(Xamarin.Forms.Color), typeof(XamCategoryChart), default(Xamarin.Forms.Color), BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("ToolTipBackgroundColor"); return true; });
		public static readonly BindableProperty ToolTipBorderColorProperty = BindableProperty.Create("ToolTipBorderColor", typeof(Xamarin.Forms.Color), typeof(XamCategoryChart), default(Xamarin.Forms.Color), BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("ToolTipBorderColor"); return true; });
		public static readonly BindableProperty ToolTipBorderThicknessProperty = BindableProperty.Create("ToolTipBorderThickness", typeof(int), typeof(XamCategoryChart), 0, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("ToolTipBorderThickness"); return true; });
		public static readonly BindableProperty TransitionInDurationProperty = BindableProperty.Create("TransitionInDuration", typeof(int), typeof(XamCategoryChart), 1000, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("TransitionInDuration"); return true; });
		public static readonly BindableProperty TransitionInEasingFunctionProperty = BindableProperty.Create("TransitionInEasingFunction", typeof(Infragistics.Core.EasingFunctionHandler), typeof(XamCategoryChart), null, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("TransitionInEasingFunction"); return true; });
		public static readonly BindableProperty TransitionInModeProperty = BindableProperty.Create("TransitionInMode", typeof(CategoryTransitionInMode), typeof(XamCategoryChart), CategoryTransitionInMode.Auto, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("TransitionInMode"); return true; });
		public static readonly BindableProperty TransitionInSpeedTypeProperty = BindableProperty.Create("TransitionInSpeedType", typeof(TransitionInSpeedType), typeof(XamCategoryChart), TransitionInSpeedType.Auto, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("TransitionInSpeedType"); return true; });
		/// <summary>
		/// Only code holding this internal key can set the value, through the internal setter
		/// below. Outside code can read it or bind to it. OneWayToSource is the default mode for
		/// such bindings.
		/// </summary>
		internal static readonly BindablePropertyKey XAxisActualMaximumPropertyKey = BindableProperty.CreateReadOnly("XAxisActualMaximum", typeof(double), typeof(XamCategoryChart), 0d, BindingMode.OneWayToSource);
		public static readonly BindableProperty XAxisActualMaximumProperty = XAxisActualMaximumPropertyKey.BindableProperty;
		internal static readonly BindablePropertyKey XAxisActualMinimumPropertyKey = BindableProperty.CreateReadOnly("XAxisActualMinimum", typeof(double), typeof(XamCategoryChart), 0d, BindingMode.OneWayToSource);
		public static readonly BindableProperty XAxisActualMinimumProperty = XAxisActualMinimumPropertyKey.BindableProperty;
		public static readonly BindableProperty XAxisGapProperty = BindableProperty.Create("XAxisGap", typeof(double), typeof(XamCategoryChart), 0.0, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("XAxisGap"); return true; });
		public static readonly BindableProperty XAxisIntervalProperty = BindableProperty.Create("XAxisInterval", typeof(double), typeof(XamCategoryChart), 0.0, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("XAxisInterval"); return true; });
		public static readonly BindableProperty XAxisMinorIntervalProperty = BindableProperty.Create("XAxisMinorInterval", typeof(double), typeof(XamCategoryChart), 0.0, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("XAxisMinorInterval"); return true; });
		public static readonly BindableProperty XAxisOverlapProperty = BindableProperty.Create("XAxisOverlap", typeof(double), typeof(XamCategoryChart), 0.0, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("XAxisOverlap"); return true; });
		public static readonly BindableProperty YAxisAbbreviateLargeNumbersProperty = BindableProperty.Create("YAxisAbbreviateLargeNumbers", typeof(bool), typeof(XamCategoryChart), true, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("YAxisAbbreviateLargeNumbers"); return true; });
		internal static readonly BindablePropertyKey YAxisActualMaximumPropertyKey = BindableProperty.CreateReadOnly("YAxisActualMaximum", typeof(double), typeof(XamCategoryChart), 0d, BindingMode.OneWayToSource);
		public static readonly BindableProperty YAxisActualMaximumProperty = YAxisActualMaximumPropertyKey.BindableProperty;
		internal static readonly BindablePropertyKey YAxisActualMinimumPropertyKey = BindableProperty.CreateReadOnly("YAxisActualMinimum", typeof(double), typeof(XamCategoryChart), 0d, BindingMode.OneWayToSource);
		public static readonly BindableProperty YAxisActualMinimumProperty = YAxisActualMinimumPropertyKey.BindableProperty;
		/// <summary>
		/// This defaults to NaN rather than 0, unlike the x axis intervals. YAxisMaximumValue and
		/// YAxisMinimumValue do the same. NaN compares unequal to everything, itself included, so
		/// test it with double.IsNaN.
		/// </summary>
		public static readonly BindableProperty YAxisIntervalProperty = BindableProperty.Create("YAxisInterval", typeof(double), typeof(XamCategoryChart), double.NaN, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("YAxisInterval"); return true; });
		public static readonly BindableProperty YAxisIsLogarithmicProperty = BindableProperty.Create("YAxisIsLogarithmic", typeof(bool), typeof(XamCategoryChart), false, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("YAxisIsLogarithmic"); return true; });
		public static readonly BindableProperty YAxisLogarithmBaseProperty = BindableProperty.Create("YAxisLogarithmBase", typeof(int), typeof(XamCategoryChart), 10, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("YAxisLogarithmBase"); return true; });
		public static readonly BindableProperty YAxisMaximumValueProperty = BindableProperty.Create("YAxisMaximumValue", typeof(double), typeof(XamCategoryChart), double.NaN, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("YAxisMaximumValue"); return true; });
		public static readonly BindableProperty YAxisMinimumValueProperty = BindableProperty.Create("YAxisMinimumValue", typeof(double), typeof(XamCategoryChart), double.NaN, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("YAxisMinimumValue"); return true; });
		public static readonly BindableProperty YAxisMinorIntervalProperty = BindableProperty.Create("YAxisMinorInterval", typeof(double), typeof(XamCategoryChart), 0.0, BindingMode.TwoWay, (o, v) => { ((XamCategoryChart)o).MarkHasValue("YAxisMinorInterval"); return true; });

		#endregion

		#region constructor

		/// <summary>
		/// Static field initializers run before this body, so every property above is already
		/// created when the registration runs. This happens once, before the first instance is made
		/// or a static member is used.
		/// </summary>
		static XamCategoryChart()
		{ 
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XamCategoryChart"/> class.
		/// </summary>
		public XamCategoryChart()
			: base()
		{ 
			// The handlers are hooked only after the base constructor has run. Any property change
			// made during base() does not reach them.
			this.OnCreated();
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets/sets the type of chart to display.
		/// </summary>
		public CategoryChartType ChartType
		{
			get { return (CategoryChartType)GetValue(ChartTypeProperty); }
			set { SetValue(ChartTypeProperty, value); }
		}
		/// <summary>
		/// Gets/sets if enabled to bring forward all markers in the category series associated with a highlighted marker.
		/// </summary>
		/// <remarks>
		/// The brightness of these markers will not be changed.
		/// </remarks>
		/// <seealso cref='IsItemHighlightingEnabled'/>
		public bool IsCategoryHighlightingEnabled
		{
			get { return (bool)GetValue(IsCategoryHighlightingEnabledProperty); }
			set { SetValue(IsCategoryHighlightingEnabledProperty, value); }
		}
		/// <summary>
		/// Gets/sets if item highlighting is enabled.
		/// </summary>
		/// <remarks>
		/// With this property enabled, when the cursor hovers over a data item in this series, 
		/// all adjacent markers in the series will be brighter, or all adjacent markers will be dimmer. 
		/// The brightness of the marker that the cursor is hovering over will not be changed.
		/// </remarks>
		/// <seealso cref='IsCategoryHighlightingEnabled'/>
		public bool IsItemHighlightingEnabled
		{
			get { return (bool)GetValue(IsItemHighlightingEnabledProperty); }
			set { SetValue(IsItemHighlightingEnabledProperty, value); }
		}
		/// <summary>
		/// Gets/sets enabled if transition in effects are enabled.
		/// </summary>
		public bool IsTransitionInEnabled
		{
			get { return (bool)GetValue(IsTransitionInEnabledProperty); }
			set { SetValue(IsTransitionInEnabledProperty, value); }
		}
		/// <summary>
		/// Gets/sets the action taken if markers overlap.
		/// </summary>
		public CategorySeriesMarkerCollisionAvoidance MarkerCollisionAvoidance
		{
			get { return (CategorySeriesMarkerCollisionAvoidance)GetValue(MarkerCollisionAvoidanceProperty); }
			set { SetValue(MarkerCollisionAvoidanceProperty, value); }
		}
		/// <summary>
		/// Gets/sets the negative brushes.
		/// </summary>
		public Infragistics.XamarinForms.BrushCollection NegativeBrushes
		{
			get { return (Infragistics.XamarinForms.BrushCollection)GetValue(NegativeBrushesProperty); }
			set { SetValue(NegativeBrushesProperty, value); }
		}
		/// <summary>
		/// Gets/sets the negative outlines.
		/// </summary>
		public Infragistics.XamarinForms.BrushCollection NegativeOutlines
		{
			get { return (Infragistics.XamarinForms.BrushCollection)GetValue(NegativeOutlinesProperty); }
			set { SetValue(NegativeOutlinesProperty, value); }
		}
		/// <summary>
		/// Gets/sets the background color for tooltips.
		/// </summary>
		public Xamarin.Forms.Color ToolTipBackgroundColor
		{
			get { return (Xamarin.Forms.Color)GetValue(ToolTipBackgroundColorProperty); }
			set { SetValue(ToolTipBackgroundColorProperty, value); }
		}
		/// <summary>
		/// Gets/sets the border color for tooltips.
		/// </summary>
		public Xamarin.Forms.Color ToolTipBorderColor
		{
			get { return (Xamarin.Forms.Color)GetValue(ToolTipBorderColorProperty); }
			set { SetValue(ToolTipBorderColorProperty, value); }
		}
		/// <summary>
		/// Gets/sets the tooltip border thickness.
		/// </summary>
		public int ToolTipBorderThickness
		{
			get { return (int)GetValue(ToolTipBorderThicknessProperty); }
			set { SetValue(ToolTipBorderThicknessProperty, value); }
		}
		/// <summary>
		/// Gets/sets the duration for the transition. Default is 1000 which is in milliseconds.
		/// </summary>
		public int TransitionInDuration
		{
			get { return (int)GetValue(TransitionInDurationProperty); }
			set { SetValue(TransitionInDurationProperty, value); }
		}
		/// <summary>
		/// Gets/sets the easing function used with TransitionInMode.
		/// </summary>
		public Infragistics.Core.EasingFunctionHandler TransitionInEasingFunction
		{
			get { return (Infragistics.Core.EasingFunctionHandler)GetValue(TransitionInEasingFunctionProperty); }
			set { SetValue(TransitionInEasingFunctionProperty, value); }
		}
		/// <summary>
		/// Gets/sets the mode of transition in.
		/// </summary>
		public CategoryTransitionInMode TransitionInMode
		{
			get { return (CategoryTransitionInMode)GetValue(TransitionInModeProperty); }
			set { SetValue(TransitionInModeProperty, value); }
		}
		/// <summary>
		/// Gets/sets the speed type used with TransitionInMode.
		/// </summary>
		/// <remarks>
		/// This property is used to determine how to scale the time or easing function. 
		/// Speed could be based on the linear amount of change based on value or it could be based on size in pixels. 
		/// The sizes in pixels are directional so that vertical bars animate at the same time as horizontal bars.
		/// The time or easing function is scaled up and down based on the mode chosen so that faster animations are more dramatic than slower ones.
		/// </remarks>
		public TransitionInSpeedType TransitionInSpeedType
		{
			get { return (TransitionInSpeedType)GetValue(TransitionInSpeedTypeProperty); }
			set { SetValue(TransitionInSpeedTypeProperty, value); }
		}
		public double XAxisActualMaximum
		{
			get { return (double)GetValue(XAxisActualMaximumProperty); }
			internal set { SetValue(XAxisActualMaximumPropertyKey, value); }
		}
		public double XAxisActualMinimum
		{
			get { return (double)GetValue(XAxisActualMinimumProperty); }
			internal set { SetValue(XAxisActualMinimumPropertyKey, value); }
		}
		/// <summary>
		/// Gets/sets the gap on x axis.
		/// </summary>
		public double XAxisGap
		{
			get { return (double)GetValue(XAxisGapProperty); }
			set { SetValue(XAxisGapProperty, value); }
		}
		/// <summary>
		/// Gets/sets the interval for x axis ticks.
		/// </summary>
		/// <remarks>
		/// Gets/sets the tick interval for the axis. Interval is automatically calculated by the chart
		/// based on the positive range of values for this axis, i.e. the value of <see cref="ActualMaximumValue"/> 
		/// minus the value of <see cref="ActualMinimumValue"/> but only when the if the class has it's interval and range set to 
		/// isotropic mode using <see cref="IsIsotropic"/> = <i>true</i>, otherwise the interval is based on the range 
		/// of values of one of the other axes. If the value of <b>Interval</b> is set, 
		/// the value of <see cref="ActualInterval"/> is used directly and is not recomputed if the values are not computed based.
		/// </remarks>
		public double XAxisInterval
		{
			get { return (double)GetValue(XAxisIntervalProperty); }
			set { SetValue(XAxisIntervalProperty, value); }
		}

		/// <summary>
		/// Gets/sets the interval for x axis minor ticks.
		/// </summary>
		/// <remarks>
		/// Gets/sets the tick interval for the axis. Interval is automatically calculated by the chart
		/// based on the positive range of values for this axis, i.e. the value of <see cref="ActualMaximumValue"/> 
		/// minus the value of <see cref="ActualMinimumValue"/> but only when the if the class has it's interval and range set to 
		/// isotropic mode using <see cref="IsIsotropic"/> = <i>true</i>, otherwise the interval is based on the range 
		/// of values of one of the other axes. If the value of <b>Interval</b> is set, 
		/// the value of <see cref="ActualInterval"/> is used directly and is not recomputed if the values are not computed based.
		/// </remarks>
		public double XAxisMinorInterval
		{
			get { return (double)GetValue(XAxisMinorIntervalProperty); }
			set { SetValue(XAxisMinorIntervalProperty, value); }
		}

		public double XAxisOverlap
		{
			get { return (double)GetValue(XAxisOverlapProperty); }
			set { SetValue(XAxisOverlapProperty, value); }
		}
		/// <summary>
		/// Gets/sets if numbers are abbreviated in the XamCategoryChart y axis labels.
		/// </summary>
		public bool YAxisAbbreviateLargeNumbers
		{
			get { return (bool)GetValue(YAxisAbbreviateLargeNumbersProperty); }
			set { SetValue(YAxisAbbreviateLargeNumbersProperty, value); }
		}
		public double YAxisActualMaximum
		{
			get { return (double)GetValue(YAxisActualMaximumProperty); }
			internal set { SetValue(YAxisActualMaximumPropertyKey, value); }
		}
		public double YAxisActualMinimum
		{
			get { return (double)GetValue(YAxisActualMinimumProperty); }
			internal set { SetValue(YAxisActualMinimumPropertyKey, value); }
		}
		/// <summary>
		/// Gets/sets the interval for the y axis ticks.
		/// </summary>
		/// <remarks>
		/// Gets/sets the tick interval for the axis. Interval is automatically calculated by the chart
		/// based on the positive range of values for this axis, i.e. the value of <see cref="ActualMaximumValue"/> 
		/// minus the value of <see cref="ActualMinimumValue"/> but only when the if the class has it's interval and range set to 
		/// isotropic mode using <see cref="IsIsotropic"/> = <i>true</i>, otherwise the interval is based on the range 
		/// of values of one of the other axes. If the value of <b>Interval</b> is set, 
		/// the value of <see cref="ActualInterval"/> is used directly and is not recomputed if the values are not computed based.
		/// </remarks>
		public double YAxisInterval
		{
			get { return (double)GetValue(YAxisIntervalProperty); }
			set { SetValue(YAxisIntervalProperty, value); }
		}

		public bool YAxisIsLogarithmic
		{
			get { return (bool)GetValue(YAxisIsLogarithmicProperty); }
			set { SetValue(YAxisIsLogarithmicProperty, value); }
		}
		public int YAxisLogarithmBase
		{
			get { return (int)GetValue(YAxisLogarithmBaseProperty); }
			set { SetValue(YAxisLogarithmBaseProperty, value); }
		}
		public double YAxisMaximumValue
		{
			get { return (double)GetValue(YAxisMaximumValueProperty); }
			set { SetValue(YAxisMaximumValueProperty, value); }
		}
		public double YAxisMinimumValue
		{
			get { return (double)GetValue(YAxisMinimumValueProperty); }
			set { SetValue(YAxisMinimumValueProperty, value); }
		}
		/// <summary>
		/// Gets/sets the interval for y axis minor ticks.
		/// </summary>
		/// <remarks>
		/// Gets/sets the tick interval for the axis. Interval is automatically calculated by the chart
		/// based on the positive range of values for this axis, i.e. the value of <see cref="ActualMaximumValue"/> 
		/// minus the value of <see cref="ActualMinimumValue"/> but only when the if the class has it's interval and range set to 
		/// isotropic mode using <see cref="IsIsotropic"/> = <i>true</i>, otherwise the interval is based on the range 
		/// of values of one of the other axes. If the value of <b>Interval</b> is set, 
		/// the value of <see cref="ActualInterval"/> is used directly and is not recomputed if the values are not computed based.
		/// </remarks>
		public double YAxisMinorInterval
		{
			get { return (double)GetValue(YAxisMinorIntervalProperty); }
			set { SetValue(YAxisMinorIntervalProperty, value); }
		}

		#endregion

		#region methods

		/// <summary>
		/// This hides the base Init. Calling it is a static member access, so it makes the static
		/// constructor run, and with it the renderer registration, if that has not happened yet.
		/// </summary>
		public static new void Init()
		{
			
		}

		private void OnCreated()
		{ 
			// The control listens to its own change events. Both handlers act only on DataChart.
			this.PropertyChanging += this.XamCategoryChart_PropertyChanging;
			this.PropertyChanged += this.XamCategoryChart_PropertyChanged;    
		}

		/// <summary>
		/// This serves as the default value creator for NegativeBrushes, so it runs on the first
		/// read when no value has been set.
		/// </summary>
		internal Infragistics.XamarinForms.BrushCollection CreateDefaultNegativeBrushes()
		{
			return (Infragistics.XamarinForms.BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.XfFromInternal(Infragistics.PaletteInfo.NegativeBrushes);
		}

		/// <summary>
		/// This serves as the default value creator for NegativeOutlines, and runs on the first
		/// read when no value has been set.
		/// </summary>
		internal Infragistics.XamarinForms.BrushCollection CreateDefaultNegativeOutlines()
		{
			return (Infragistics.XamarinForms.BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.XfFromInternal(Infragistics.PaletteInfo.NegativeOutlines);
		}

		private IList _ToolTipTemplates;
		/// <summary>
		/// Changing this list also raises change notifications for ToolTipTemplate, since that
		/// value is read from the list's first entry. The comparison is by reference, so assigning
		/// another list with the same contents still notifies. Editing the current list in place
		/// raises nothing. Neither path changes templates on series already in DataChart. Templates
		/// are handed out only when DataChart is set or series are added or replaced.
		/// </summary>
		public IList ToolTipTemplates
		{
			get { return this._ToolTipTemplates; }
			set 
            {
				if (value != this.ToolTipTemplates)
				{
					this.OnPropertyChanging("ToolTipTemplates");
					this.OnPropertyChanging("ToolTipTemplate");
					this._ToolTipTemplates = value;
					this.OnPropertyChanged("ToolTipTemplate");
					this.OnPropertyChanged("ToolTipTemplates");
				}
			}
		}
		public DataTemplate ToolTipTemplate
		{
			// This is null when the list is null or empty, or when its first entry is not a
			// DataTemplate.
			get { return this.ToolTipTemplates != null && this.ToolTipTemplates.Count > 0 ? this.ToolTipTemplates[0] as DataTemplate : null; }
			set 
            {
				// A non-null value replaces the whole list with a one-item list, dropping any
				// other templates. Setting null while a template is present stores a list holding
				// one null entry. Its Count is then 1, and every series gets no template.
				if (value != this.ToolTipTemplate)
				{ this.ToolTipTemplates = new List<DataTemplate>(new DataTemplate[] { value }); }
			}
		}

		/// <summary>
		/// This runs before DataChart takes its new value, so this.DataChart is still the outgoing
		/// chart. Unhooking the collection handler here means series later added to the old chart
		/// get no templates from this control. The templates this control gave the old chart's
		/// series are cleared as well.
		/// </summary>
		private void XamCategoryChart_PropertyChanging(object sender, Xamarin.Forms.PropertyChangingEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "DataChart":
					if (this.DataChart != null)
					{
						// The parent link is cleared while the old chart is still reachable, so it
						// no longer names this control once DataChart changes.
						this.DataChart.Parent = null;
						this.DataChart.Series.CollectionChanged -= this.Series_CollectionChanged;
						foreach (Infragistics.XamarinForms.Controls.Charts.Series series in this.DataChart.Series)
						{ series.ToolTipTemplate = null; }
					}
					break;
			}
		}

		/// <summary>
		/// This runs after the new DataChart is stored. It adopts the chart as a child, listens for
		/// series changes and hands templates to the series the chart already holds.
		/// </summary>
		private void XamCategoryChart_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "DataChart":
					if (this.DataChart != null)
					{
						this.DataChart.Parent = this;
						this.DataChart.Series.CollectionChanged += this.Series_CollectionChanged;
						// Series j gets template j modulo the template count, so templates repeat
						// in turn. With three templates and five series, the series get templates
						// 0, 1, 2, 0, 1. A null or empty list leaves every series with no
						// template, and an entry that is not a DataTemplate gives null through the
						// as cast.
						for (int j = 0; j < this.DataChart.Series.Count; j++)
						{ this.DataChart.Series[j].ToolTipTemplate = this.ToolTipTemplates == null || this.ToolTipTemplates.Count == 0 ? null : this.ToolTipTemplates[j % this.ToolTipTemplates.Count] as DataTemplate; }
					}
					break;
			}
		}

		/// <summary>
		/// Only Add, Remove and Replace are handled. Move and Reset leave every template as it is.
		/// </summary>
		private void Series_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			switch(e.Action)
			{
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
				case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
					{
						// Old series are cleared first, so in a Replace the outgoing series no
						// longer holds a template when the incoming one gets its own.
						if (e.OldItems != null)
						{
							foreach (object old in (System.Collections.IEnumerable)e.OldItems)
							{ 
								// An item that is not a Series throws InvalidCastException here.
								var nold = (Infragistics.XamarinForms.Controls.Charts.Series)old;
								nold.ToolTipTemplate = null;
							}
						}
						if (e.NewItems != null)
						{
							// j counts within this batch of new items, not within Series, so each
							// batch starts again at the first template. With two templates and
							// three series already present, one added series gets template 0.
							// Setting DataChart again would give that same series template 3 % 2 =
							// 1.
							for (int j = 0; j < e.NewItems.Count; j++)
							{
								// An item that is not a Series throws InvalidCastException here.
								var nnew = (Infragistics.XamarinForms.Controls.Charts.Series)e.NewItems[j];
								nnew.ToolTipTemplate = this.ToolTipTemplates == null || this.ToolTipTemplates.Count == 0 ? null : this.ToolTipTemplates[j % this.ToolTipTemplates.Count] as DataTemplate; 
							}
						}
					}
					break;
			}
		}
		#endregion
	}
} 
