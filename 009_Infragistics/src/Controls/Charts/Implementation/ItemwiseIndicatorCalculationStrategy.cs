/*
 * Sets the contract for indicators computed one item at a time: a strategy fills in the value at
 * one index and lists the inputs it reads.
 */
using System.Collections.Generic;
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation
{
	internal abstract class ItemwiseIndicatorCalculationStrategy
	{
		/// <summary>
		/// Returning false makes the looping wrapper stop and report failure for the whole run.
		/// </summary>
		public abstract bool CalculateIndicatorItem( FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations, int currentIndex );

		public abstract IList<string> BasedOn( FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations );
	}
}
