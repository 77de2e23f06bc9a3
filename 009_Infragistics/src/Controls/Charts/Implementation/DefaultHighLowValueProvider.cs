/*
 * Supplies empty high and low value lists, and each property read builds a new empty list.
 */
using System.Collections.Generic;
using Infragistics.Core.FastData;
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class DefaultHighLowValueProvider : IHasHighLowValueCategory
	{
		public IList<double> HighColumn => new List<double>();
		public IList<double> LowColumn => new List<double>();
	}
}
