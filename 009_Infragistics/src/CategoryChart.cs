using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Controls;
using Infragistics.Portable.Components.UI;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Core.Controls.Charts;
using Infragistics.Core.Controls.Charts.DataAdapters;
using Infragistics.Core.Controls.Charts.DataAdapters.Rules;
using Infragistics.Core;
using Infragistics.Portable;
using Infragistics.Portable.Collections;
using Infragistics.Portable.Components.Hierarchy;
using Infragistics.Portable.Components.UI.Events;
using Infragistics.Portable.Core;
using Infragistics.Portable.Data;
using Infragistics.Portable.Graphics.Events;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Serialization;
using Infragistics.Controls.Charts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


namespace Infragistics
{
	namespace Controls
	{
		namespace Charts
		{
			namespace Implementation
			{
				/// <summary>
				/// Category chart.
				/// </summary>
				[MainWidget("CategoryChart")]
				[Widget]
				[WpfWidget("XamCategoryChart")]
				[WFWidget("UltraCategoryChart", IsLicensed = true)]
				[WidgetIncludeBaseMembers]
				[XamWrapperWidget("XamCategoryChart")]
				[TSImportModule("igniteui-core/type", "TypeRegistrar")]
				[TSImportModule("igniteui-core/Brush", "Brush")]
				[WidgetDependencyProperty, WidgetElement, XamWidget("CategoryChartView"),  XamWrapper]
				internal class CategoryChart : XYChart
				{
					#region Members

					#region _TransitionInDuration

					private const string TransitionInDurationPropertyName = "TransitionInDuration";

					/// <summary>
					/// The duration is in milliseconds and defaults to 1000, which matches the
					/// widget default attribute.
					/// </summary>
					private int _TransitionInDuration = 1000;

					/// <summary>
					/// Gets or sets the Transition Time which is the duration of the animation in milliseconds.
					/// </summary>
					[WidgetDefaultNumber(1000D)]
					public int TransitionInDuration
					{
						get
						{
							return this._TransitionInDuration;
						}
						set
						{
							int oldValue = this.TransitionInDuration;

							// The setter raises an update only when the value differs, so
							// assigning the same value again does not trigger the handlers.
							if (value != oldValue)
							{
								this._TransitionInDuration = value;

								this.OnPropertyUpdated(TransitionInDurationPropertyName, oldValue, this.TransitionInDuration);
							}
						}
					}

					#endregion // TransitionInDuration

					#region _TransitionInEasingFunction

					private const string TransitionInEasingFunctionPropertyName = "TransitionInEasingFunction";

					private Core.EasingFunctionHandler _TransitionInEasingFunction;

					/// <summary>
					/// Gets or sets the transition easing function used.
					/// </summary>
					[WFSuppressWidgetMember]
					public Core.EasingFunctionHandler TransitionInEasingFunction
					{
						get
						{
							return this._TransitionInEasingFunction;
						}
						set
						{
							Core.EasingFunctionHandler oldValue = this.TransitionInEasingFunction;

							if (value != oldValue)
							{
								this._TransitionInEasingFunction = value;

								this.OnPropertyUpdated(TransitionInEasingFunctionPropertyName, oldValue, this.TransitionInEasingFunction);
							}
						}
					}

					#endregion // TransitionInEasingFunction

					#region _ToolTipBackgroundColor

					private const string ToolTipBackgroundColorPropertyName = "ToolTipBackgroundColor";

					private Color _ToolTipBackgroundColor;

					/// <summary>
					/// Gets or sets the background color for ToolTips displayed on data points.
					/// </summary>
					public Color ToolTipBackgroundColor
					{
						get
						{
							return this._ToolTipBackgroundColor;
						}
						set
						{
							Color oldValue = this.ToolTipBackgroundColor;

							if (value != oldValue)
							{
								this._ToolTipBackgroundColor = value;

								this.OnPropertyUpdated(ToolTipBackgroundColorPropertyName, oldValue, this.ToolTipBackgroundColor);
							}
						}
					}

					#endregion // ToolTipBackgroundColor

					#region _ToolTipBorderColor

					private const string ToolTipBorderColorPropertyName = "ToolTipBorderColor";

					private Color _ToolTipBorderColor;

					/// <summary>
					/// Gets or sets the border color for ToolTips displayed on data points.
					/// </summary>
					public Color ToolTipBorderColor
					{
						get
						{
							return this._ToolTipBorderColor;
						}
						set
						{
							Color oldValue = this.ToolTipBorderColor;

							if (value != oldValue)
							{
								this._ToolTipBorderColor = value;

								this.OnPropertyUpdated(ToolTipBorderColorPropertyName, oldValue, this.ToolTipBorderColor);
							}
						}
					}

					#endregion // ToolTipBorderColor

					#region _ToolTipBorderThickness

					private const string ToolTipBorderThicknessPropertyName = "ToolTipBorderThickness";

					private int _ToolTipBorderThickness;

					/// <summary>
					/// Gets or sets the border thickness for ToolTips displayed on data points.
					/// </summary>
					[TreatAsDP]
					public int ToolTipBorderThickness
					{
						get
						{
							return this._ToolTipBorderThickness;
						}
						set
						{
							int oldValue = this.ToolTipBorderThickness;

							if (value != oldValue)
							{
								this._ToolTipBorderThickness = value;
								this.OnPropertyUpdated(ToolTipBorderThicknessPropertyName, oldValue, this.ToolTipBorderThickness);
							}
						}
					}

					#endregion // ToolTipBorderThickness

					#region _ChartType

					private const string ChartTypePropertyName = "ChartType";

					private CategoryChartType _ChartType = CategoryChartType.Auto;

					/// <summary>
					/// Gets or sets the type of chart that should be used to visualize the data.
					/// </summary>
					public CategoryChartType ChartType
					{
						get
						{
							return this._ChartType;
						}
						set
						{
							// The comparison uses the field, and the update is raised only when
							// the value actually changes.
							if (value != this._ChartType)
							{
								CategoryChartType oldValue = this.ChartType;
								this._ChartType = value;

								this.OnPropertyUpdated(ChartTypePropertyName, oldValue, this.ChartType);
							}
						}
					}

					#endregion // ChartType

					#region _MarkerCollisionAvoidance

					private const string MarkerCollisionAvoidancePropertyName = "MarkerCollisionAvoidance";

					private CategorySeriesMarkerCollisionAvoidance _MarkerCollisionAvoidance = CategorySeriesMarkerCollisionAvoidance.Omit;

					/// <summary>
					/// Gets or sets the collision avoidance option for a Category series.
					/// </summary>
					[WidgetDefaultString("omit")]
					public CategorySeriesMarkerCollisionAvoidance MarkerCollisionAvoidance
					{
						get
						{
							return this._MarkerCollisionAvoidance;
						}
						set
						{
							CategorySeriesMarkerCollisionAvoidance oldValue = this.MarkerCollisionAvoidance;

							if (value != oldValue)
							{
								this._MarkerCollisionAvoidance = value;

								this.OnPropertyUpdated(MarkerCollisionAvoidancePropertyName, oldValue, this.MarkerCollisionAvoidance);
							}
						}
					}

					#endregion // MarkerCollisionAvoidance

					#region _IsTransitionInEnabled

					private const string IsTransitionInEnabledPropertyName = "IsTransitionInEnabled";

					private bool _IsTransitionInEnabled = false;

					/// <summary>
					/// Gets or sets a value indicating whether should animate the Category Series in
					/// </summary>
					[WidgetDefaultBoolean(false)]
					public bool IsTransitionInEnabled
					{
						get
						{
							return this._IsTransitionInEnabled;
						}
						set
						{
							bool oldValue = this.IsTransitionInEnabled;

							if (value != oldValue)
							{
								this._IsTransitionInEnabled = value;

								this.OnPropertyUpdated(IsTransitionInEnabledPropertyName, oldValue, this.IsTransitionInEnabled);
							}
						}
					}

					#endregion // IsTransitionInEnabled

					#region _TransitionInMode

					private const string TransitionInModePropertyName = "TransitionInMode";

					private CategoryTransitionInMode _TransitionInMode = CategoryTransitionInMode.Auto;

					/// <summary>
					/// Gets or sets the transition mode of the data in the Category Series when the animation is played.
					/// </summary>
					[WidgetDefaultString("auto")]
					public CategoryTransitionInMode TransitionInMode
					{
						get
						{
							return this._TransitionInMode;
						}
						set
						{
							CategoryTransitionInMode oldValue = this.TransitionInMode;

							if (value != oldValue)
							{
								this._TransitionInMode = value;

								this.OnPropertyUpdated(TransitionInModePropertyName, oldValue, this.TransitionInMode);
							}
						}
					}

					#endregion // TransitionInMode

					#region _TransitionInSpeedType

					private const string TransitionInSpeedTypePropertyName = "TransitionInSpeedType";

					private TransitionInSpeedType _TransitionInSpeedType = TransitionInSpeedType.Auto;

					/// <summary>
					/// Gets or sets the speed of the animation in CategoryChart.
					/// </summary>
					[WidgetDefaultString("auto")]
					public TransitionInSpeedType TransitionInSpeedType
					{
						get
						{
							return this._TransitionInSpeedType;
						}
						set
						{
							TransitionInSpeedType oldValue = this.TransitionInSpeedType;

							if (value != oldValue)
							{
								this._TransitionInSpeedType = value;

								this.OnPropertyUpdated(TransitionInSpeedTypePropertyName, oldValue, this.TransitionInSpeedType);
							}
						}
					}

					#endregion // TransitionInSpeedType

					#region _XAxisInterval

					private const string XAxisIntervalPropertyName = "XAxisInterval";

					private double _XAxisInterval = 0;

					/// <summary>
					/// Gets or sets the interval between labels on the x-axis.
					/// </summary>
					public double XAxisInterval
					{
						get
						{
							return this._XAxisInterval;
						}
						set
						{
							double oldValue = this.XAxisInterval;

							if (value != oldValue)
							{
								this._XAxisInterval = value;

								this.OnPropertyUpdated(XAxisIntervalPropertyName, oldValue, this.XAxisInterval);
							}
						}
					}

					#endregion // XAxisInterval

					#region _XAxisMinorInterval

					private const string XAxisMinorIntervalPropertyName = "XAxisMinorInterval";

					private double _XAxisMinorInterval = 0;

					/// <summary>
					/// Gets or sets the interval between minor tick marks on the x-axis.
					/// </summary>
					public double XAxisMinorInterval
					{
						get
						{
							return this._XAxisMinorInterval;
						}
						set
						{
							double oldValue = this.XAxisMinorInterval;

							if (value != oldValue)
							{
								this._XAxisMinorInterval = value;

								this.OnPropertyUpdated(XAxisMinorIntervalPropertyName, oldValue, this.XAxisMinorInterval);
							}
						}
					}

					#endregion // XAxisMinorInterval

					#region _XAxisGap

					private const string XAxisGapPropertyName = "XAxisGap";

					private double _XAxisGap = 0;

					/// <summary>
					/// Gets or sets the ratio of the gap inside a cluster to its width.
					/// </summary>
					public double XAxisGap
					{
						get
						{
							return this._XAxisGap;
						}
						set
						{
							double oldValue = this.XAxisGap;

							if (value != oldValue)
							{
								this._XAxisGap = value;

								this.OnPropertyUpdated(XAxisGapPropertyName, oldValue, this.XAxisGap);
							}
						}
					}

					#endregion // XAxisGap

					#region _XAxisOverlap

					private const string XAxisOverlapPropertyName = "XAxisOverlap";

					private double _XAxisOverlap = 0;

					/// <summary>
					/// Gets or sets the ratio of the overlap inside a cluster to its width.
					/// </summary>
					public double XAxisOverlap
					{
						get
						{
							return this._XAxisOverlap;
						}
						set
						{
							double oldValue = this.XAxisOverlap;

							if (value != oldValue)
							{
								this._XAxisOverlap = value;

								this.OnPropertyUpdated(XAxisOverlapPropertyName, oldValue, this.XAxisOverlap);
							}
						}
					}

					#endregion // XAxisOverlap

					#region _YAxisInterval

					private const string YAxisIntervalPropertyName = "YAxisInterval";

					/// <summary>
					/// NaN is the default and is copied to the axis unchanged when the property is
					/// set.
					/// </summary>
					private double _YAxisInterval = Double.NaN;

					/// <summary>
					/// Gets or sets the interval between axis labels on the y-axis.
					/// </summary>
					[WidgetDefaultNumber(Double.NaN)]
					public double YAxisInterval
					{
						get
						{
							return this._YAxisInterval;
						}
						set
						{
							double oldValue = this.YAxisInterval;

							if (value != oldValue)
							{
								this._YAxisInterval = value;

								this.OnPropertyUpdated(YAxisIntervalPropertyName, oldValue, this.YAxisInterval);
							}
						}
					}

					#endregion // YAxisInterval

					#region _YAxisIsLogarithmic

					private const string YAxisIsLogarithmicPropertyName = "YAxisIsLogarithmic";

					private bool _YAxisIsLogarithmic;

					/// <summary>
					/// Gets or sets whether the y-axis uses a logarithmic scale in CategoryChart.
					/// </summary>
					public bool YAxisIsLogarithmic
					{
						get
						{
							return this._YAxisIsLogarithmic;
						}
						set
						{
							bool oldValue = this.YAxisIsLogarithmic;

							if (value != oldValue)
							{
								this._YAxisIsLogarithmic = value;

								this.OnPropertyUpdated(YAxisIsLogarithmicPropertyName, oldValue, this.YAxisIsLogarithmic);
							}
						}
					}

					#endregion // YAxisIsLogarithmic

					#region _YAxisLogarithmBase

					private const string YAxisLogarithmBasePropertyName = "YAxisLogarithmBase";

					/// <summary>
					/// The default base of 10 is what ResetAxes restores onto the y-axis.
					/// </summary>
					private int _YAxisLogarithmBase = 10;

					/// <summary>
					/// Gets or sets the logarithmic base if the y-axis is logarithmic.
					/// </summary>
					[WidgetDefaultNumber(10D)]
					public int YAxisLogarithmBase
					{
						get
						{
							return this._YAxisLogarithmBase;
						}
						set
						{
							int oldValue = this.YAxisLogarithmBase;

							if (value != oldValue)
							{
								this._YAxisLogarithmBase = value;

								this.OnPropertyUpdated(YAxisLogarithmBasePropertyName, oldValue, this.YAxisLogarithmBase);
							}
						}
					}

					#endregion // YAxisLogarithmBase

					#region _YAxisMinimumValue

					private const string YAxisMinimumValuePropertyName = "YAxisMinimumValue";

					/// <summary>
					/// NaN is the default, matching the widget default attribute.
					/// </summary>
					private double _YAxisMinimumValue = Double.NaN;

					/// <summary>
					/// Gets or sets the minimum value on the y-axis in CategoryChart.
					/// </summary>
					[WidgetDefaultNumber(Double.NaN)]
					public double YAxisMinimumValue
					{
						get
						{
							return this._YAxisMinimumValue;
						}
						set
						{
							double oldValue = this.YAxisMinimumValue;

							if (value != oldValue)
							{
								this._YAxisMinimumValue = value;

								this.OnPropertyUpdated(YAxisMinimumValuePropertyName, oldValue, this.YAxisMinimumValue);
							}
						}
					}

					#endregion // YAxisMinimumValue

					#region _YAxisMaximumValue

					private const string YAxisMaximumValuePropertyName = "YAxisMaximumValue";

					private double _YAxisMaximumValue = Double.NaN;

					/// <summary>
					/// Gets or sets the maximum value on the y-axis in CategoryChart.
					/// </summary>
					[WidgetDefaultNumber(Double.NaN)]
					public double YAxisMaximumValue
					{
						get
						{
							return this._YAxisMaximumValue;
						}
						set
						{
							double oldValue = this.YAxisMaximumValue;

							if (value != oldValue)
							{
								this._YAxisMaximumValue = value;

								this.OnPropertyUpdated(YAxisMaximumValuePropertyName, oldValue, this.YAxisMaximumValue);
							}
						}
					}

					#endregion // YAxisMaximumValue

					#region _YAxisMinorInterval

					private const string YAxisMinorIntervalPropertyName = "YAxisMinorInterval";

					private double _YAxisMinorInterval = 0;

					/// <summary>
					/// Gets or sets the interval between minor tick marks on the y-axis.
					/// </summary>
					public double YAxisMinorInterval
					{
						get
						{
							return this._YAxisMinorInterval;
						}
						set
						{
							double oldValue = this.YAxisMinorInterval;

							if (value != oldValue)
							{
								this._YAxisMinorInterval = value;

								this.OnPropertyUpdated(YAxisMinorIntervalPropertyName, oldValue, this.YAxisMinorInterval);
							}
						}
					}

					#endregion // YAxisMinorInterval

					#region Actual axis ranges

					/// <summary>
					/// Gets the actual minimum value of the x-axis.
					/// </summary>
					public double XAxisActualMinimum
					{
						get
						{
							return this.XAxis.ActualMinimum;
						}
					}

					/// <summary>
					/// Gets the actual maximum value of the x-axis.
					/// </summary>
					public double XAxisActualMaximum
					{
						get
						{
							return this.XAxis.ActualMaximum;
						}
					}

					/// <summary>
					/// Gets the actual minimum value of the y-axis.
					/// </summary>
					public double YAxisActualMinimum
					{
						get
						{
							return this.YAxis.ActualMinimumValue;
						}
					}

					/// <summary>
					/// Gets the actual maximum value of the y-axis.
					/// </summary>
					public double YAxisActualMaximum
					{
						get
						{
							return this.YAxis.ActualMaximumValue;
						}
					}

					#endregion // Actual axis ranges

					#region _NegativeBrushes

					private const string NegativeBrushesPropertyName = "NegativeBrushes";

					private BrushCollection _NegativeBrushes;

					/// <summary>
					/// Gets or sets the brushes to use in the chart for rendering negative areas, bars and columns.
					/// </summary>
					[XamWrapperCreateDefaultValue]
					[WFSuppressWidgetMember]
					public BrushCollection NegativeBrushes
					{
						get
						{
							return this._NegativeBrushes;
						}
						set
						{
							BrushCollection oldValue = this.NegativeBrushes;

							if (value != oldValue)
							{
								this._NegativeBrushes = value;

								this.OnPropertyUpdated(NegativeBrushesPropertyName, oldValue, this.NegativeBrushes);
							}
						}
					}

					#endregion // NegativeBrushes

					#region _NegativeOutlines

					private const string NegativeOutlinesPropertyName = "NegativeOutlines";

					private BrushCollection _NegativeOutlines;

					/// <summary>
					/// Gets or sets the brushes to use in the chart for rendering the outlines of negative areas, bars and columns.
					/// </summary>
					[XamWrapperCreateDefaultValue]
					[WFSuppressWidgetMember]
					public BrushCollection NegativeOutlines
					{
						get
						{
							return this._NegativeOutlines;
						}
						set
						{
							BrushCollection oldValue = this.NegativeOutlines;

							if (value != oldValue)
							{
								this._NegativeOutlines = value;

								this.OnPropertyUpdated(NegativeOutlinesPropertyName, oldValue, this.NegativeOutlines);
							}
						}
					}

					#endregion // NegativeOutlines

					#region _YAxisAbbreviateLargeNumbers

					private const string YAxisAbbreviateLargeNumbersPropertyName = "YAxisAbbreviateLargeNumbers";

					private bool _YAxisAbbreviateLargeNumbers = true;

					/// <summary>
					/// Determines whether or not numbers will be abbreviated in CategoryChart.
					/// </summary>
					[WidgetDefaultBoolean(true)]
					public bool YAxisAbbreviateLargeNumbers
					{
						get
						{
							return this._YAxisAbbreviateLargeNumbers;
						}
						set
						{
							bool oldValue = this.YAxisAbbreviateLargeNumbers;

							if (value != oldValue)
							{
								this._YAxisAbbreviateLargeNumbers = value;

								this.OnPropertyUpdated(YAxisAbbreviateLargeNumbersPropertyName, oldValue, this.YAxisAbbreviateLargeNumbers);
							}
						}
					}

					#endregion // YAxisAbbreviateLargeNumbers

					#region _IsCategoryHighlightingEnabled

					protected const string IsCategoryHighlightingEnabledPropertyName = "IsCategoryHighlightingEnabled";

					private bool _IsCategoryHighlightingEnabled = false;

					/// <summary>
					/// Gets or sets a value indicating whether the whole category along each axis will be highlighted.
					/// </summary>
					[WidgetDefaultBoolean(false)]
					public bool IsCategoryHighlightingEnabled
					{
						get
						{
							return _IsCategoryHighlightingEnabled;
						}
						set
						{
							bool oldValue = this.IsCategoryHighlightingEnabled;
							// A change raises the update under the same name as the constant,
							// which is what OnPropertyUpdated switches on to rebuild the series.
							if (value != oldValue)
							{
								_IsCategoryHighlightingEnabled = value;

								this.OnPropertyUpdated("IsCategoryHighlightingEnabled", oldValue, this.IsCategoryHighlightingEnabled);
							}
						}
					}

					#endregion // IsCategoryHighlightingEnabled

					#region _IsItemHighlightingEnabled

					protected const string IsItemHighlightingEnabledPropertyName = "IsItemHighlightingEnabled";

					private bool _IsItemHighlightingEnabled = false;

					/// <summary>
					/// Gets or sets a value indicating whether the horizontal and vertical axis intersection lines should appear on top of the rest of the chart when an item is selected.
					/// </summary>
					[WidgetDefaultBoolean(false)]
					public bool IsItemHighlightingEnabled
					{
						get
						{
							return _IsItemHighlightingEnabled;
						}
						set
						{
							bool oldValue = this.IsItemHighlightingEnabled;
							if (value != oldValue)
							{
								_IsItemHighlightingEnabled = value;

								this.OnPropertyUpdated("IsItemHighlightingEnabled", oldValue, this.IsItemHighlightingEnabled);
							}
						}
					}

					#endregion // IsItemHighlightingEnabled

					#endregion // Members

					#region Constructor

					/// <summary>
					/// Initializes a new instance of the <see cref="CategoryChart"/> class.
					/// </summary>
					public CategoryChart()
						: base()
					{
						// The axes must exist before any property handler runs, because
						// OnPropertyUpdated writes straight to XAxis and YAxis without null
						// checks.
						this.EnsureAxesInitialized();
					}

					#endregion // Constructor

					#region Base class overrides

					/// <summary>
					/// Gets the data series supported by this chart type.
					/// </summary>
					protected override List<DataSeriesType> SupportedDataSeries
					{
						get
						{
							// A new list is built on every read, so changing the returned list
							// does not change the supported set.
							return new List<DataSeriesType> 
							{
								DataSeriesType.Area,
								DataSeriesType.Column,
								DataSeriesType.Line,
								DataSeriesType.PointSeries,
								DataSeriesType.SplineSeries,
								DataSeriesType.SplineAreaSeries,
								DataSeriesType.StepAreaSeries,
								DataSeriesType.StepLineSeries,
								DataSeriesType.WaterfallSeries
							};
						}
					}

					/// <summary>
					/// Occurs when one of the XAxis properties have been udpated.
					/// </summary>
					/// <param name="sender">The sender.</param>
					/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
					private void HandleXAxisPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
					{
						// This forwards the axis's computed range under the chart-level names, so
						// bindings to XAxisActualMinimum and XAxisActualMaximum are refreshed.
						// Other axis properties are ignored.
						switch (e.PropertyName)
						{ 
							case "ActualMinimum":
								this.RaisePropertyChanged("XAxisActualMinimum");
								break;
							case "ActualMaximum":
								this.RaisePropertyChanged("XAxisActualMaximum");
								break;
						}
					}

					/// <summary>
					/// Occurs when one of the YAxis properties have been udpated.
					/// </summary>
					/// <param name="sender">The sender.</param>
					/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
					private void HandleYAxisPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
					{
						// The y-axis reports ActualMinimumValue and ActualMaximumValue; these are
						// re-raised as YAxisActualMinimum and YAxisActualMaximum.
						switch (e.PropertyName)
						{ 
							case "ActualMinimumValue":
								this.RaisePropertyChanged("YAxisActualMinimum");
								break;
							case "ActualMaximumValue":
								this.RaisePropertyChanged("YAxisActualMaximum");
								break;
						}
					}

					/// <summary>
					/// Repopulates the series from data adapter.
					/// </summary>
					protected override void RepopulateSeriesFromDataAdapter()
					{
						base.RepopulateSeriesFromDataAdapter();

						// An explicit XAxisLabel wins; a null label falls back to one derived from
						// the adapter's data series. The categories come only from the first
						// series' items source, and become null when the chart has no series.
						this.XAxis.Label = (this.XAxisLabel != null) ? this.XAxisLabel : XYChart.GetXAxisLabel(this.XAxis, this.DataAdapter.DataSeries);
						this.XAxis.ItemsSource = (this.DataChart != null && this.DataChart.Series.Count > 0)
							? this.DataChart.Series[0].ItemsSource
							: null;
					}

					#endregion // Base class overrides

					#region Properties

					/// <summary>
					/// Gets the X-Axis
					/// </summary>
					[DontObfuscate]
					[TSSuppressSynthesizedInitializer]
					private CategoryXAxis XAxis { get; set; }

					/// <summary>
					/// Gets the YAxis
					/// </summary>
					[DontObfuscate]
					[TSSuppressSynthesizedInitializer]
					private NumericYAxis YAxis { get; set; }

					#endregion // Properties

					#region Methods

					#region SeriesFromChartType

					private HorizontalAnchoredCategorySeries SeriesFromChartType(CategoryChartType chartType, DataSeriesType suggestedType)
					{
						switch (chartType)
						{
							case CategoryChartType.Column:
								return new ColumnSeries();

							case CategoryChartType.Point:
								return new PointSeries();

							case CategoryChartType.Line:
								return new LineSeries();

							case CategoryChartType.Area:
								return new AreaSeries();

							case CategoryChartType.Spline:
								return new SplineSeries();

							case CategoryChartType.SplineArea:
								return new SplineAreaSeries();

							case CategoryChartType.StepLine:
								return new StepLineSeries();

							case CategoryChartType.StepArea:
								return new StepAreaSeries();

							case CategoryChartType.Waterfall:
								return new WaterfallSeries();

							// Auto defers to the type the data suggests.
							case CategoryChartType.Auto:
								return this.GetSeriesFromSuggestedSeriesType(suggestedType);

							// Any chart type not listed here falls back to a column series.
							default:
								return new ColumnSeries();
						}
					}

					private HorizontalAnchoredCategorySeries GetSeriesFromSuggestedSeriesType(DataSeriesType suggestedType)
					{ 
						switch (suggestedType)
						{
							case DataSeriesType.Area:
								return new AreaSeries();

							case DataSeriesType.Column:
								return new ColumnSeries();

							case DataSeriesType.Line:
								return new LineSeries();

							case DataSeriesType.PointSeries:
								return new PointSeries();

							case DataSeriesType.SplineSeries:
								return new SplineSeries();

							case DataSeriesType.SplineAreaSeries:
								return new SplineAreaSeries();

							case DataSeriesType.StepAreaSeries:
								return new StepAreaSeries();

							case DataSeriesType.StepLineSeries:
								return new StepLineSeries();

							case DataSeriesType.WaterfallSeries:
								return new WaterfallSeries();

							// A suggested type outside the supported list also becomes a column
							// series.
							default:
								return new ColumnSeries();
						}
					}

					#endregion // SeriesFromChartType

					#region GetSeriesType

					/// <summary>
					/// Gets the type of the series.
					/// </summary>
					/// <param name="ds">The ds.</param>
					/// <returns></returns>
					protected override DataSeriesType GetSeriesType(DataSeries ds)
					{
						switch (this.ChartType)
						{
							case CategoryChartType.Area:
								return DataSeriesType.Area;
							case CategoryChartType.Line:
								return DataSeriesType.Line;
							case CategoryChartType.Point:
								return DataSeriesType.PointSeries;
							case CategoryChartType.Spline:
								return DataSeriesType.SplineSeries;
							case CategoryChartType.SplineArea:
								return DataSeriesType.SplineAreaSeries;
							case CategoryChartType.StepArea:
								return DataSeriesType.StepAreaSeries;
							case CategoryChartType.StepLine:
								return DataSeriesType.StepLineSeries;
							case CategoryChartType.Waterfall:
								return DataSeriesType.WaterfallSeries;
							// Auto reports the series type suggested by the data series, which
							// matches what SeriesFromChartType builds for Auto.
							case CategoryChartType.Auto:
								return ds.SuggestedSeries;
							// Unlisted chart types, including Column, report Column, matching the
							// fallback in SeriesFromChartType.
							default:
								return DataSeriesType.Column;
						}
					}

					#endregion // GetSeriesType

					#region CreateSeries

					/// <summary>
					/// Creates the series.
					/// </summary>
					/// <param name="ds">The ds.</param>
					/// <param name="resolvedSeries">The resolved series.</param>
					/// <returns></returns>
					protected override Series CreateSeries(DataSeries ds, DataSeriesType resolvedSeries)
					{
						// The resolvedSeries argument is not used here. The series type is worked
						// out again from ChartType and the suggested type, so this switch and
						// GetSeriesType must map each chart type to the same series kind.
						HorizontalAnchoredCategorySeries series = this.SeriesFromChartType(this.ChartType, ds.SuggestedSeries);

						// The value path comes from the hint whose intent is Value, and Path is
						// read straight off the result.
						series.ValueMemberPath = ds.FindMatchingHint(DataSeriesIntent.Value).Path;
						series.XAxis = this.XAxis;
						series.YAxis = this.YAxis;

						return series;
					}

					#endregion // CreateSeries

					#region RepopulateAxisBasedOn

					/// <summary>
					/// Repopulates the axis based on.
					/// </summary>
					/// <param name="ds">The ds.</param>
					protected override void RepopulateAxisBasedOn(DataSeries ds)
					{
						// A logarithmic suggestion from the data switches the y-axis to log scale
						// with base 10, overriding YAxisIsLogarithmic and YAxisLogarithmBase for
						// that population. ResetAxes is what puts the user settings back.
						if (ds.SuggestedSecondaryAxis == DataSeriesAxisType.Logarithmic)
						{
							this.YAxis.IsLogarithmic = true;
							this.YAxis.LogarithmBase = 10;
						}
					}

					#endregion // RepopulateAxisBasedOn

					#region ResetAxes

					/// <summary>
					/// Resets the axes.
					/// </summary>
					protected override void ResetAxes()
					{
						// This restores the user's logarithmic settings on the y-axis, undoing
						// whatever RepopulateAxisBasedOn forced from the data suggestions.
						this.YAxis.IsLogarithmic = this.YAxisIsLogarithmic;
						this.YAxis.LogarithmBase = this.YAxisLogarithmBase;
					}

					#endregion // ResetAxes

					#region SupportedDataRules

					/// <summary>
					/// Gets the supported data rules.
					/// </summary>
					/// <value>
					/// The supported data rules.
					/// </value>
					protected override List<IDataSeriesAdapterRule> SupportedDataRules
					{
						get
						{
							// A new rule list is returned on every read, in the order shown.
							return new List<IDataSeriesAdapterRule>
                            {
                                new SimpleCategorySeriesRule(),
								new SubCollectionsRule()
                            };
						}
					}

					#endregion // SupportedDataRules

					#region ApplyMarkers

					/// <summary>
					/// Applies the markers.
					/// </summary>
					/// <param name="series">The series.</param>
					protected override void ApplyMarkers(Series series, int index)
					{
						// Marker settings are only applied to horizontally anchored category
						// series; other series are left as they are.
						HorizontalAnchoredCategorySeries hc = series as HorizontalAnchoredCategorySeries;

						if (hc != null)
						{
							hc.MarkerCollisionAvoidance = this.MarkerCollisionAvoidance;
							hc.MarkerType = this.ResolveMarkerType(series, index);
						}
					}
					#endregion // ApplyMarkers

					#region ForEachSeries

					private void ForEachSeries(Action<HorizontalAnchoredCategorySeries> action)
					{
						// This overload drops the index and forwards to the indexed overload, so
						// both share the same null-chart check and type filter.
						this.ForEachSeries((series, index) =>
						{
							action(series);
						});
					}

					/// <summary>
					/// The index passed to the action is the series' position in DataChart.Series,
					/// counting any series that were skipped. The negative-colour lookup relies on
					/// this, so those colours follow chart position, not the count of matching
					/// series.
					/// </summary>
					private void ForEachSeries(Action<HorizontalAnchoredCategorySeries, int> action)
					{
						if (null == this.DataChart)
							return;
						// Series that are not HorizontalAnchoredCategorySeries are skipped without
						// error. With no DataChart, the action never runs.
						for (int i = 0; i < this.DataChart.Series.Count; i++)
						{
							var asHAS = this.DataChart.Series[i] as HorizontalAnchoredCategorySeries;
							if (null != asHAS)
								action(asHAS, i);
						} // for
					}

					#endregion // ForEachSeries

					#region GetXAxis

					/// <summary>
					/// Gets the axis associated with the chart for the x-axis
					/// </summary>
					/// <returns></returns>
					protected override Axis GetXAxis()
					{
						return this.XAxis;
					}

					#endregion // GetXAxis

					#region GetYAxis

					/// <summary>
					/// Gets the axis associated with the chart for the y-axis
					/// </summary>
					/// <returns></returns>
					protected override Axis GetYAxis()
					{
						return this.YAxis;
					}

					#endregion // GetYAxis

					#region CreateCategoryHighlightLayer

					/// <summary>
					/// Creates CategoryHighlightLayer.
					/// </summary>
					/// <returns>Series</returns>
					private Series CreateCategoryHighlightLayer()
					{
						// A fresh layer is created on each call, so every rebuild gets its own
						// instance.
						return new CategoryHighlightLayer();
					}

					#endregion // CreateCategoryHighlightLayer

					#region CreateCategoryItemHighlightLayer

					/// <summary>
					/// Creates CategoryItemHighlightLayer.
					/// </summary>
					/// <returns>Series</returns>
					private Series CreateCategoryItemHighlightLayer()
					{
						return new CategoryItemHighlightLayer();
					}

					#endregion // CreateCategoryItemHighlightLayer

					#region GetAnnotationLayers

					/// <summary>
					/// Gets a list of layers (Series) that will be a part of the Annotation Chart.
					/// </summary>
					/// <returns>List of Series</returns>
					protected override List<Series> GetAnnotationLayers(string namePrefix, bool includeSecondaryLayers)
					{
						// Extra layers are only appended when the base returns a list. A null
						// result is passed through unchanged, so no highlight layer is created.
						List<Series> annotationLayers = base.GetAnnotationLayers(namePrefix, includeSecondaryLayers);

						if (annotationLayers != null)
						{
							var secondaryLayers = new List<Series>();

							// The backing fields are read directly. Category highlighting is added
							// before item highlighting, so that order is the order the layers are
							// appended.
							if (this._IsCategoryHighlightingEnabled)
							{
								secondaryLayers.Add(this.CreateCategoryHighlightLayer());
							}

							if (this._IsItemHighlightingEnabled)
							{
								secondaryLayers.Add(this.CreateCategoryItemHighlightLayer());
							}

							// Each layer is named with the prefix plus its type name. At most one
							// layer of each type is added, so the names are distinct within one
							// call.
							for (int i = 0; i < secondaryLayers.Count; i++)
							{
								var layer = secondaryLayers[i];
								layer.Name = namePrefix + layer.GetType().Name;
								annotationLayers.Add(layer);
							}
						}

						return annotationLayers;
					}

					#endregion // GetAnnotationLayers

					#region SetCalloutMemberPaths

					/// <summary>
					/// Sets Callout Member Paths.
					/// </summary>
					/// <param name="callout">The new callout series.</param>
					/// <param name="targetSeries">The Series that is already part of the chart.</param>
					/// <param name="dataSeries">The DataSeries before any series has been casted over it.</param>
					protected override void SetCalloutMemberPaths(Series callout, Series targetSeries, DataSeries dataSeries)
					{
						base.SetCalloutMemberPaths(callout, targetSeries, dataSeries);

						// Default callout paths are filled only when the adapter has found at
						// least one data series. Each path is set only when the user left the
						// matching Callouts*MemberPath null or empty.
						if (this.DataAdapter.DataSeries.Count > 0)
						{
							if (string.IsNullOrEmpty(this.CalloutsXMemberPath))
							{
								// The x position uses the category member path. The y position,
								// label and content all use the value member path.
								this.AnnotationLayerProxy.SetXMemberPath(callout, dataSeries.GetMemberPathFor(DataSeriesIntent.Category));
							}
							if (string.IsNullOrEmpty(this.CalloutsYMemberPath))
							{
								this.AnnotationLayerProxy.SetYMemberPath(callout, dataSeries.GetMemberPathFor(DataSeriesIntent.Value));
							}
							if (string.IsNullOrEmpty(this.CalloutsLabelMemberPath))
							{
								this.AnnotationLayerProxy.SetLabelMemberPath(callout, dataSeries.GetMemberPathFor(DataSeriesIntent.Value));
							}
							if (string.IsNullOrEmpty(this.CalloutsContentMemberPath))
							{
								this.AnnotationLayerProxy.SetContentMemberPath(callout, dataSeries.GetMemberPathFor(DataSeriesIntent.Value));
							}
						}
					}

					#endregion // SetCalloutMemberPaths

					#region OnPropertyUpdated

					/// <summary>
					/// Assing the property value to the axis
					/// </summary>
					/// <param name="propertyName">The name of the updated property.</param>
					/// <param name="oldValue">The old property value.</param>
					/// <param name="newValue">The new property value.</param>
					protected override void OnPropertyUpdated(string propertyName, object oldValue, object newValue)
					{
						base.OnPropertyUpdated(propertyName, oldValue, newValue);

						switch (propertyName)
						{
							// The series class is fixed when a series is created, so a new chart
							// type only takes effect once the series are rebuilt from the data
							// adapter. Setting the property on the existing series would not be
							// enough.
							case "ChartType":
								this.RepopulateSeriesFromDataAdapter();
								break;

							case "MarkerCollisionAvoidance":
								this.ForEachSeries(series =>
								{
									series.MarkerCollisionAvoidance = this.MarkerCollisionAvoidance;
								});
								break;

							case "IsTransitionInEnabled":
								this.ForEachSeries(series =>
								{
									series.IsTransitionInEnabled = this.IsTransitionInEnabled;
								});
								break;

							case "TransitionInMode":
								this.ForEachSeries(series =>
								{
									series.TransitionInMode = this.TransitionInMode;
								});
								break;

							case "TransitionInSpeedType":
								this.ForEachSeries(series =>
								{
									series.TransitionInSpeedType = this.TransitionInSpeedType;
								});
								break;

							// Each axis setting is copied straight onto the axis without
							// validation, so any value, including NaN, reaches the axis as given.
							case XAxisIntervalPropertyName:
								this.XAxis.Interval = this.XAxisInterval;
								break;

							case XAxisMinorIntervalPropertyName:
								this.XAxis.MinorInterval = this.XAxisMinorInterval;
								break;

							case XAxisGapPropertyName:
								this.XAxis.Gap = this.XAxisGap;
								break;

							case XAxisOverlapPropertyName:
								this.XAxis.Overlap = this.XAxisOverlap;
								break;

							case YAxisIntervalPropertyName:
								this.YAxis.Interval = this.YAxisInterval;
								break;
							case YAxisIsLogarithmicPropertyName:
								this.YAxis.IsLogarithmic = this.YAxisIsLogarithmic;
								break;
							case YAxisLogarithmBasePropertyName:
								this.YAxis.LogarithmBase = this.YAxisLogarithmBase;
								break;
							case YAxisMinimumValuePropertyName:
								this.YAxis.MinimumValue = this.YAxisMinimumValue;
								break;
							case YAxisMaximumValuePropertyName:
								this.YAxis.MaximumValue = this.YAxisMaximumValue;
								break;
							case YAxisMinorIntervalPropertyName:
								this.YAxis.MinorInterval = this.YAxisMinorInterval;
								break;
							// Both collections are re-applied together, whichever one changed,
							// because SetNegativeColors takes the fill and the outline in a single
							// call. Each series picks its entries by position through GetModulus,
							// so with 2 brushes and 3 series the collection is indexed at 0, 1 and
							// 2.
							case NegativeBrushesPropertyName:
							case NegativeOutlinesPropertyName:
								this.ForEachSeries((series, index) =>
								{
									// Series that cannot draw negative colours are left untouched.
									// This keeps negative brushes away from series kinds without
									// that support.
									if (series.IsNegativeColorSupported)
									{
										series.SetNegativeColors(
											this.NegativeBrushes.GetModulus(index),
											this.NegativeOutlines.GetModulus(index));
									}
								});
								break;
							case YAxisAbbreviateLargeNumbersPropertyName:
								// The axis is cast to NumericYAxis, which matches the axis that
								// CreateYAxis builds.
								this.OnYAxis(axis =>
								{
									((NumericYAxis)axis).AbbreviateLargeNumbers = this.YAxisAbbreviateLargeNumbers;
								});
								break;
							// The highlight layers are only added while annotation layers are
							// gathered during a rebuild, so toggling either flag has to rebuild
							// the series. Otherwise the layer would not appear or disappear.
							case IsCategoryHighlightingEnabledPropertyName:
							case IsItemHighlightingEnabledPropertyName:
								this.RepopulateSeriesFromDataAdapter();
								break;
						}
					}

					#endregion // OnPropertyUpdated

					#region PropertyUpdatedOverride

					/// <summary>
					/// Passes the transition settings on to the series.
					/// </summary>
					/// <param name="propertyName">The name of the updated property.</param>
					/// <param name="oldValue">The old property value.</param>
					/// <param name="newValue">The new property value.</param>
					protected override void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
					{
						base.PropertyUpdatedOverride(propertyName, oldValue, newValue);

						switch (propertyName)
						{
							// The transition duration and easing are handled here rather than in
							// OnPropertyUpdated. InitializeSeriesOverride copies them onto series
							// created later, so both places must stay in step.
							case TransitionInDurationPropertyName:
								this.ForEachSeries(series =>
								{
									series.TransitionInDuration = this.TransitionInDuration;
								});
								break;

							case TransitionInEasingFunctionPropertyName:
								this.ForEachSeries(series =>
								{
									series.TransitionInEasingFunction = this.TransitionInEasingFunction;
								});
								break;
						}
					}

					#endregion // PropertyUpdatedOverride

					/// <summary>
					/// Assing the platform property value to the axis.
					/// </summary>
					/// <param name="propertyName">The name of the updated property.</param>
					/// <param name="oldValue">The old property value.</param>
					/// <param name="newValue">The new property value.</param>
					protected override void PropertyUpdatedOverridePlatform(string propertyName, object oldValue, object newValue)
					{
						base.PropertyUpdatedOverridePlatform(propertyName, oldValue, newValue);

						switch (propertyName)
						{
							case ToolTipBackgroundColorPropertyName:
								// Tooltip styling is only copied when the inner chart exists. A
								// value set before that is not pushed here.
								if (this.DataChart != null) { this.DataChart.ToolTipBackgroundColor = this.ToolTipBackgroundColor; }
								break;
							case ToolTipBorderColorPropertyName:
								if (this.DataChart != null) { this.DataChart.ToolTipBorderColor = this.ToolTipBorderColor; }
								break;
							case ToolTipBorderThicknessPropertyName:
								if (this.DataChart != null) { this.DataChart.ToolTipBorderThickness = this.ToolTipBorderThickness; }
								break;
						}
					}

					#region InitializeChart

					/// <summary>
					/// Initializes the chart.
					/// </summary>
					/// <param name="dataChart">The data chart.</param>
					protected override void InitializeChart(XamDataChart dataChart)
					{
						base.InitializeChart(dataChart);
						// The inner chart takes the current AnimateSeriesWhenAxisRangeChanges
						// setting when it is initialised.
						dataChart.AnimateSeriesWhenAxisRangeChanges = this.AnimateSeriesWhenAxisRangeChanges;
					}

					#endregion // InitializeChart

					#region InitializeDefaultsOverride

					/// <summary>
					/// Initializes defaults.
					/// </summary>
					protected override void InitializeDefaultsOverride()
					{
						base.InitializeDefaultsOverride();

						// The default negative palette is only taken when a DataChart exists and
						// the user set none, because the palette comes from the view manager.
						// Assigning through the properties pushes the values on to the current
						// series.
						if (this.DataChart != null)
						{
							DefaultPaletteInfo info = SeriesViewerViewManager.GetDefaultPalette();
							this.NegativeBrushes = this.NegativeBrushes ?? info.NegativeBrushes;
							this.NegativeOutlines = this.NegativeOutlines ?? info.NegativeOutlines;
						}
					}

					#endregion // InitializeDefaultsOverride

					#region InitializeSeriesOverride

					/// <summary>
					/// Initializes the series override.
					/// </summary>
					/// <param name="series">The series.</param>
					/// <param name="index">The index of the series on the chart</param>
					protected override void InitializeSeriesOverride(Series series, int index)
					{
						base.InitializeSeriesOverride(series, index);

						// Every new series receives the current duration and easing here, because
						// the property handlers only reach series that already exist.
						series.TransitionInDuration = this.TransitionInDuration;
						series.TransitionInEasingFunction = this.TransitionInEasingFunction;
					}

					#endregion // InitializeSeriesOverride

					#region InitializeSeries

					/// <summary>
					/// Initializes a series.
					/// </summary>
					/// <param name="series">The series to set the default trend line properties on.</param>
					/// <param name="index">The position of the series on the chart.</param>
					protected override void InitializeSeries(Series series, int index)
					{
						base.InitializeSeries(series, index);

						// Only horizontally anchored category series take the chart-level marker,
						// transition, trend line and negative colour settings. Other series only
						// get the base initialisation.
						HorizontalAnchoredCategorySeries value = series as HorizontalAnchoredCategorySeries;
						if (value != null)
						{
							value.MarkerCollisionAvoidance = this.MarkerCollisionAvoidance;
							value.IsTransitionInEnabled = this.IsTransitionInEnabled;
							value.TransitionInMode = this.TransitionInMode;
							value.TransitionInSpeedType = this.TransitionInSpeedType;
							// Trend line brushes are chosen by series position through GetModulus,
							// the same way as the negative colours.
							value.TrendLineBrush = this.TrendLineBrushes.GetModulus(index);
							value.TrendLineType = this.TrendLineType;
							value.TrendLineThickness = this.TrendLineThickness;
							// The marker type is resolved per series and index, using the same
							// call as ApplyMarkers, so both paths give the same result.
							value.MarkerType = this.ResolveMarkerType(series, index);
							// Negative colours are applied only to series that support them,
							// picked by position as in the property handler.
							if (series.IsNegativeColorSupported)
							{
								series.SetNegativeColors(
										this.NegativeBrushes.GetModulus(index),
										this.NegativeOutlines.GetModulus(index));
							}
						}
					}

					#endregion // InitializeSeries

					#region CreateAxes

					/// <summary>
					/// Create the axes
					/// </summary>
					private CategoryXAxis CreateXAxis()
					{
						return new CategoryXAxis();
					}

					private NumericYAxis CreateYAxis()
					{
						return new NumericYAxis();
					}

					protected override void CreateAxes()
					{
						// Each axis is named, and its change handler is attached as soon as it is
						// created, so its actual range changes are re-raised under the chart's own
						// property names.
						this.XAxis = this.CreateXAxis();
						this.XAxis.Name = "xAxis";
						this.XAxis.PropertyChanged += this.HandleXAxisPropertyChanged;

						this.YAxis = this.CreateYAxis();
						this.YAxis.Name = "yAxis";
						this.YAxis.PropertyChanged += this.HandleYAxisPropertyChanged;

						// Label settings are created only when the new axis has none, so an axis
						// that arrives with settings keeps them.
						if (this.XAxis.LabelSettings == null) 
							this.XAxis.LabelSettings = new AxisLabelSettings();
						if (YAxis.LabelSettings == null)
							YAxis.LabelSettings = new AxisLabelSettings();
					}

					protected override void InitializeYAxis(Axis yAxis)
					{
						// The abbreviation setting is applied when the y-axis is initialised, as
						// well as when the property changes. The cast assumes a NumericYAxis.
						base.InitializeYAxis(yAxis);

						((NumericYAxis)yAxis).AbbreviateLargeNumbers = this.YAxisAbbreviateLargeNumbers;
					}

					#endregion // CreateAxes

					#endregion // Methods
				}
			}
		}
	}
}
