/*
 * Computes ease of movement from the high, low and volume columns. Each item after the first
 * compares its high/low midpoint with the previous item's midpoint. That move is divided by a
 * scale of volume / 10000 / (high - low), and both divisions go through MakeSafe. The first item
 * has no predecessor and is set to zero.
 */
using Infragistics.Core.Charts;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation.CalculationStrategies
{
    internal class EaseOfMovementIndicatorStrategy : IndicatorCalculationStrategy
    {
        public override IList<string> BasedOn(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            return new List<string> { "HighColumn", "LowColumn", "VolumeColumn" };
        }

        public override bool CalculateIndicator(FinancialCalculationDataSource dataSource, FinancialCalculationSupportingCalculations supportingCalculations)
        {
            var result = dataSource.IndicatorColumn;
            var high = dataSource.HighColumn;
            var low = dataSource.LowColumn;
            var volume = dataSource.VolumeColumn;
            var itemCount = dataSource.Count;

            // A count of zero writes nothing. The loop below starts at 1, so a single item yields
            // only this zero.
            if (itemCount > 0)
            {
                result[0] = 0.0; // Set first value to zero
            }

            for (int i = 1; i < itemCount; i++)
            {
                // Distance Moved
                var midpoint = (high[i] + low[i]) / 2.0;
                var prevMidpoint = (high[i - 1] + low[i - 1]) / 2.0;
                var distanceMoved = midpoint - prevMidpoint;

                // Daily Scale
                var scale = 10000.0;
                var dailyScale = supportingCalculations.MakeSafe(volume[i] / scale / (high[i] - low[i]));

                // Ease Of Movement
                var value = supportingCalculations.MakeSafe(distanceMoved / dailyScale);
                result[i] = value;
            }

            return true;
        }
    }
}
