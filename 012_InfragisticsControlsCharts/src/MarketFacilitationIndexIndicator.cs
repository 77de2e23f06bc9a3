/*
 * Public wrapper for the market facilitation index indicator. It adds no properties and relies on
 * its item-wise strategy base for everything else.
 */
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A technical indicator that, when used with open high low close data, algorithmically estimates periodic price fluctuations.
	/// </summary>
	public class MarketFacilitationIndexIndicator : Infragistics.Controls.Charts.ItemwiseStrategyBasedIndicator
	{
		#region Constructor

		/// <summary>
		/// Creates the matching implementation and passes it up the constructor chain, so the
		/// wrapper and its implementation are made together.
		/// </summary>
		public MarketFacilitationIndexIndicator ()
			: this(new Infragistics.Controls.Charts.Implementation.MarketFacilitationIndexIndicator())
		{
		}

		internal MarketFacilitationIndexIndicator (Infragistics.Controls.Charts.Implementation.MarketFacilitationIndexIndicator impl)
			: base(impl)
		{		
		}
		#endregion //Constructor

		#region Properties


		#region Implementation

		/// <summary>
		/// Typed cast of the shared _implementation field. It is valid because both constructors
		/// supply this implementation type.
		/// </summary>
		internal new Infragistics.Controls.Charts.Implementation.MarketFacilitationIndexIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.MarketFacilitationIndexIndicator)this._implementation;
			}
		}
		#endregion //Implementation

		#endregion // Properties
		/// <summary>
		/// Only forwards to the base, since this class has no properties whose changes need
		/// raising.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}
}
