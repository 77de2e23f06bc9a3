using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a base for a vertical stacked series.
	/// </summary>
	/// <remarks>
	/// Specifies which axes and data fields it should use to generate requested chart visuals.It also allows customization of the chart's visual appearance as desired by the user.
	/// </remarks>
	public abstract partial class VerticalStackedSeriesBase : StackedSeriesBase
	{
		/// <summary>
		/// Runs the renderer registration before any derived stacked series is used.
		/// </summary>
		static VerticalStackedSeriesBase( )
		{DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the XAxis dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="VerticalStackedSeriesBase.XAxis" /> property.</value>
		public static readonly BindableProperty XAxisProperty = BindableProperty.Create(
			"XAxis",
			typeof(NumericXAxis),
			typeof(VerticalStackedSeriesBase),
			(NumericXAxis)null,
			BindingMode.OneWay,
			(o, v) =>
			{
				((VerticalStackedSeriesBase)o).MarkHasValue("XAxis");
				
				// Defaults to null, so the stack has no numeric X axis until one is assigned. The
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
				// As in the anchored vertical base, X holds values and Y holds categories, so
				// stacking runs horizontally.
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
		/// <value>The identifier for the <see cref="VerticalStackedSeriesBase.YAxis" /> property.</value>
		public static readonly BindableProperty YAxisProperty = BindableProperty.Create(
			"YAxis",
			typeof(CategoryYAxis),
			typeof(VerticalStackedSeriesBase),
			(CategoryYAxis)null,
			BindingMode.OneWay,
			(o, v) =>
			{
				((VerticalStackedSeriesBase)o).MarkHasValue("YAxis");
				
				// Defaults to null, so the stack has no category Y axis until one is assigned. The
				// callback accepts any CategoryYAxis, including null.
				return true;
			});


		/// <summary>
		/// Gets or sets the Y axis of the chart that the current series is associated with.
		/// </summary>
	[Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute()]
	[Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute("bindAxes:axes:Ig*AxisComponent")]
		public CategoryYAxis YAxis
		{
				// The attributes mark the axis as a reference to an axis defined elsewhere, not an
				// owned copy.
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
		/// Initializes a new instance of the VerticalStackedSeriesBase class.
		/// </summary>
		protected VerticalStackedSeriesBase()
			: base()
		{
		}

		#endregion

	}
}
