/*
 * Declares a Y axis type that adds only constructors to NumericYAxis and ensures chart renderer
 * registration runs before the type is first used.
 */
using Infragistics.Portable.Runtime;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a PercentChangeYAxis.
	/// </summary>
	[TSWidgetIncludeDepends("System.Collections.Generic.IList`1")]
	public class PercentChangeYAxis : NumericYAxis
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public PercentChangeYAxis()
		{
		}

		/// <summary>
		/// Runs once, before the first instance is created or a static member is used.
		/// </summary>
		static PercentChangeYAxis()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
