/*
 * Public wrapper for a full stochastic oscillator indicator. Its three period settings go straight
 * to the implementation object, and changes to any of them reported by the implementation are
 * relayed to this object's listeners after the base has handled its own names.
 */
using Infragistics.Internal;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Provides the Full Stochastic Oscillator Indicator for FinancialChart. 
	/// </summary>
	public partial class FullStochasticOscillatorIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{


		#region Internal Constructors

		internal FullStochasticOscillatorIndicator(Infragistics.Controls.Charts.Implementation.FullStochasticOscillatorIndicator impl)
			: base(impl)
		{
		}

		/// <summary>
		/// Builds its own implementation object and routes it through the internal constructor.
		/// </summary>
		public FullStochasticOscillatorIndicator()
			: this(new Infragistics.Controls.Charts.Implementation.FullStochasticOscillatorIndicator())
		{
		}

		#endregion

		#region Properties

		internal new Infragistics.Controls.Charts.Implementation.FullStochasticOscillatorIndicator Implementation {
			get{ return (Infragistics.Controls.Charts.Implementation.FullStochasticOscillatorIndicator)this._implementation; }
		}

		public int Period { 
			get
			{
				return this.Implementation.Period;
			}
			set
			{
				this.Implementation.Period = value;
			}
		}

		/// <summary>
		/// Stored without validation here, as Period and TriggerPeriod are.
		/// </summary>
		public int SmoothingPeriod { 
			get
			{
				return this.Implementation.SmoothingPeriod;
			}
			set
			{
				this.Implementation.SmoothingPeriod = value;
			}
		}

		public int TriggerPeriod { 
			get
			{
				return this.Implementation.TriggerPeriod;
			}
			set
			{
				this.Implementation.TriggerPeriod = value;
			}
		}

		#endregion
		
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// The base relay runs first, then the three period names owned by this class are
			// relayed.
			base.OnImplementation_PropertyChanged(propertyName);

			switch (propertyName)
			{
				case "Period":
				case "SmoothingPeriod":
				case "TriggerPeriod":

					this.OnPropertyChanged(propertyName);

					break;
			}
		}
	}

} // namespace Infragistics.Controls.Charts
