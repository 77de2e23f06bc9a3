/*
 * Spline fragment type with only an internal constructor, so only this assembly creates instances;
 * it adds no members.
 */
using System.ComponentModel;
using Infragistics.Portable.Runtime;
namespace Infragistics.XamarinForms.Controls.Charts
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SplineAreaFragment : SplineFragmentBase
	{
		internal SplineAreaFragment () 
		{
		}
		static SplineAreaFragment()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
