/*
 * Carries the calculator that a ProvideCalculator handler supplies; SummaryDescription reads it
 * back after raising the event.
 */
using SummaryCalculator = Infragistics.Core.Controls.DataSource.SummaryCalculator;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
	[Widget]
	public class ProvideCalculatorEventArgs
	{
		public SummaryCalculator Calculator
		{
			get;
			set;
		}
	}
}
