/*
 * Public wrapper for the negative volume index indicator. It derives directly from
 * StrategyBasedIndicator, not from the item-wise base, and adds no settings of its own.
 */
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A technical indicator that, when used with open high low close data, indicates trader activity during periods of decreasing volume.
	/// </summary>
	public class NegativeVolumeIndexIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{
		#region Constructor

		/// <summary>
		/// Builds a new implementation indicator and chains to the internal constructor, which
		/// passes it up to the base.
		/// </summary>
		public NegativeVolumeIndexIndicator ()
			: this(new Infragistics.Controls.Charts.Implementation.NegativeVolumeIndexIndicator())
		{
		}

		internal NegativeVolumeIndexIndicator (Infragistics.Controls.Charts.Implementation.NegativeVolumeIndexIndicator impl)
			: base(impl)
		{		
		}
		#endregion //Constructor

		#region Properties


		#region Implementation

		/// <summary>
		/// Hides the base accessor with a typed cast of the shared _implementation field.
		/// </summary>
		internal new Infragistics.Controls.Charts.Implementation.NegativeVolumeIndexIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.NegativeVolumeIndexIndicator)this._implementation;
			}
		}
		#endregion //Implementation

		#endregion // Properties
		/// <summary>
		/// Changes go only to the base, because this class has no property whose change needs
		/// raising on this wrapper.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}
}
