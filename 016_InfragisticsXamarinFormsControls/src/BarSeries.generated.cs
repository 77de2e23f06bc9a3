using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Renders horizontal bar(s) on the DataChart that anchor to a specific index.
	/// </summary>
	public sealed class BarSeries : VerticalAnchoredCategorySeries
	{
		#region Ctors
		/// <summary>
		/// Initializes a new instance of <ew autogenLink="BarSeries" href="Infragistics.Controls.Charts.BarSeries.html"/>
		/// </summary>
		public BarSeries ()
		{
		}

		#endregion
		static BarSeries ()
		{
			// Registers the renderer-side wrapper mappings before BarSeries is used. The class is
			// sealed, so no subclass adds its own registration.
			Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BarSeries.RadiusX"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty RadiusXProperty = Xamarin.Forms.BindableProperty.Create("RadiusX", typeof(double), typeof(BarSeries), (object)2d, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((BarSeries)o).MarkHasValue("RadiusX"); return true; });
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BarSeries.RadiusY"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty RadiusYProperty = Xamarin.Forms.BindableProperty.Create("RadiusY", typeof(double), typeof(BarSeries), (object)2d, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((BarSeries)o).MarkHasValue("RadiusY"); return true; });
		/// <summary>
		/// Gets or sets the X-axis radius to apply to the bar corners.
		/// </summary>
		public double RadiusX
		{
			get 
			{
				return (double)GetValue(RadiusXProperty);
			}
			set 
			{
				// The default corner radius is 2 on both axes. The validate callback always
				// returns true and only marks the value as set, so negative values are not
				// rejected here.
				SetValue(RadiusXProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value to apply Y-axis radius to the bar corners.
		/// </summary>
		public double RadiusY
		{
			get 
			{
				return (double)GetValue(RadiusYProperty);
			}
			set 
			{
				// This is independent of RadiusX. Setting only one of them leaves the other at its
				// default of 2.
				SetValue(RadiusYProperty, value);
			}
		}
	}
}
