using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using System.Linq;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Main base class for XamarinForms Polar series.
    /// </summary>
    public abstract class PolarBase : MarkerSeries
    {
		/// <summary>
		/// Constructor.
		/// </summary>
		public PolarBase()
		{
		}
		/// <summary>
		/// Identifies the <see cref="ActualTrendLineBrush"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="ActualTrendLineBrush"/> dependency property.
		/// </value>
		internal static readonly BindablePropertyKey ActualTrendLineBrushPropertyKey =
			BindableProperty.CreateReadOnly(
					"ActualTrendLineBrush",
					typeof(Brush),
					typeof(PolarBase),
					(object)default(Brush));

		/// <summary>
		/// Identifies the <see cref="ActualTrendLineBrush"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="ActualTrendLineBrush"/> dependency property.
		/// </value>
		public static readonly BindableProperty ActualTrendLineBrushProperty = ActualTrendLineBrushPropertyKey.BindableProperty;
   
		/// <summary>
		/// Gets the actual stroke of the trend line where if the TrendLineBrush property is not set it
		/// gets the next applicable brush from the colorblind friendly brushes.
		/// </summary>
		public Brush ActualTrendLineBrush
		{
			get
			{
				return (Brush)this.GetValue(PolarBase.ActualTrendLineBrushProperty);
			}
			// The key is internal, so only this assembly can set the value. Calling SetValue with
			// the public ActualTrendLineBrushProperty makes Xamarin.Forms throw
			// InvalidOperationException, because the property is read-only.
			internal set
			{
				// This property has no validate callback, so MarkHasValue is never called for it.
				// The actual brush is not recorded as explicitly set.
				this.SetValue(PolarBase.ActualTrendLineBrushPropertyKey, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="AngleAxis"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="AngleAxis"/> dependency property.
		/// </value>
		public static readonly BindableProperty AngleAxisProperty = BindableProperty.Create(
			"AngleAxis",
			typeof(NumericAngleAxis),
			typeof(PolarBase),
			(NumericAngleAxis)null, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarBase)o).MarkHasValue("AngleAxis");

				// A null axis, which is also the default, is accepted and marked like any other
				// value.
				return true;
			});

		/// <summary>
		/// Gets or sets the Numeric Angle Axis component which holds scaling and range related aspects for the angle of Polar series.
		/// </summary>
		/// <remarks>
		/// This defines the scaling aspects for the series. If none specified, Polar series will create one with default values. Choose this property only when you want to have clear understanding of how and which "NumericAngleAxis"
		/// is used when multiple Polar series are added to single chart. You can configure min/max, major/minor distances, min/max spacing and other related properties. A good example for this property usage is multiple Polar series that are having different ranges and
		/// we expect to display them in one unified scale. In this case, you may create shared NumericAngleAxis and set it to all polar series. Refer to the help documentation for clearer understanding.
		/// </remarks>
		[JsonAPITreatAsRef]
		[TSWidgetNameBinding("bindAxes:axes:Ig*AxisComponent")]
		public NumericAngleAxis AngleAxis
		{
			get
			{
				return (NumericAngleAxis)this.GetValue(PolarBase.AngleAxisProperty);
			}
			set
			{
				this.SetValue(PolarBase.AngleAxisProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="AngleMemberPath"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="AngleMemberPath"/> dependency property.
		/// </value>
		public static readonly BindableProperty AngleMemberPathProperty = BindableProperty.Create(
			"AngleMemberPath",
			typeof(string),
			typeof(PolarBase),
			(string)null, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarBase)o).MarkHasValue("AngleMemberPath");

				// There is no check that the path names a real member. Null, which is the default,
				// and empty strings are stored as given.
				return true;
			});

		/// <summary>
		/// Gets or sets the name of the property in the data source to use as the values for the Angle series axis of the Polar series.
		/// </summary>
		/// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-reference\ig_dataChart-reference\PolarAreaCS1_XF.xaml" /></example>
		public string AngleMemberPath
		{
			get
			{
				return (string)this.GetValue(PolarBase.AngleMemberPathProperty);
			}
			set
			{
				this.SetValue(PolarBase.AngleMemberPathProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="MaximumMarkers"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="MaximumMarkers"/> dependency property.
		/// </value>
		public static readonly BindableProperty MaximumMarkersProperty = BindableProperty.Create(
			"MaximumMarkers",
			typeof(int),
			typeof(PolarBase),
			(int)400, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarBase)o).MarkHasValue("MaximumMarkers");

				// There is no range check, so 0 or a negative count is stored as given. Worked
				// example: 20,000 items at a window scale of 0.5 leave up to 10,000 visible, and
				// with the default of 400 only 400 markers are drawn.
				return true;
			});

		/// <summary>
		/// Gets or sets the Maximum number of markers to display.  
		/// </summary>
		/// <value>An integer specifying the maximum markers, Default is 400.</value>
		/// <remarks>
		/// <para class="body">
		/// By default the value is <b>400</b>, As the chart scrolls, if the number of visible 
		/// markers is larger than this property, then the data is trimmed.
		/// </para>
		/// <para class="body">
		/// This setting should be increased if the amount of items is to large.
		/// Performance will degrade if the amount of data is too large.
		/// ActualWindowScale and ActualWindowPositionHorizontal are obtained.
		/// If there are 20,000 items in the data source, and the scale is set to .5, then
		/// at most there are 10,000 items visible at any time.
		/// If the MaximumMarkers property is 400, only 400 of these items will be drawn.
		/// If one scrolls to either end of the data, then markers beyond the limit may be visible.
		/// </para>
		/// </remarks>
		public int MaximumMarkers
		{
			get
			{
				return (int)this.GetValue(PolarBase.MaximumMarkersProperty);
			}
			set
			{
				this.SetValue(PolarBase.MaximumMarkersProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="RadiusAxis"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="RadiusAxis"/> dependency property.
		/// </value>
		public static readonly BindableProperty RadiusAxisProperty = BindableProperty.Create(
			"RadiusAxis",
			typeof(NumericRadiusAxis),
			typeof(PolarBase),
			(NumericRadiusAxis)null, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarBase)o).MarkHasValue("RadiusAxis");

				// A null axis, which is also the default, is accepted and marked like any other
				// value.
				return true;
			});

		/// <summary>
		/// Gets or sets the Numeric Radius Axis component which holds scaling and range related aspects for the radius of Polar series.
		/// </summary>
		/// <remarks>
		/// This defines the scaling aspects for the series. If none specified, Polar series will create one with default values. Choose this property only when you want to have clear understanding of how and which "NumericRadiusAxis"
		/// is used when multiple Polar series are added to single chart. You can configure min/max, major/minor distances, min/max spacing and other related properties. A good example for this property usage is multiple Polar series that are having different ranges and
		/// we expect to display them in one unified scale. In this case, you may create shared NumericRadiusAxis and set it to all polar series. Refer to the help documentation for clearer understanding.
		/// </remarks>
		[JsonAPITreatAsRef]
		[TSWidgetNameBinding("bindAxes:axes:Ig*AxisComponent")]
		public NumericRadiusAxis RadiusAxis
		{
			get
			{
				return (NumericRadiusAxis)this.GetValue(PolarBase.RadiusAxisProperty);
			}
			set
			{
				this.SetValue(PolarBase.RadiusAxisProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="RadiusMemberPath"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="RadiusMemberPath"/> dependency property.
		/// </value>
		public static readonly BindableProperty RadiusMemberPathProperty = BindableProperty.Create(
			"RadiusMemberPath",
			typeof(string),
			typeof(PolarBase),
			(string)null, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarBase)o).MarkHasValue("RadiusMemberPath");

				// There is no check that the path names a real member. Null and empty strings are
				// stored as given.
				return true;
			});

		/// <summary>
		/// Gets or sets the name of the property in the data source to use as the values for the Radius series axis of the Polar series.
		/// </summary>
		/// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-reference\ig_dataChart-reference\PolarAreaCS1_XF.xaml" /></example>
		public string RadiusMemberPath
		{
			get
			{
				return (string)this.GetValue(PolarBase.RadiusMemberPathProperty);
			}
			set
			{
				this.SetValue(PolarBase.RadiusMemberPathProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="TrendLineBrush"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="TrendLineBrush"/> dependency property.
		/// </value>
		public static readonly BindableProperty TrendLineBrushProperty = BindableProperty.Create(
			"TrendLineBrush",
			typeof(Brush),
			typeof(PolarBase),
			(Brush)null, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarBase)o).MarkHasValue("TrendLineBrush");

				// Null, the default, is stored and marked like any other brush.
				// ActualTrendLineBrush is the separate, read-only resolved value.
				return true;
			});

		/// <summary>
		/// Gets or sets the color to be applied to the trendline.
		/// </summary>
		public Brush TrendLineBrush
		{
			get
			{
				return (Brush)this.GetValue(PolarBase.TrendLineBrushProperty);
			}
			set
			{
				this.SetValue(PolarBase.TrendLineBrushProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="TrendLinePeriod"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="TrendLinePeriod"/> dependency property.
		/// </value>
		public static readonly BindableProperty TrendLinePeriodProperty = BindableProperty.Create(
			"TrendLinePeriod",
			typeof(int),
			typeof(PolarBase),
			(int)7, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarBase)o).MarkHasValue("TrendLinePeriod");

				// The default is 7. A period of 0 or a negative one passes this callback
				// unchanged.
				return true;
			});

		/// <summary>
		/// Gets or sets the number of data points to be included in the moving average calculation when the TrendLineType is set to SimpleMovingAverage.
		/// </summary>
		public int TrendLinePeriod
		{
			get
			{
				return (int)this.GetValue(PolarBase.TrendLinePeriodProperty);
			}
			set
			{
				this.SetValue(PolarBase.TrendLinePeriodProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="TrendLineThickness"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="TrendLineThickness"/> dependency property.
		/// </value>
		public static readonly BindableProperty TrendLineThicknessProperty = BindableProperty.Create(
			"TrendLineThickness",
			typeof(double),
			typeof(PolarBase),
			(double)1.5, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarBase)o).MarkHasValue("TrendLineThickness");

				// The default is 1.5. Zero, negative and NaN thicknesses pass unchanged.
				return true;
			});

		/// <summary>
		/// Gets or sets the thickness to be applied to the trendline.
		/// </summary>
		public double TrendLineThickness
		{
			get
			{
				return (double)this.GetValue(PolarBase.TrendLineThicknessProperty);
			}
			set
			{
				this.SetValue(PolarBase.TrendLineThicknessProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="TrendLineType"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="TrendLineType"/> dependency property.
		/// </value>
		public static readonly BindableProperty TrendLineTypeProperty = BindableProperty.Create(
			"TrendLineType",
			typeof(TrendLineType),
			typeof(PolarBase),
			TrendLineType.None, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarBase)o).MarkHasValue("TrendLineType");

				// Every TrendLineType passes, including undefined values cast from an int.
				return true;
			});

		/// <summary>
		/// Gets or sets the <see cref="Infragistics.XamarinForms.Controls.TrendLineType"/> of the Trendline.
		/// </summary>
		/// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-analytics\ig_dataChart-analytics\PolarAreaRegressionCS1_XF.xaml" /></example>
		public TrendLineType TrendLineType
		{
			get
			{
				return (TrendLineType)this.GetValue(PolarBase.TrendLineTypeProperty);
			}
			set
			{
				this.SetValue(PolarBase.TrendLineTypeProperty, value);
			}
		}

		/// <summary>
		/// All static field initializers in this class run before this body, including
		/// UseCartesianInterpolationProperty declared below. Every property therefore exists when
		/// Init is called.
		/// </summary>
		static PolarBase()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the <see cref="UseCartesianInterpolation"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="UseCartesianInterpolation"/> dependency property.
		/// </value>
		public static readonly BindableProperty UseCartesianInterpolationProperty = BindableProperty.Create(
			"UseCartesianInterpolation",
			typeof(bool),
			typeof(PolarBase),
			(bool)true, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarBase)o).MarkHasValue("UseCartesianInterpolation");

				// The default is true. Marking happens on every set, so assigning true explicitly
				// still records the property as set.
				return true;
			});

		/// <summary>
		/// Gets or sets slices the polar series into small segments such that they don't appear as straight lines when the radial axis has a log scaling.
		/// </summary>
		public bool UseCartesianInterpolation
		{
			get
			{
				return (bool)this.GetValue(PolarBase.UseCartesianInterpolationProperty);
			}
			set
			{
				this.SetValue(PolarBase.UseCartesianInterpolationProperty, value);
			}
		}

    }
}
