/*
 * Vertical numeric axis that plots values as percent change from each series' reference value,
 * using a percent-change scaler and a renderer that adds percent signs.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Charts.Implementation
{
    [Infragistics.Portable.Runtime.TSWidgetIncludeDepends("System.Collections.Generic.IList`1")]
    internal class PercentChangeYAxis : NumericYAxis
    {
        protected internal override NumericScaler CreateScalerOverride()
        {
            return new VerticalPercentChangeScaler(this);
        }

        /// <summary>
        /// The range spans each series' spread from its reference value, in percent. A reference of
        /// 50 with a range of 40 to 80 gives -20 and +60. Series without a range, or with a NaN or
        /// zero reference, are skipped; if none qualify, min stays Double.MaxValue and max stays
        /// Double.MinValue.
        /// </summary>
        protected internal override AxisRange GetAxisRange()
        {
            double min = Double.MaxValue;
            double max = Double.MinValue;

            foreach (Series series in this.DirectSeries())
            {
                AxisRange range = series.GetRange(this);
                if (range != null)
                {
                    double baseValue = series.GetReferenceValue();
                    if (!Double.IsNaN(baseValue) && baseValue != 0)
                    {
                        double maximumPercent = range.Maximum - baseValue;
                        double minimumPercent = baseValue - range.Minimum;

                        double maxPercent = Math.Abs(maximumPercent / baseValue * 100);
                        double minPercent = Math.Abs(minimumPercent / baseValue * 100);

                        min = Math.Min(min, -minPercent);
                        max = Math.Max(max, maxPercent);

                    }
                }

            }

            return new AxisRange(min, max);
        }

        internal override NumericAxisRenderer InstantiateRenderer(AxisLabelManager labelManager)
        {
            return new PercentChangeAxisRenderer(labelManager);
        }
    }
}
