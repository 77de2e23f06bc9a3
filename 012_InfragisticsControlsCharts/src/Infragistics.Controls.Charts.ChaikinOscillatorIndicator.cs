/*
 * Exposes a Chaikin oscillator indicator whose two integer periods are stored on an implementation
 * ChaikinOscillatorIndicator. Both properties read and write straight through to it. Changes the
 * implementation reports for either period are re-raised on this indicator.
 */
namespace Infragistics.Controls.Charts
{
	
	
	public class ChaikinOscillatorIndicator : StrategyBasedIndicator
	{	
		public  ChaikinOscillatorIndicator ( ) : 
				this(new Infragistics.Controls.Charts.Implementation.ChaikinOscillatorIndicator())
		{
			
		}

		internal  ChaikinOscillatorIndicator (Infragistics.Controls.Charts.Implementation.ChaikinOscillatorIndicator impl) : 
				base(impl)
		{
			
		}

		internal new Infragistics.Controls.Charts.Implementation.ChaikinOscillatorIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.ChaikinOscillatorIndicator)this._implementation;
			}
		}

		public int LongPeriod
		{
			get
			{
				int __ret = this.Implementation.LongPeriod;
				return __ret;
			}
			set
			{
				// The value is passed unchecked. This code imposes no range, and no ordering
				// against ShortPeriod.
				this.Implementation.LongPeriod = value;
			}
		}

		public int ShortPeriod
		{
			get
			{
				int __ret = this.Implementation.ShortPeriod;
				return __ret;
			}
			set
			{
				this.Implementation.ShortPeriod = value;
			}
		}

		internal override void OnImplementation_PropertyChanged ( string propertyName )
		{
			base.OnImplementation_PropertyChanged(propertyName);

			// Other names go to the base call, which runs first.
			if (propertyName == "LongPeriod" || propertyName == "ShortPeriod")
			{
				this.OnPropertyChanged(propertyName);
			}
		}

	}
}
