/*
 * Public wrapper for a force index indicator. It forwards its Period to the implementation object
 * and relays that property's change notifications, and everything else comes from
 * StrategyBasedIndicator.
 */
using System;
using Infragistics.Internal;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Provides the Force Index Indicator for FinancialChart. 
	/// </summary>
	public partial class ForceIndexIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{


		#region Internal Constructors

		internal ForceIndexIndicator(Infragistics.Controls.Charts.Implementation.ForceIndexIndicator impl)
			: base(impl)
		{
		}

		/// <summary>
		/// Creates its own implementation object and hands it through the internal constructor to
		/// the base class.
		/// </summary>
		public ForceIndexIndicator()
			: this(new Infragistics.Controls.Charts.Implementation.ForceIndexIndicator())
		{
		}

		#endregion

		#region Properties

		internal new Infragistics.Controls.Charts.Implementation.ForceIndexIndicator Implementation {
			get{ return (Infragistics.Controls.Charts.Implementation.ForceIndexIndicator)this._implementation; }
		}

		public int Period { 
			get
			{
				return this.Implementation.Period;
			}
			set
			{
				// The value is passed through untouched; any handling of zero or negative periods
				// is left to the implementation.
				this.Implementation.Period = value;
			}
		}

		#endregion
		
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// The base relay runs first, then Period is relayed here.
			base.OnImplementation_PropertyChanged(propertyName);

			switch (propertyName)
			{
				case "Period":

					this.OnPropertyChanged(propertyName);

					break;
			}
		}
	}

} // namespace Infragistics.Controls.Charts
