using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A technical indicator that, when used with open high low close data, calculates the average of the high and low prices for each item in the data source.
	/// </summary>
	public class MedianPriceIndicator : Infragistics.Controls.Charts.ItemwiseStrategyBasedIndicator
	{
		#region Constructor

		/// <summary>
		/// Each indicator made this way gets its own new engine indicator.
		/// </summary>
		public MedianPriceIndicator ()
			: this(new Infragistics.Controls.Charts.Implementation.MedianPriceIndicator())
		{
		}

		internal MedianPriceIndicator (Infragistics.Controls.Charts.Implementation.MedianPriceIndicator impl)
			: base(impl)
		{		
		}
		#endregion //Constructor

		#region Properties


		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.MedianPriceIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.MedianPriceIndicator)this._implementation;
			}
		}
		#endregion //Implementation

		#endregion // Properties
		/// <summary>
		/// No settings of its own; notifications come from the base.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}
}
