/*
 * Bridges per-item strategies to the indicator base. The calculation strategy is always a generic
 * looping wrapper. Initialization then gives that wrapper the subclass's item strategy, so the
 * loop has something to call for each index.
 */
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation
{
	internal abstract class ItemwiseStrategyBasedIndicator : StrategyBasedIndicator
	{	
		#region Abstract properties

		internal abstract ItemwiseIndicatorCalculationStrategy ItemwiseStrategy { get; }
		#endregion

		#region Protected properties

		protected override IndicatorCalculationStrategy CalculationStrategy
		{
			// Each read yields a new wrapper whose item strategy is null until InitializeIndicator
			// assigns one.
			get { return new ItemwiseStrategyCalculationStrategy(); }
		}

		#endregion

		#region Internal properties

		[Infragistics.Portable.Runtime.TSSuppressSynthesizedInitializer]
		internal ItemwiseIndicatorCalculationStrategy ActualItemwiseStrategy { get; set; }

		#endregion
		
		#region Methods

		protected override void InitializeIndicator()
		{
			base.InitializeIndicator();

			// The cast below assumes ActualCalculationStrategy is the wrapper type returned above;
			// any other type throws.
			ActualItemwiseStrategy = ItemwiseStrategy;
			((ItemwiseStrategyCalculationStrategy)ActualCalculationStrategy).ItemwiseStrategy = ActualItemwiseStrategy;
		}
		#endregion


    }
}
