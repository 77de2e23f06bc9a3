using System.Linq;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a set of data points from a data source to chart together in a data chart.
	/// </summary>
    /// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-point\ig_dataChart-point\PointChart1_XF.xaml" /></example>
    public sealed class PointSeries : HorizontalAnchoredCategorySeries
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public PointSeries()
		{
		}

		/// <summary>
		/// Runs once, before the first PointSeries is constructed or a static member is used.
		/// </summary>
		static PointSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
