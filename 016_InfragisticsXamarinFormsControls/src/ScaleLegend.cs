/*
 * Legend type tied to ScaleLegendRenderer by the RenderWith attribute. Beyond running the
 * registration Init in its static constructor, it adds nothing to LegendBase.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable.Component;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	[RenderWith(typeof(ScaleLegendRenderer))]
	public class ScaleLegend : LegendBase
	{
		static ScaleLegend()
		{

			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
