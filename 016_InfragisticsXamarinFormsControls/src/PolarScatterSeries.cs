using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using System.Linq;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a Polar Scatter Series chart type.
	/// </summary>
    /// <remarks>
    /// <para class="body">
    /// With a Polar Scatter Series chart, data is represented as a collection of markers plotted relative to two axes the angle of the points from 0 radians and the distance of the points from the center of the chart.  
    /// </para>
    /// </remarks>
    /// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-group-bar-polar\ig_dataChart-group-bar-polar\PolarScatterCS1_XF.xaml" /></example>
    public sealed class PolarScatterSeries : PolarBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public PolarScatterSeries()
		{
		}

	/// <summary>
	/// This type derives from PolarBase directly, so only PolarBase's static setup and this body
	/// run for it, not PolarLineSeriesBase's.
	/// </summary>
	static PolarScatterSeries()
	{
		DataChartXfRendererExternalObjectRegistration.Init();
	}
	}
}
