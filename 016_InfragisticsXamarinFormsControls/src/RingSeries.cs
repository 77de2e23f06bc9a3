/*
 * Concrete ring series that adds no members to RingSeriesBase. Its static constructor only runs
 * the renderer registration Init before first use.
 */
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;
using Infragistics.Portable.Component.Util;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public class RingSeries : RingSeriesBase
	{
		static RingSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
