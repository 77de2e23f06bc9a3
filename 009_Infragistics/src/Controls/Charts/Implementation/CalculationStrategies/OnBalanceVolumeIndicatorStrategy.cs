using System;
using System.Collections.Generic;
using System.Linq;

using Infragistics.Core;
using Infragistics.Core.Charts;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
	/// <summary>
	/// Keeps a running total that adds volume on an up close and subtracts it on a down close. An
	/// unchanged close leaves the total as it is.
	/// </summary>
	internal class OnBalanceVolumeIndicatorStrategy : IndicatorCalculationStrategy
	{
		public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
            return new List<string>
            {
                "CloseColumn",
                "VolumeColumn"
            };
		}
		public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
		{
			IList<double> close = dataSource.CloseColumn;
			IList<double> volume = dataSource.VolumeColumn;
			IList<double> OBV = dataSource.IndicatorColumn;

			// count must be smaller of two counts
			int count = 0;
			// If either column is null, the count is 0 and nothing is written.
			if (close != null && volume != null)
				count = Math.Min(close.Count, volume.Count);

			// swt is our Signum Weighted Total, which is the value of on balance volume
			double swt = 0;
			if (count > 0)
			{
				// set first signum weight (v = volume)
				// OBV_t = sgn(c_t - c_t-1) * v_t
				swt = volume[0];
				// The first bar has no previous close, so its full volume starts the total.
				OBV[0] = swt;
			}

			for (int i = 1; i < count; ++i)
			{
				// implement Signum....
				// resulting in a Signum Weighted Total
				// or specifically On Balance Volume
				int sgn = Math.Sign(close[i] - close[i - 1]);
				// A sign of 0 matches no case and carries the total forward. For example, closes
				// 10, 11, 11 with volumes 100, 50, 30 give 100, 150, 150.
				switch (sgn)
				{
					case -1:
						swt -= volume[i];
						break;
					case 1:
						swt += volume[i];
						break;
				}

				OBV[i] = swt;
			}
			return true;
		}
	}
}
