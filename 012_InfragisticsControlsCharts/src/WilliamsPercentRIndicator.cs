using Infragistics.Calculations;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Wrapper for the Williams %R indicator. Its only own setting, Period, forwards to the inner
	/// indicator.
	/// </summary>
	public class WilliamsPercentRIndicator : StrategyBasedIndicator
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the WilliamsPercentRIndicator class.
		/// </summary>
		public WilliamsPercentRIndicator()
			: this(new Infragistics.Controls.Charts.Implementation.WilliamsPercentRIndicator())
		{
		}

		/// <summary>
		/// The base stores impl, and Implementation casts it back to the inner
		/// WilliamsPercentRIndicator.
		/// </summary>
		internal WilliamsPercentRIndicator(Infragistics.Controls.Charts.Implementation.WilliamsPercentRIndicator impl)
			: base(impl)
		{
		}

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.WilliamsPercentRIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.WilliamsPercentRIndicator)_implementation;
			}
		}
		/// <summary>
		/// Gets or sets the number of values that make up the compare period, used to determine the lookback and lookahead nature of the indicator.
		/// </summary>
		public int Period

		{
			get
			{ 
				return this.Implementation.Period; 
			}
			set
			{
				// Stored as given. This wrapper does no range check.
				this.Implementation.Period = value; 
			}
		}
		#endregion 

		#region Methods

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// The base runs first. Period is the only name added here.
			if (propertyName == "Period" )
			{
				this.OnPropertyChanged(propertyName);
				return;
			}
		}

		#endregion
	}
}
