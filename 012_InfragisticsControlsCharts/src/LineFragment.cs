/*
 * Public wrapper over the implementation line fragment that adds only a typed Implementation
 * accessor to the FragmentBase wrapper.
 */
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using System.ComponentModel;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A fragment in a geometry that is represented with a polyline.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class LineFragment : Infragistics.Controls.Charts.FragmentBase
	{
		#region Constructor

		/// <summary>
		/// This parameterless constructor is internal, so only code in this assembly can create
		/// fragments. It builds a new implementation and chains to the constructor below.
		/// </summary>
		internal LineFragment ()
			: this(new Infragistics.Controls.Charts.Implementation.LineFragment())
		{
		}

		internal LineFragment (Infragistics.Controls.Charts.Implementation.LineFragment impl)
			: base(impl)
		{		
		}
		#endregion //Constructor

		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.LineFragment Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.LineFragment)this._implementation;
			}
		}
		#endregion //Implementation

		#region Base Class Overrides

		/// <summary>
		/// Passes changes on to the base only; this class raises no notifications of its own.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
		}
		#endregion // Base Class Overrides
	}
}
