/*
 * Public wrapper for the money flow index indicator, adding a Period setting to the strategy-based
 * indicator base. Reads and writes of Period go straight to the implementation. When the
 * implementation reports a change named Period, OnImplementation_PropertyChanged raises it on this
 * wrapper as well.
 */
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A technical indicator that quantifies buying and selling trends over a time period.
	/// </summary>
	public class MoneyFlowIndexIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{
		#region Constructor

		public MoneyFlowIndexIndicator ()
			: this(new Infragistics.Controls.Charts.Implementation.MoneyFlowIndexIndicator())
		{
		}

		internal MoneyFlowIndexIndicator (Infragistics.Controls.Charts.Implementation.MoneyFlowIndexIndicator impl)
			: base(impl)
		{		
		}
		#endregion //Constructor

		#region Properties


		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.MoneyFlowIndexIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.MoneyFlowIndexIndicator)this._implementation;
			}
		}
		#endregion //Implementation

		#region Period

		/// <summary>
		/// The number of items to include in each period.
		/// </summary>
		public int Period
		{
			get
			{
				return this.Implementation.Period;
			}
			set
			{
				// The value is passed through with no range check here, so how zero or negative
				// periods are handled is left to the implementation.
				this.Implementation.Period = value;
			}
		}
		#endregion //Period
		

		#endregion // Properties
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
			// Names are matched exactly and case-sensitively, and any other name goes only to the
			// base. Renaming the property therefore requires changing this string too.
			if (propertyName == "Period")
			{
				this.OnPropertyChanged (propertyName);
			}
		}
	}
}
