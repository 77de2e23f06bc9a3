using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a base for a vertical anchored category series.
	/// </summary>
	/// <remarks>
	/// Specifies which axes and data fields it should use to generate requested chart visuals.It also allows customization of the chart's visual appearance as desired by the user.
	/// </remarks>
	public abstract partial class VerticalAnchoredCategorySeries : AnchoredCategorySeries
	{
		/// <summary>
		/// Runs the renderer registration before any derived series is used.
		/// </summary>
		static VerticalAnchoredCategorySeries( )
		{DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the XAxis dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="VerticalAnchoredCategorySeries.XAxis" /> property.</value>
		public static readonly BindableProperty XAxisProperty = BindableProperty.Create(
			"XAxis",
			typeof(NumericXAxis),
			typeof(VerticalAnchoredCategorySeries),
			(NumericXAxis)null,
			BindingMode.OneWay,
			(o, v) =>
			{
				((VerticalAnchoredCategorySeries)o).MarkHasValue("XAxis");
				
				// Defaults to null, so the series has no numeric X axis until one is assigned. The
				// callback accepts any NumericXAxis, including null.
				return true;
			});


		/// <summary>
		/// Gets or sets the X axis of the chart that the current series is associated with.
		/// </summary>
	[Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute()]
	[Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute("bindAxes:axes:Ig*AxisComponent")]
		public NumericXAxis XAxis
		{
				// In this vertical layout, X is the numeric value axis and Y is the category axis,
				// the reverse of horizontal category series.
				get
				{
					return (NumericXAxis)GetValue(XAxisProperty);
				}
				set
				{
					SetValue(XAxisProperty, (NumericXAxis)value);
				}
		}
		/// <summary>
		/// Identifies the YAxis dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="VerticalAnchoredCategorySeries.YAxis" /> property.</value>
		public static readonly BindableProperty YAxisProperty = BindableProperty.Create(
			"YAxis",
			typeof(CategoryYAxis),
			typeof(VerticalAnchoredCategorySeries),
			(CategoryYAxis)null,
			BindingMode.OneWay,
			(o, v) =>
			{
				((VerticalAnchoredCategorySeries)o).MarkHasValue("YAxis");
				
				// Defaults to null, so the series has no category Y axis until one is assigned.
				// The callback accepts any CategoryYAxis, including null.
				return true;
			});


		/// <summary>
		/// Gets or sets the Y axis of the chart that the current series is associated with.
		/// </summary>
	[Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute()]
	[Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute("bindAxes:axes:Ig*AxisComponent")]
		public CategoryYAxis YAxis
		{
				// The cast means only a CategoryYAxis can be bound here; the attributes mark the
				// value as a reference to an axis defined elsewhere, not an owned copy.
				get
				{
					return (CategoryYAxis)GetValue(YAxisProperty);
				}
				set
				{
					SetValue(YAxisProperty, (CategoryYAxis)value);
				}
		}

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the VerticalAnchoredCategorySeries class.
		/// </summary>
		protected VerticalAnchoredCategorySeries()
			: base()
		{
		}

		#endregion

	}
}
