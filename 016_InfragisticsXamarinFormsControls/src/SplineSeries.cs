/*
 * Sealed spline series that adds only its static registration call.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	public sealed class SplineSeries : SplineSeriesBase
	{
		static SplineSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}

}
