using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A technical indicator that takes a graph of moving average crossover points and draws that graph with a more exaggerated slope and maxima to signal when the difference between the two moving averages is increasing or decreasing.
	/// </summary>
	public class MovingAverageConvergenceDivergenceIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{
		#region Constructor

		/// <summary>
		/// Each indicator made this way gets its own new engine indicator.
		/// </summary>
		public MovingAverageConvergenceDivergenceIndicator ()
			: this(new Infragistics.Controls.Charts.Implementation.MovingAverageConvergenceDivergenceIndicator())
		{
		}

		internal MovingAverageConvergenceDivergenceIndicator (Infragistics.Controls.Charts.Implementation.MovingAverageConvergenceDivergenceIndicator impl)
			: base(impl)
		{		
		}
		#endregion //Constructor

		#region Properties


		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.MovingAverageConvergenceDivergenceIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.MovingAverageConvergenceDivergenceIndicator)this._implementation;
			}
		}
		#endregion //Implementation

		#region LongPeriod

		/// <summary>
		/// The number of items to include in each long period.
		/// </summary>
		public int LongPeriod
		{
			get
			{
				return this.Implementation.LongPeriod;
			}
			set
			{
				// Passed on unchecked; nothing here requires it to be greater than ShortPeriod.
				this.Implementation.LongPeriod = value;
			}
		}
		#endregion //LongPeriod
		


		#region ShortPeriod

		/// <summary>
		/// The number of items to include in each short period.
		/// </summary>
		public int ShortPeriod
		{
			get
			{
				return this.Implementation.ShortPeriod;
			}
			set
			{
				this.Implementation.ShortPeriod = value;
			}
		}
		#endregion //ShortPeriod
		


		#region SignalPeriod

		/// <summary>
		/// The number of items to include in each signal period.
		/// </summary>
		public int SignalPeriod
		{
			get
			{
				return this.Implementation.SignalPeriod;
			}
			set
			{
				// Passed on unchecked, like the other two periods.
				this.Implementation.SignalPeriod = value;
			}
		}
		#endregion //SignalPeriod
		

		#endregion // Properties
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
			// Each of the three periods notifies on its own, so setting all three raises three
			// events.
			if (propertyName == "LongPeriod" ||
				propertyName == "ShortPeriod" ||
				propertyName == "SignalPeriod")
			{
				this.OnPropertyChanged (propertyName);
			}
		}
	}
}
