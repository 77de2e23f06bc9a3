/*
 * Scatter series that adds nothing to ScatterBase beyond its static registration.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	public sealed class ScatterSeries : ScatterBase
	{
		static ScatterSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}

}
