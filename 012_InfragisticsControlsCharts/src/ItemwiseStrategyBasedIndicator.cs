/*
 * Adds a typed view of the implementation object to the strategy-based indicator wrapper for
 * indicators computed item by item, and declares no properties of its own.
 */
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Abstract base class for technical indicators whose values are calculated using a strategy based on item-level data.
	/// </summary>
	public abstract class ItemwiseStrategyBasedIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{
		#region Constructor

		internal ItemwiseStrategyBasedIndicator (Infragistics.Controls.Charts.Implementation.ItemwiseStrategyBasedIndicator impl)
			: base(impl)
		{		
		}
		#endregion //Constructor

		#region Implementation

		/// <summary>
		/// Hides the base accessor with a cast of the shared _implementation field. The cast holds
		/// because the only constructor takes this implementation type.
		/// </summary>
		internal new Infragistics.Controls.Charts.Implementation.ItemwiseStrategyBasedIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.ItemwiseStrategyBasedIndicator)this._implementation;
			}
		}
		#endregion //Implementation

		#region Base Class Overrides

		/// <summary>
		/// Forwards every implementation property change to the base unchanged; no name is raised
		/// here because this class adds no properties.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
		}
		#endregion // Base Class Overrides
	}
}
