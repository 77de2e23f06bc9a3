using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Used by series that only have a single value for the Y-Axis.
	/// This separation results in eliminating object creation for the series that support this feature.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)] 
	internal class SingleValuesHolder : ValuesHolder
	{
		/// <summary>
		/// The values that will be presented.
		/// </summary>
		public IList<double> Values { get; set; }

        /// <summary>
        /// Returns the count of values.
        /// </summary>
        public override int Count
        {
            get
            {
                // When Values is null, the count is 0 instead of an exception.
                if (Values != null)
                    return Values.Count;

                return 0;
            }
        }
	}
}
