/*
 * Exposes a Chaikin volatility indicator whose single Period property lives on an implementation
 * ChaikinVolatilityIndicator. Its changes are re-raised here after the base class handles
 * inherited names.
 */
namespace Infragistics.Controls.Charts
{
	
	
	public class ChaikinVolatilityIndicator : StrategyBasedIndicator
	{	
		public  ChaikinVolatilityIndicator ( ) : 
				this(new Infragistics.Controls.Charts.Implementation.ChaikinVolatilityIndicator())
		{
			
		}

		internal  ChaikinVolatilityIndicator (Infragistics.Controls.Charts.Implementation.ChaikinVolatilityIndicator impl) : 
				base(impl)
		{
			
		}

		internal new Infragistics.Controls.Charts.Implementation.ChaikinVolatilityIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.ChaikinVolatilityIndicator)this._implementation;
			}
		}

		public int Period
		{
			get
			{
				int __ret = this.Implementation.Period;
				return __ret;
			}
			set
			{
				// The value is passed unchecked; any range rule belongs to the implementation.
				this.Implementation.Period = value;
			}
		}

		internal override void OnImplementation_PropertyChanged ( string propertyName )
		{
			base.OnImplementation_PropertyChanged(propertyName);

			if (propertyName == "Period")
			{
				this.OnPropertyChanged(propertyName);
			}
		}

	}
}
