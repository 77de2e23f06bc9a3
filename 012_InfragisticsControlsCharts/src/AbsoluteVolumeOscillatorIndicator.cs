using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A technical indicator that shows the difference between a short and a long moving average of the volume.
	/// </summary>
	public class AbsoluteVolumeOscillatorIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{
		#region Constructor

		public AbsoluteVolumeOscillatorIndicator ()
			: this(new Infragistics.Controls.Charts.Implementation.AbsoluteVolumeOscillatorIndicator())
		{
		}

		internal AbsoluteVolumeOscillatorIndicator (Infragistics.Controls.Charts.Implementation.AbsoluteVolumeOscillatorIndicator impl)
			: base(impl)
		{
		}
		#endregion //Constructor

		#region Properties

		internal new Infragistics.Controls.Charts.Implementation.AbsoluteVolumeOscillatorIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.AbsoluteVolumeOscillatorIndicator)this._implementation;
			}
		}

		/// <summary>
		/// The number of items to include in each long period.
		/// </summary>
		public int LongPeriod
		{
			get { return this.Implementation.LongPeriod; }
			set { this.Implementation.LongPeriod = value; }
		}

		/// <summary>
		/// The number of items to include in each short period.
		/// </summary>
		public int ShortPeriod
		{
			get { return this.Implementation.ShortPeriod; }
			set { this.Implementation.ShortPeriod = value; }
		}

		#endregion // Properties
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			if (propertyName == "LongPeriod" ||
				propertyName == "ShortPeriod")
			{
				this.OnPropertyChanged(propertyName);
			}
		}
	}
}
