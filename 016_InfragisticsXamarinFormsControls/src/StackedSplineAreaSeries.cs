/*
 * A stacked spline-area series type with no members beyond HorizontalStackedSeriesBase; its static
 * constructor calls DataChartXfRendererExternalObjectRegistration.Init once, before the type is
 * first used.
 */
using Infragistics.Portable.Components.UI.Infrastructure;
using Infragistics.Portable.Components.UI.Primitives;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.WinForms;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable;

using Xamarin.Forms;

using Infragistics.XamarinForms.Controls;

using Infragistics.XamarinForms.Controls.Primitives;

namespace Infragistics.XamarinForms.Controls.Charts 
{
    public class StackedSplineAreaSeries : HorizontalStackedSeriesBase 
	{
		static StackedSplineAreaSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
