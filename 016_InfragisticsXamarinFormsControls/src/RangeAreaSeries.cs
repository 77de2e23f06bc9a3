/*
 * Sealed horizontal range category series with no members of its own beyond a static constructor
 * that runs the renderer registration Init before first use.
 */
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;
using Infragistics.Portable.Component.Util;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public sealed class RangeAreaSeries : HorizontalRangeCategorySeries
	{
		static RangeAreaSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
