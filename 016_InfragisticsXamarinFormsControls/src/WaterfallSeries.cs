using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a series of thin bars that describe how an initial value is affected by a sequence of intermediate positive and negative values.
	/// </summary>
	/// <remarks>
	/// Waterfall series are typically used to display the summing effect of
	/// consecutive sets of positive and negative values. They instantly communicate directional change. In a waterfall series the height, or magnitude, of a bar is always plotted 
	/// from 0 to a positive or negative value. For non-root bars, the end of each bar is connected to the next value, thus creating a visual cascade effect.
	/// </remarks>
	public sealed partial class WaterfallSeries : HorizontalAnchoredCategorySeries
	{
		/// <summary>
		/// Runs the renderer registration before this series is first used.
		/// </summary>
		static WaterfallSeries( )
		{DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the NegativeBrush dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="WaterfallSeries.NegativeBrush" /> property.</value>
		public static readonly BindableProperty NegativeBrushProperty = BindableProperty.Create(
			"NegativeBrush",
			typeof(Infragistics.XamarinForms.Brush),
			typeof(WaterfallSeries),
			(Infragistics.XamarinForms.Brush)null,
			BindingMode.OneWay,
			(o, v) =>
			{
				((WaterfallSeries)o).MarkHasValue("NegativeBrush");
				
				// Defaults to null; the callback marks the value as set but does not pick a
				// fallback fill for negative bars, so that choice lies outside this class.
				return true;
			});


		/// <summary>
		/// Gets or sets the brush to apply to the fill of the element
		/// </summary>
		public Infragistics.XamarinForms.Brush NegativeBrush
		{
				get
				{
					return (Infragistics.XamarinForms.Brush)GetValue(NegativeBrushProperty);
				}
				set
				{
					SetValue(NegativeBrushProperty, (Infragistics.XamarinForms.Brush)value);
				}
		}
		/// <summary>
		/// Identifies the NegativeOutline dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="WaterfallSeries.NegativeOutline" /> property.</value>
		public static readonly BindableProperty NegativeOutlineProperty = BindableProperty.Create(
			"NegativeOutline",
			typeof(Infragistics.XamarinForms.Brush),
			typeof(WaterfallSeries),
			(Infragistics.XamarinForms.Brush)null,
			BindingMode.OneWay,
			(o, v) =>
			{
				((WaterfallSeries)o).MarkHasValue("NegativeOutline");
				
				// Defaults to null; as with NegativeBrush, a null outline only records that no
				// value is set here.
				return true;
			});


		/// <summary>
		/// Gets or sets the brush to apply to the outline of the element.
		/// </summary>
		public Infragistics.XamarinForms.Brush NegativeOutline
		{
				get
				{
					return (Infragistics.XamarinForms.Brush)GetValue(NegativeOutlineProperty);
				}
				set
				{
					SetValue(NegativeOutlineProperty, (Infragistics.XamarinForms.Brush)value);
				}
		}
		/// <summary>
		/// Identifies the RadiusX dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="WaterfallSeries.RadiusX" /> property.</value>
		public static readonly BindableProperty RadiusXProperty = BindableProperty.Create(
			"RadiusX",
			typeof(double),
			typeof(WaterfallSeries),
			(double)2d,
			BindingMode.OneWay,
			(o, v) =>
			{
				((WaterfallSeries)o).MarkHasValue("RadiusX");
				
				// Defaults to 2 device units; the callback accepts any double, including negative
				// or NaN radii.
				return true;
			});


		/// <summary>
		/// Gets or sets the x-coordinate radius of the rounded corners for a Rectangle object.
		/// </summary>
		public double RadiusX
		{
				get
				{
					return (double)GetValue(RadiusXProperty);
				}
				set
				{
					SetValue(RadiusXProperty, (double)value);
				}
		}
		/// <summary>
		/// Identifies the RadiusY dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="WaterfallSeries.RadiusY" /> property.</value>
		public static readonly BindableProperty RadiusYProperty = BindableProperty.Create(
			"RadiusY",
			typeof(double),
			typeof(WaterfallSeries),
			(double)2d,
			BindingMode.OneWay,
			(o, v) =>
			{
				((WaterfallSeries)o).MarkHasValue("RadiusY");
				
				// Defaults to 2, matching RadiusX, so bar corners start as circular arcs; change
				// both together to keep them circular.
				return true;
			});


		/// <summary>
		/// Gets or sets the y-coordinate radius of the rounded corners for a Rectangle object.
		/// </summary>
		public double RadiusY
		{
				get
				{
					return (double)GetValue(RadiusYProperty);
				}
				set
				{
					SetValue(RadiusYProperty, (double)value);
				}
		}
	}
}
