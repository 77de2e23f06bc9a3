using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using System.ComponentModel;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A fragment of a stacked area series: one filled layer of the stack.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AreaFragment : Infragistics.Controls.Charts.FragmentBase
	{
		internal AreaFragment ()
			: this(new Infragistics.Controls.Charts.Implementation.AreaFragment())
		{
		}

		internal AreaFragment (Infragistics.Controls.Charts.Implementation.AreaFragment impl)
			: base(impl)
		{
		}

		internal new Infragistics.Controls.Charts.Implementation.AreaFragment Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.AreaFragment)this._implementation;
			}
		}

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}
}
