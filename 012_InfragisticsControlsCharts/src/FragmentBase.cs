/*
 * Hidden from editor browsing, this abstract base for fragment series narrows the shared
 * implementation field to the fragment type and defers all property-change relaying to its base
 * class.
 */
using System.ComponentModel;
using Infragistics.Internal;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// This is the parent class for Fragment chart series.
	/// </summary>
	
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public abstract partial class FragmentBase : Infragistics.Controls.Charts.HorizontalAnchoredCategorySeries
	{


		#region Internal Constructors

		internal FragmentBase(Infragistics.Controls.Charts.Implementation.FragmentBase impl)
			: base(impl)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Casts the base-held field to the fragment implementation type so subclasses can reach
		/// its members.
		/// </summary>
		internal new Infragistics.Controls.Charts.Implementation.FragmentBase Implementation {
			get{ return (Infragistics.Controls.Charts.Implementation.FragmentBase)this._implementation; }
		}
		#endregion
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// Adds nothing of its own; the base handler does all of the relaying.
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}

} // namespace Infragistics.Controls.Charts
