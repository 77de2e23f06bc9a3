/*
 * Holds high and low value lists, and counts only as many items as both lists can pair up.
 */
using System;
using System.Collections.Generic;
using Infragistics.Core.FastData;
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class HighLowValuesHolder : ValuesHolder
	{
		public IList<double> HighValues { get; set; }
		public IList<double> LowValues { get; set; }
		public override int Count
		{
			get
			{
				// A missing list means no pairs. Otherwise the shorter list decides, so 10 highs
				// and 8 lows give a Count of 8.
				if (HighValues == null || LowValues == null)
					return 0;
				return Math.Min(HighValues.Count, LowValues.Count);
			}
		}
	}
}
