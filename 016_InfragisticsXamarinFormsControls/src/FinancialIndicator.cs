using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls;
using Infragistics.Portable.Component;
using Xamarin.Forms;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a base class for financial indicator series.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// You use a subclass of this class to create actual indicator series,
	/// such as the <see cref="BollingerBandsIndicator"/> class.
	/// This class serves as a common denominator for the indicators.
	/// </para>
	/// </remarks>
	public abstract class FinancialIndicator : FinancialSeries
	{
		#region Private/Internal
		#region Constructor
		/// <summary>
		/// An internal constructor means only types in this assembly can derive from this public
		/// abstract class. Outside code can use the subclasses but cannot add new indicators.
		/// </summary>
		internal FinancialIndicator()
		{
		}

		/// <summary>
		/// Init runs at the first use of FinancialIndicator, and always before the first instance
		/// of any subclass is constructed, since every subclass constructor chains to this type.
		/// </summary>
		static FinancialIndicator()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
		#endregion
		#endregion
		#region Public
		#region Affecting Layout
		#region ActualTrendLineBrushProperty
		/// <summary>
		/// The key is internal, so only this assembly can write the value, and the public property
		/// is read-only to everyone else. SetValue on the BindableProperty of a read-only property
		/// throws, which is why the setter below uses the key.
		/// </summary>
		internal static readonly BindablePropertyKey ActualTrendLineBrushPropertyKey = BindableProperty.CreateReadOnly("ActualTrendLineBrush", typeof(Brush), typeof(FinancialIndicator), null, BindingMode.OneWayToSource);
		public static readonly BindableProperty ActualTrendLineBrushProperty = ActualTrendLineBrushPropertyKey.BindableProperty;
		/// <summary>
		/// Gets the TrendLineBrush of this instance. If the TrendLineBrush is not set by the user, then it gets a value from the ResourceProvider of the chart. 
		/// </summary>
		/// <value>The ActualTrendLineBrush of this instance.</value>
		/// <remarks>
		/// <para class="body">This property provides information on the TrendLineBrush. 
		/// The ActualTrendLineBrush is returned from the ResourceProvider when the TrendLineBrush is not explicitly set. </para>
		/// </remarks>
		public Brush ActualTrendLineBrush
		{
			get
			{
				return (Brush)GetValue(ActualTrendLineBrushProperty);

			}
			internal set
			{
				SetValue(ActualTrendLineBrushPropertyKey, value);
			}
		}
		#endregion // ActualTrendLineBrushProperty
		#endregion // Affecting Layout
		#region Not Affecting Layout
		#region RenderingAffecting
		#region DisplayTypeProperty
		/// <summary>
		/// Line is the default display. The TrendLine properties below are documented to act only
		/// under LineWithTrendLine.
		/// </summary>
		public static readonly BindableProperty DisplayTypeProperty = BindableProperty.Create(
			"DisplayType", typeof(IndicatorDisplayType), typeof(FinancialIndicator)
				, IndicatorDisplayType.Line
				, BindingMode.OneWay
				, (o, v) => { ((FinancialIndicator)o).MarkHasValue("DisplayType"); return true; }
			);

		/// <summary>
		/// Gets or sets how the indicator is displayed in the chart.
		/// </summary>
		public IndicatorDisplayType DisplayType
		{
			get
			{
				return (IndicatorDisplayType)GetValue(DisplayTypeProperty);

			}
			set
			{
				SetValue(DisplayTypeProperty, value);
			}
		}
		#endregion // DisplayTypeProperty

		#region IgnoreFirstProperty
		/// <summary>
		/// The default 0 keeps every leading item in the calculation. The validator accepts any int
		/// and only records that the value was set.
		/// </summary>
		public static readonly BindableProperty IgnoreFirstProperty = BindableProperty.Create(
			"IgnoreFirst", typeof(int), typeof(FinancialIndicator)
				, 0
				, BindingMode.OneWay
				, (o, v) => { ((FinancialIndicator)o).MarkHasValue("IgnoreFirst"); return true; }
			);

		/// <summary>
		/// Gets or sets the number of (leading) data items that are not used in calculations.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The property is useful when plotting more than one indicator on a data chart
		/// and the indicators are not aligned with the same data item as the left limit.
		/// </para>
		/// </remarks>
		public int IgnoreFirst
		{
			get
			{
				return (int)GetValue(IgnoreFirstProperty);

			}
			set
			{
				SetValue(IgnoreFirstProperty, value);
			}
		}
		#endregion // IgnoreFirstProperty

		#region TrendLineBrushProperty
		public static readonly BindableProperty TrendLineBrushProperty = BindableProperty.Create(
			"TrendLineBrush", typeof(Brush), typeof(FinancialIndicator)
				, null
				, BindingMode.OneWay
				, (o, v) => { ((FinancialIndicator)o).MarkHasValue("TrendLineBrush"); return true; }
			);

		/// <summary>
		/// Gets or sets a brush for rendering trend line.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The property only works if the <see cref="DisplayType"/> property is
		/// set to <see cref="IndicatorDisplayType.LineWithTrendLine"/>.
		/// </para>
		/// </remarks>
		public Brush TrendLineBrush
		{
			get
			{
				return (Brush)GetValue(TrendLineBrushProperty);

			}
			set
			{
				SetValue(TrendLineBrushProperty, value);
			}
		}
		#endregion // TrendLineBrushProperty

		#region TrendLinePeriodProperty
		/// <summary>
		/// The default period is 7 items. It is an int literal to match typeof(int), which the
		/// getter's unboxing cast needs.
		/// </summary>
		public static readonly BindableProperty TrendLinePeriodProperty = BindableProperty.Create(
			"TrendLinePeriod", typeof(int), typeof(FinancialIndicator)
				, 7
				, BindingMode.OneWay
				, (o, v) => { ((FinancialIndicator)o).MarkHasValue("TrendLinePeriod"); return true; }
			);

		/// <summary>
		/// Gets or sets the period over which the trend line is calculated.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The property only works if the <see cref="DisplayType"/> property is
		/// set to <see cref="IndicatorDisplayType.LineWithTrendLine"/>.
		/// </para>
		/// </remarks>
		public int TrendLinePeriod
		{
			get
			{
				return (int)GetValue(TrendLinePeriodProperty);

			}
			set
			{
				SetValue(TrendLinePeriodProperty, value);
			}
		}
		#endregion // TrendLinePeriodProperty

		#region TrendLineThicknessProperty
		/// <summary>
		/// 1.5d is a double literal; an int or float default would not unbox through the (double)
		/// cast in the getter.
		/// </summary>
		public static readonly BindableProperty TrendLineThicknessProperty = BindableProperty.Create(
			"TrendLineThickness", typeof(double), typeof(FinancialIndicator)
				, 1.5d
				, BindingMode.OneWay
				, (o, v) => { ((FinancialIndicator)o).MarkHasValue("TrendLineThickness"); return true; }
			);

		/// <summary>
		/// Gets or sets the thickness of the trend line. The property is ignored if the <see cref="TrendLineType"/> property is
		/// set to <see cref="Infragistics.XamarinForms.Controls.TrendLineType.None"/> (the default).
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The property only works if the <see cref="DisplayType"/> property is
		/// set to <see cref="IndicatorDisplayType.LineWithTrendLine"/>.
		/// </para>
		/// </remarks>
		public double TrendLineThickness
		{
			get
			{
				return (double)GetValue(TrendLineThicknessProperty);

			}
			set
			{
				SetValue(TrendLineThicknessProperty, value);
			}
		}
		#endregion // TrendLineThicknessProperty

		#region TrendLineTypeProperty
		/// <summary>
		/// Defaults to None, which the TrendLineThickness summary names as the value under which
		/// thickness is ignored.
		/// </summary>
		public static readonly BindableProperty TrendLineTypeProperty = BindableProperty.Create(
			"TrendLineType", typeof(Infragistics.XamarinForms.Controls.TrendLineType), typeof(FinancialIndicator)
				, Infragistics.XamarinForms.Controls.TrendLineType.None
				, BindingMode.OneWay
				, (o, v) => { ((FinancialIndicator)o).MarkHasValue("TrendLineType"); return true; }
			);

		/// <summary>
		/// Gets or sets the type of the trend line.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The property only works if the <see cref="DisplayType"/> property is
		/// set to <see cref="IndicatorDisplayType.LineWithTrendLine"/>.
		/// </para>
		/// </remarks>
		public Infragistics.XamarinForms.Controls.TrendLineType TrendLineType
		{
			get
			{
				return (Infragistics.XamarinForms.Controls.TrendLineType)GetValue(TrendLineTypeProperty);

			}
			set
			{
				SetValue(TrendLineTypeProperty, value);
			}
		}
		#endregion // TrendLineTypeProperty
		#endregion // RenderingAffecting
		#endregion // Not Affecting Layout
		#endregion // Public
	}
}
