/*
 * Stands in as a single-value category source whose value column is always empty.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Controls.Charts.Implementation
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class DefaultSingleValueProvider : IHasSingleValueCategory
	{
		#region IHasSingleValueCategory Members

		public IList<double> ValueColumn
		{
			// Each read builds a new list, so changes to one result never reach the next.
			get { return new List<double>(); }
		}

		#endregion
	}
}
