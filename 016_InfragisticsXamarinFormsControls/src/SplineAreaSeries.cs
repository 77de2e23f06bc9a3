/*
 * Spline series type that adds nothing but its static registration call.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	public sealed class SplineAreaSeries : SplineSeriesBase
	{
		static SplineAreaSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}

}
