using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents an indicator that demonstrates price activity strength.
	/// </summary>
	public class RelativeStrengthIndexIndicator : StrategyBasedIndicator
	{

		/// <summary>
		/// Initializes a new instance of the RelativeStrengthIndexIndicator class.
		/// </summary>
		public RelativeStrengthIndexIndicator()
			: this(new Implementation.RelativeStrengthIndexIndicator())
		{
		}

		/// <summary>
		/// Binds this wrapper to its engine object; the public constructor passes a new one.
		/// </summary>
		internal RelativeStrengthIndexIndicator(Implementation.RelativeStrengthIndexIndicator impl)
			: base(impl)
		{
		}

		internal Implementation.RelativeStrengthIndexIndicator Implementation
		{
			get
			{
				// Holds only because the constructors always pass an
				// Implementation.RelativeStrengthIndexIndicator.
				return (Implementation.RelativeStrengthIndexIndicator)this._implementation;
			}
		}

		/// <summary>
		/// Retrieves or sets the number of time periods that should be used when creating the indicator.
		/// </summary>
		public int Period 
		{ 
			get
			{
				return this.Implementation.Period;
			}
			set
			{
				// Passed to the engine as given; this wrapper checks no range.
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
