/*
 * Maps percent-change values to vertical pixel positions and back. Range calculation is delegated
 * to AutoRangeCalculator with the axis given at construction. Scaling uses NumericScaler's cached
 * minimum and range.
 */
using System;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class VerticalPercentChangeScaler : NumericScaler
	{
		private PercentChangeYAxis Axis { get; set; }

		public VerticalPercentChangeScaler(PercentChangeYAxis axis)
		{
			this.Axis = axis;
		}

		public override void CalculateRange(NumericAxisBase target, double minimumValue, double maximumValue, out double actualMinimumValue, out double actualMaximumValue)
		{
			AutoRangeCalculator.CalculateRange(this.Axis, minimumValue, maximumValue, false, -1, out actualMinimumValue, out actualMaximumValue);
		}

		public override double GetScaledValue(double unscaledValue, Infragistics.Controls.Charts.Implementation.ScalerParams p)
		{
            double percentChange;
            // A NaN reference means the input is taken as a percent already.
            if (double.IsNaN(p.ReferenceValue))
            {
                percentChange = unscaledValue;
            }
            else
            {
                // Reference 50 and value 60 give 20. Because of Math.Abs, a move from -50 to -40
                // also gives 20.
                percentChange = (unscaledValue - p.ReferenceValue) / Math.Abs(p.ReferenceValue) * 100d;
            }

            double val = (percentChange - this.CachedActualMinimumValue) / this.ActualRange;

			// Unless the axis is inverted, the fraction is flipped so that larger values sit
			// nearer the top, where pixel Y is smaller.
			if (!p.IsInverted)
			{
				val = 1d - val;
			}

			return p.ViewportRect.Top + p.ViewportRect.Height * (val - p.WindowRect.Top) / p.WindowRect.Height;
		}



		/// <summary>
		/// Reverses only the viewport, window and flip steps, so the result is on the percent
		/// scale.
		/// </summary>
		public override double GetUnscaledValue([TreatAsPX] double scaledValue, Infragistics.Controls.Charts.Implementation.ScalerParams p)
		{
			double val = p.WindowRect.Top + p.WindowRect.Height * (scaledValue - p.ViewportRect.Top) / p.ViewportRect.Height;

			if (!p.IsInverted)
			{
				val = 1d - val;
			}

			return this.CachedActualMinimumValue + val * this.ActualRange;

		}
	}
}
