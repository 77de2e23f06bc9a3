using Infragistics.Controls.Charts;
using Xview = Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a RateOfChangeAndMomentumIndicator object.
	/// </summary>
	public class RateOfChangeAndMomentumIndicator : StrategyBasedIndicator
	{

		/// <summary>
		/// Initializes a new instance of the RateOfChangeAndMomentumIndicator class.
		/// </summary>
		public RateOfChangeAndMomentumIndicator()
			: this(new Implementation.RateOfChangeAndMomentumIndicator())
		{
		}

		/// <summary>
		/// Binds this wrapper to its engine object; the public constructor passes a new one.
		/// </summary>
		internal RateOfChangeAndMomentumIndicator(Implementation.RateOfChangeAndMomentumIndicator impl)
			: base(impl)
		{
		}

		internal Implementation.RateOfChangeAndMomentumIndicator Implementation
		{
			get
			{
				// Holds only because the constructors always pass an
				// Implementation.RateOfChangeAndMomentumIndicator.
				return (Implementation.RateOfChangeAndMomentumIndicator)this._implementation;
			}
		}

		/// <summary>
		/// Retrieves or sets the period that is used to calculate the difference between the current point’s associated value with the associated value for the Period number of points earlier.
		/// </summary>
		public int Period 
		{ 
			get
			{
				return this.Implementation.Period;
			}
			set
			{
				// Passed as given with no range check; with Period 10, point 25 is compared with
				// point 15.
				this.Implementation.Period = value;
			}
		}

		/// <summary>
		/// Implementation_PropertyChanged
		/// </summary>
		/// <param name="propertyName">propertyName</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// Only "Period" is raised here; base properties are forwarded by the base call.
			if (propertyName == "Period")
				OnPropertyChanged(propertyName);
		}
	}
}
