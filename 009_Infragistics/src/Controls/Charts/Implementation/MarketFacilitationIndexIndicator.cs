/*
 * Drawn as an area, the market facilitation index is computed item by item through a new
 * MarketFacilitationIndexIndicatorStrategy.
 */
using System;
using Infragistics.Core.Charts;
using Infragistics.Controls.Charts.Implementation.CalculationStrategies;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class MarketFacilitationIndexIndicator : ItemwiseStrategyBasedIndicator
	{
		#region Constructor
		public MarketFacilitationIndexIndicator()
		{
			this.DisplayType = IndicatorDisplayType.Area;
		}
		#endregion


		/// <summary>
		/// InitializeIndicator reads this and passes the result to the looping wrapper.
		/// </summary>
		internal override ItemwiseIndicatorCalculationStrategy ItemwiseStrategy
		{
			get { return new MarketFacilitationIndexIndicatorStrategy(); }
		}

		protected override Type StyleKeyType
		{
			get { return typeof(MarketFacilitationIndexIndicator); }
		}
	}
}
