using Infragistics.Controls.Charts.Util;
using System.Collections.ObjectModel;
using Infragistics.Controls.Charts;
using Infragistics.XamarinForms.Controls.Charts;
using Infragistics.XamarinForms.Controls.Charts.Layers;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a collection of <ew autogenLink="Infragistics.Controls.Charts.Axis" href="Infragistics.Controls.Charts.Axis.html"/> objects.
	/// </summary>
	public class AxisCollection : System.Collections.ObjectModel.ObservableCollection<Axis>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AxisCollection"/> class.
		/// </summary>
		public AxisCollection()
		{
		}
	}
}
