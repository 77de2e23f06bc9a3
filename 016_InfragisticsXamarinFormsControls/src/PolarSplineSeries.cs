using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using System.Linq;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a Polar Spline Series chart type.
	/// </summary>
    /// <remarks>
    /// <para class="body">
    /// With a Polar Spline Series chart, data is represented as a collection of points plotted relative to a circular axis, and the points are connected forming a curve. 
    /// </para>
    /// </remarks>
    /// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-reference\ig_dataChart-reference\PolarSplineAreaStiffnessCS1_XF.xaml" /></example>
    public sealed class PolarSplineSeries : PolarLineSeriesBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public PolarSplineSeries()
		{
		}
		/// <summary>
		/// Identifies the <see cref="Stiffness"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="Stiffness"/> dependency property.
		/// </value>
		public static readonly BindableProperty StiffnessProperty = BindableProperty.Create(
			"Stiffness",
			typeof(double),
			typeof(PolarSplineSeries),
			(double)0.5, BindingMode.OneWay,
			(o, v) =>
			{
				((PolarSplineSeries)o).MarkHasValue("Stiffness");

				// Any double passes, so values outside 0 to 1, NaN and infinities reach the
				// property unchanged. The default of 0.5 sits midway between the two ends
				// described in the remarks.
				return true;
			});

		static PolarSplineSeries()
		{
			// Static field initializers run first, so StiffnessProperty exists before Init is
			// called.
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Gets or sets the stiffness of the spline in .NET and Xamarin.Forms.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// Default for this property is 0.5.  
		/// It represents how stiff the curve is that goes from one data point into the next.  
		/// If this is set the 0, then it is as if the MarkerTemplate is 0,0 for every point,
		/// losing fidelity of the values of the data, whereas if this value is 1.0 then the curve goes 
		/// through each marker.  Normally, a value between 0 and 1 is chosen.  
		/// The closer the stiffness is to 0, the more the curve strays from the original data points.
		/// The closer the stiffness is to 1.0, the more the curve tries to intersect each data point.
		/// </para>
		/// </remarks>
		public double Stiffness
		{
			get
			{
				return (double)this.GetValue(PolarSplineSeries.StiffnessProperty);
			}
			set
			{
				// Every set goes through the validate callback above, so the property is marked as
				// set even when 0.5 is assigned again.
				this.SetValue(PolarSplineSeries.StiffnessProperty, value);
			}
		}
    }
}
