/*
 * Computes the rate of change as the percent difference between each close and the close Period
 * bars earlier, kept in a circular buffer of the last Period closes.
 */
using System.Collections.Generic;

using Infragistics.Core;
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
	internal class RateOfChangeAndMomentumIndicatorStrategy : IndicatorCalculationStrategy
	{
		public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
            return new List<string>
            {
                "CloseColumn"
            };
		}
        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
			IList<double> Close = dataSource.CloseColumn;
			IList<double> momentum = dataSource.IndicatorColumn;
			int lp = dataSource.Period;

			int i = 0;

			double[] tbl = new double[lp];
			for (i = 0; i < lp; i++)
				tbl[i] = 0;

			i = 0;
			foreach (double cur in Close)
			{
				// Slot i % Period holds the close from Period bars back, or zero during the first
				// Period bars. With Period 2, closes of 10, 11, 12 give 20 at the third. A Period
				// of zero makes the modulo throw.
				int m = i % lp;
				double newVal = supportingCalculations.MakeSafe(100 * (cur - tbl[m]) / tbl[m]);
				momentum[i] = newVal;
				tbl[m] = cur;
				++i;
			}

			return true;
		}
	}
}
