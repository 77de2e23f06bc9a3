/*
 * Public wrapper for a typical-price indicator whose calculation lives in the implementation
 * object passed to the base class. It adds no settings of its own.
 */
using Infragistics.Calculations;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	public class TypicalPriceIndicator : StrategyBasedIndicator
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the TypicalPriceIndicator class.
		/// </summary>
		public TypicalPriceIndicator()
			: this(new Infragistics.Controls.Charts.Implementation.TypicalPriceIndicator())
		{
		}

		internal TypicalPriceIndicator(Infragistics.Controls.Charts.Implementation.TypicalPriceIndicator impl)
			: base(impl)
		{
		}

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.TypicalPriceIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.TypicalPriceIndicator)_implementation;
			}
		}

		#endregion 

		#region Methods

		/// <summary>
		/// Only forwards to the base handler. With no properties of its own there are no extra
		/// names to re-raise, unlike Period in the period-based indicators.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
		}

		#endregion
	}
}
