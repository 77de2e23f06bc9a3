using System.Runtime.CompilerServices;
using Infragistics.Portable.Runtime;
using Infragistics.Drawing;
using Xamarin.Forms;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents an element that is able to show a highlight on top of the target series based on the data category.
	/// </summary>
	public class CategoryItemHighlightLayer : AnnotationLayer
	{
		#region Members

		/// <summary>
		/// Runs once for this type, before the first instance is made or a static member is read,
		/// so the renderer registration is in place whenever this layer is used. The static field
		/// initializers above still run before this body.
		/// </summary>
		static CategoryItemHighlightLayer()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the BandHighlightWidth bindable property.
		/// </summary>
		public static readonly BindableProperty BandHighlightWidthProperty = BindableProperty.Create("BandHighlightWidth", 
			typeof(double), 
			typeof(CategoryItemHighlightLayer), 
			(double)10d, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategoryItemHighlightLayer).MarkHasValue("BandHighlightWidth");  
				// The callback never rejects a value. It only records through MarkHasValue that
				// the property was set explicitly, and it fires on every SetValue, including from
				// bindings and for a value equal to the current one.
				return true;
			}, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the HighlightType bindable property.
		/// </summary>
		public static readonly BindableProperty HighlightTypeProperty = BindableProperty.Create("HighlightType", 
			typeof(CategoryItemHighlightType), 
			typeof(CategoryItemHighlightLayer), 
			CategoryItemHighlightType.Auto, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategoryItemHighlightLayer).MarkHasValue("HighlightType");  
				// Stays Auto until a value is set.
				return true;
			}, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the SkipUnknownValues bindable property.
		/// </summary>
		public static readonly BindableProperty SkipUnknownValuesProperty = BindableProperty.Create("SkipUnknownValues", 
			typeof(bool), 
			typeof(CategoryItemHighlightLayer), 
			true, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategoryItemHighlightLayer).MarkHasValue("SkipUnknownValues");  
				// Defaults to true, so skipping is on unless turned off.
				return true;
			}, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the TargetSeries bindable property.
		/// </summary>
		public static readonly BindableProperty TargetSeriesProperty = BindableProperty.Create("TargetSeries", 
			typeof(Infragistics.XamarinForms.Controls.Charts.Series), 
			typeof(CategoryItemHighlightLayer), 
			(Infragistics.XamarinForms.Controls.Charts.Series)null, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategoryItemHighlightLayer).MarkHasValue("TargetSeries");  
				// A null series reaches this callback like any other value, so clearing
				// TargetSeries still marks it as set.
				return true;
			}, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the UseInterpolation bindable property.
		/// </summary>
		public static readonly BindableProperty UseInterpolationProperty = BindableProperty.Create("UseInterpolation", 
			typeof(bool), 
			typeof(CategoryItemHighlightLayer), 
			false, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategoryItemHighlightLayer).MarkHasValue("UseInterpolation");  
				return true;
			}, 
			null, 
			null, 
			null, 
			null);
		#endregion
		#region Constructors
		#endregion
		#region Methods

		#endregion
		#region Properties
		#region BandHighlightWidth

		/// <summary>
		/// Gets or sets the width of the highlight when <see cref="HighlightType"/> property is set to <b>Band</b>.
		/// </summary>
		public double BandHighlightWidth
		{
			get
			{
				// Returns the default of 10 when the property was never set.
				return (double)this.GetValue(CategoryItemHighlightLayer.BandHighlightWidthProperty);
			}
			set
			{
				this.SetValue(CategoryItemHighlightLayer.BandHighlightWidthProperty, value);
			}
		}

		#endregion // BandHighlightWidth
		#region HighlightType

		/// <summary>
		/// Gets or sets the highlight type.
		/// </summary>
		public CategoryItemHighlightType HighlightType
		{
			get
			{
				return (CategoryItemHighlightType)this.GetValue(CategoryItemHighlightLayer.HighlightTypeProperty);
			}
			set
			{
				this.SetValue(CategoryItemHighlightLayer.HighlightTypeProperty, value);
			}
		}

		#endregion // HighlightType
		#region SkipUnknownValues

		/// <summary>
		/// Gets or sets whether to skip highlights with no data values.
		/// </summary>
		public bool SkipUnknownValues
		{
			get
			{
				return (bool)this.GetValue(CategoryItemHighlightLayer.SkipUnknownValuesProperty);
			}
			set
			{
				this.SetValue(CategoryItemHighlightLayer.SkipUnknownValuesProperty, value);
			}
		}

		#endregion // SkipUnknownValues
		#region TargetSeries

		/// <summary>
		/// Gets or sets the data series which includes the chart category.
		/// </summary>
		[JsonAPITreatAsRefAttribute]
		public Infragistics.XamarinForms.Controls.Charts.Series TargetSeries
		{
			get
			{
				return (Infragistics.XamarinForms.Controls.Charts.Series)this.GetValue(CategoryItemHighlightLayer.TargetSeriesProperty);
			}
			set
			{
				this.SetValue(CategoryItemHighlightLayer.TargetSeriesProperty, value);
			}
		}

		#endregion // TargetSeries

		#region UseInterpolation

		/// <summary>
		/// Gets or sets whether to use interpolation for higlights that don't exist in TargetSeries.
		/// </summary>
		public bool UseInterpolation
		{
			get
			{
				return (bool)this.GetValue(CategoryItemHighlightLayer.UseInterpolationProperty);
			}
			set
			{
				this.SetValue(CategoryItemHighlightLayer.UseInterpolationProperty, value);
			}
		}

		#endregion // UseInterpolation


		#endregion
	}
}
