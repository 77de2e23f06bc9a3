using System.Collections.Generic;

namespace Infragistics.Core.FastData
{
    //	Summary:	Optimized numeric item property value interface.
    /// <summary>
    /// Represents the content of a column of the fast items source in a linear way.
    /// </summary>
    /// <typeparam name="T">The data type of the column.</typeparam>
    public interface IFastItemColumn<T> : IList<T>, IFastItemColumnPropertyName, IGetItemAtIndex
    {
        /// <summary>
        /// Gets the minimum value in this column
        /// </summary>
        T Minimum { get; }

        /// <summary>
        /// Gets the maximum value in this column
        /// </summary>
        T Maximum { get; }

        /// <summary>
        /// Gets a value that indicates whether the column may contain unknown (null) values.
        /// </summary>
        bool MayContainUnknowns { get; }
    }
}
