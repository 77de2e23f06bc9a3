/*
 * Abstract spline series base for the fragment types; it adds nothing beyond a public constructor
 * and the static registration call.
 */
using System.ComponentModel;
using Infragistics.Portable.Runtime;
namespace Infragistics.XamarinForms.Controls.Charts
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public abstract class SplineFragmentBase : SplineSeriesBase
	{
		public SplineFragmentBase () 
		{
		}
		static SplineFragmentBase()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
