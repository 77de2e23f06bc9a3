using Infragistics.XamarinForms.Controls.Charts;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// layer that displays per item tooltips for a series on a chart
	/// </summary>
	public class ItemToolTipLayer : 
		global::Infragistics.XamarinForms.Controls.Charts.AnnotationLayer
	{
		/// <summary>Initializes a new instance of the <see cref="ItemToolTipLayer" /> class.</summary>
		public ItemToolTipLayer()
		{
		}

		static ItemToolTipLayer ()
		{
			// Registration runs before the first layer is created.
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		/// <summary>
		/// Gets or sets whether to skip tooltips for unknown values.
		/// </summary>
		/// <value>The Skip Unknown Values.</value>
		public bool SkipUnknownValues
		{
			get
			{
				// Defaults to true, so unknown values get no tooltip unless this is turned off.
				return (bool)this.GetValue( SkipUnknownValuesProperty);
			}
			set
			{
				this.SetValue( SkipUnknownValuesProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="SkipUnknownValues" />.</summary>
		public static readonly BindableProperty SkipUnknownValuesProperty = BindableProperty.Create("SkipUnknownValues", typeof(bool), typeof(global::Infragistics.XamarinForms.Controls.Charts.ItemToolTipLayer), ( bool )true, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.ItemToolTipLayer )o).MarkHasValue("SkipUnknownValues");
			// Accepts every value; it only flags the property as set.
			return true;
		});
		/// <summary>
		/// Gets or sets a reference to the series in the chart that will provide the values for the tooltips.
		/// </summary>
		/// <value>The Target Series.</value>
		[global::Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
		public global::Infragistics.XamarinForms.Controls.Charts.Series TargetSeries
		{
			get
			{
				// Null by default; the default value is null.
				return (global::Infragistics.XamarinForms.Controls.Charts.Series)this.GetValue( TargetSeriesProperty);
			}
			set
			{
				this.SetValue( TargetSeriesProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="TargetSeries" />.</summary>
		public static readonly BindableProperty TargetSeriesProperty = BindableProperty.Create("TargetSeries", typeof(global::Infragistics.XamarinForms.Controls.Charts.Series), typeof(global::Infragistics.XamarinForms.Controls.Charts.ItemToolTipLayer), ( object )null, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.ItemToolTipLayer )o).MarkHasValue("TargetSeries");
			// No check that the series belongs to the same chart; it only marks TargetSeries as
			// set.
			return true;
		});
		/// <summary>
		/// Gets or sets whether to apply interpolation for values that might lie between chart data items.
		/// </summary>
		/// <value>The Use Interpolation.</value>
		public bool UseInterpolation
		{
			get
			{
				return (bool)this.GetValue( UseInterpolationProperty);
			}
			set
			{
				this.SetValue( UseInterpolationProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="UseInterpolation" />.</summary>
		public static readonly BindableProperty UseInterpolationProperty = BindableProperty.Create("UseInterpolation", typeof(bool), typeof(global::Infragistics.XamarinForms.Controls.Charts.ItemToolTipLayer), ( bool )false, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.ItemToolTipLayer )o).MarkHasValue("UseInterpolation");
			// Defaults to false; the validator only marks the property as set.
			return true;
		});
	}

}
