using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A technical indicator that adds up each period's volume weighted by where the close lies within the high-low range.
	/// </summary>
	public class AccumulationDistributionIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{
		public AccumulationDistributionIndicator ()
			: this(new Infragistics.Controls.Charts.Implementation.AccumulationDistributionIndicator())
		{
		}

		internal AccumulationDistributionIndicator (Infragistics.Controls.Charts.Implementation.AccumulationDistributionIndicator impl)
			: base(impl)
		{
		}

		internal new Infragistics.Controls.Charts.Implementation.AccumulationDistributionIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.AccumulationDistributionIndicator)this._implementation;
			}
		}

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}
}
