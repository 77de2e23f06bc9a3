/*
 * Sealed anchored radial series that adds two bindable double settings, RadiusX and RadiusY, both
 * defaulting to 2.0. Setting either one records its name through MarkHasValue.
 */
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;
using Infragistics.Portable.Component.Util;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public sealed class RadialPieSeries : AnchoredRadialSeries
	{
		/// <summary>
		/// Because the validation callback always returns true, every double is accepted, zero and
		/// negatives included. The callback exists only to mark the property as set.
		/// </summary>
		public static readonly BindableProperty RadiusXProperty = BindableProperty.Create("RadiusX",
			typeof(double), typeof(RadialPieSeries), 2.0,
			BindingMode.OneWay,
			(o, v) => { ((RadialPieSeries)o).MarkHasValue("RadiusX"); return true; });

		public double RadiusX
		{
			get { return (double)GetValue(RadiusXProperty); }
			set { SetValue(RadiusXProperty, value); }
		}

		public static readonly BindableProperty RadiusYProperty = BindableProperty.Create("RadiusY",
			typeof(double), typeof(RadialPieSeries), 2.0,
			BindingMode.OneWay,
			(o, v) => { ((RadialPieSeries)o).MarkHasValue("RadiusY"); return true; });

		public double RadiusY
		{
			get { return (double)GetValue(RadiusYProperty); }
			set { SetValue(RadiusYProperty, value); }
		}

		/// <summary>
		/// Ensures the renderer registration Init has run before the type is first used.
		/// </summary>
		static RadialPieSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
