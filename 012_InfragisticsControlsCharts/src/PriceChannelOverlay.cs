using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a financial indicator that helps show whether an asset is moving between a high and low price.
	/// </summary>
	public class PriceChannelOverlay : FinancialOverlay
	{

		/// <summary>
		/// Initializes a new instance of the PriceChannelOverlay class.
		/// </summary>
		public PriceChannelOverlay()
			: this(new Implementation.PriceChannelOverlay())
		{
		}

		/// <summary>
		/// Binds this wrapper to the given engine object; the public constructor passes a new one,
		/// so each wrapper owns exactly one.
		/// </summary>
		internal PriceChannelOverlay(Implementation.PriceChannelOverlay impl)
			: base(impl)
		{
		}

		internal Implementation.PriceChannelOverlay Implementation
		{
			get
			{
				// The cast holds only because every constructor passes an
				// Implementation.PriceChannelOverlay to the base; another type would throw here.
				return (Implementation.PriceChannelOverlay)this._implementation;
			}
		}

		/// <summary>
		/// Retrieves or sets the series period value used by the infrastructure when creating the indicator.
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

		/// <summary>
		/// Implementation_PropertyChanged
		/// </summary>
		/// <param name="propertyName">propertyName</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// Only "Period" is raised from this level; other engine changes are left to the base,
			// so a new public property needs its name added here.
			if (propertyName == "Period")
				OnPropertyChanged(propertyName);
		}
	}
}
