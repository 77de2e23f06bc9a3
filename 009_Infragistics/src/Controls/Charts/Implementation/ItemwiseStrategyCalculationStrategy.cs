/*
 * Turns a per-item strategy into a whole-series strategy: BasedOn is forwarded unchanged, and
 * CalculateIndicator calls the item strategy for each index in the requested range.
 */
using System.Collections.Generic;
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class ItemwiseStrategyCalculationStrategy : IndicatorCalculationStrategy
	{
		#region Properties

		/// <summary>
		/// Both methods dereference this, so it must be set before either runs.
		/// </summary>
		public ItemwiseIndicatorCalculationStrategy ItemwiseStrategy { get; set; }
		
		#endregion
	
		#region Methods
		public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
			return ItemwiseStrategy.BasedOn(dataSource, supportingCalculations);
		}

		public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
			bool success = true;

			// Visits CalculateFrom up to but excluding CalculateFrom + CalculateCount; from 5 with
			// count 3 it visits 5, 6, 7, and a count of zero returns true.
			for (int i = dataSource.CalculateFrom; i < dataSource.CalculateFrom + dataSource.CalculateCount; i++)
			{
				success = ItemwiseStrategy.CalculateIndicatorItem(dataSource, supportingCalculations, i);
				if (!success)
				{
					return false;
				}
			}

			return success;
		}

		#endregion
	}

}
