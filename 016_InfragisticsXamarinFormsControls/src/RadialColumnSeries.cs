/*
 * Sealed anchored radial series that adds two bindable double settings, RadiusX and RadiusY, each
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
	public sealed class RadialColumnSeries : AnchoredRadialSeries
	{
		/// <summary>
		/// The validation callback always returns true, so any double is stored, negatives and NaN
		/// included. Its only effect is the MarkHasValue call.
		/// </summary>
		public static readonly BindableProperty RadiusXProperty = BindableProperty.Create("RadiusX",
			typeof(double), typeof(RadialColumnSeries), 2.0,
			BindingMode.OneWay,
			(o, v) => { ((RadialColumnSeries)o).MarkHasValue("RadiusX"); return true; });

		public double RadiusX
		{
			get { return (double)GetValue(RadiusXProperty); }
			set { SetValue(RadiusXProperty, value); }
		}

		public static readonly BindableProperty RadiusYProperty = BindableProperty.Create("RadiusY",
			typeof(double), typeof(RadialColumnSeries), 2.0,
			BindingMode.OneWay,
			(o, v) => { ((RadialColumnSeries)o).MarkHasValue("RadiusY"); return true; });

		public double RadiusY
		{
			get { return (double)GetValue(RadiusYProperty); }
			set { SetValue(RadiusYProperty, value); }
		}

		/// <summary>
		/// Ensures the renderer registration Init has run before the type is first used.
		/// </summary>
		static RadialColumnSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
