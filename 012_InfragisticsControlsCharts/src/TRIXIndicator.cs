using Infragistics.Calculations;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	public class TRIXIndicator : StrategyBasedIndicator
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the TRIXIndicator class.
		/// </summary>
		public TRIXIndicator()
			: this(new Infragistics.Controls.Charts.Implementation.TRIXIndicator())
		{
		}

		/// <summary>
		/// The base keeps impl, and Implementation casts it back, so only an inner TRIXIndicator
		/// may be passed.
		/// </summary>
		internal TRIXIndicator(Infragistics.Controls.Charts.Implementation.TRIXIndicator impl)
			: base(impl)
		{
		}

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.TRIXIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.TRIXIndicator)_implementation;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating the age of the oldest data point beyond which data points have diminishing effect on the average.
		/// </summary>
		public int Period

		{
			get
			{ 
				return this.Implementation.Period; 
			}
			set
			{
				this.Implementation.Period = value; 
			}
		}
		#endregion 

		#region Methods

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// The base runs first for inherited names. Period is the only name this class adds.
			if (propertyName == "Period" )
			{
				this.OnPropertyChanged(propertyName);
				return;
			}
		}

		#endregion
	}
}
