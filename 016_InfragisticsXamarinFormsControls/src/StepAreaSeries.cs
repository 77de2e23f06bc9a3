/*
 * A sealed step-area series that adds no members to HorizontalAnchoredCategorySeries; its static
 * constructor calls DataChartXfRendererExternalObjectRegistration.Init once before first use, and
 * its public constructor only calls the base one.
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
	public sealed class StepAreaSeries : HorizontalAnchoredCategorySeries 	{
		static StepAreaSeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		public StepAreaSeries () : base()
		{	
		}
	}
}
