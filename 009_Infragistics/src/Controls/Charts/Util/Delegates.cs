using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Util {
    /// <summary>
    /// An event handler type for comparing two values.
    /// </summary>
    /// <remarks>
    /// Implement this delegate signature to return an integer value indicating the result of
    /// comparing the two values passed in as parameters. The comparison can be used for sorting
    /// and in some instances when searching a list.
    /// </remarks>
    /// <param name="i1">First int32 value for comparison.</param>
    /// <param name="i2">Second int32 value for comparison.</param>
    /// <returns>An integer value that expresses the result of the comparison. A
    /// value &lt; 0 means that <paramref name="i1"/> is logically &lt; <paramref name="i2"/>.
    /// A value of 0 means that <paramref name="i1"/> and <paramref name="i2"/> are
    /// logically equivalent. A value &gt; 0 means that <paramref name="i1"/> is logically
    /// &gt; <paramref name="i2"/>.</returns>
    public delegate int IntColumnComparison(int i1, int i2);

    #region BezierPointComparison
    /// <summary>
    /// An event handler type for comparing segments of a bezier curves.
    /// </summary>
    /// <remarks>
    /// Implement this delegate signature to return an integer value indicating the result of
    /// comparing a BezierPoint to either the next or the following point in a set.
    /// This indicates whether the p is in the segment or not.
    /// </remarks>
    /// <param name="p">The BezierPoint to compare.</param>
    /// <returns>An integer value whose sign indicates wither p needs to search in a segment located lower
    /// or higher in the array of BezierPoints on which the binarysearch needs to be applied.
    /// </returns>
    /// <seealso cref="BezierPoint"/>
    internal delegate int BezierPointComparison(BezierPoint p);
    #endregion // BezierPointComparison

}
