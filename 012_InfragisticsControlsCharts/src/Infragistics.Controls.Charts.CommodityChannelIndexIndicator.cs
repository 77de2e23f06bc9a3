/*
 * Exposes a sealed commodity channel index indicator whose single Period is stored on an
 * implementation CommodityChannelIndexIndicator. Changes to Period are re-raised on this indicator
 * after the base handles inherited names.
 */
namespace Infragistics.Controls.Charts
{
	
	
	public sealed class CommodityChannelIndexIndicator : StrategyBasedIndicator
	{	
		public  CommodityChannelIndexIndicator ( ) : 
				this(new Infragistics.Controls.Charts.Implementation.CommodityChannelIndexIndicator())
		{
			
		}

		internal  CommodityChannelIndexIndicator (Infragistics.Controls.Charts.Implementation.CommodityChannelIndexIndicator impl) : 
				base(impl)
		{
			
		}

		internal new Infragistics.Controls.Charts.Implementation.CommodityChannelIndexIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.CommodityChannelIndexIndicator)this._implementation;
			}
		}

		public int Period
		{
			get
			{
				int __ret = this.Implementation.Period;
				return __ret;
			}
			set
			{
				// The value is forwarded without checks.
				this.Implementation.Period = value;
			}
		}

		internal override void OnImplementation_PropertyChanged ( string propertyName )
		{
			base.OnImplementation_PropertyChanged(propertyName);

			if (propertyName == "Period")
			{
				this.OnPropertyChanged(propertyName);
			}
		}

	}
}
