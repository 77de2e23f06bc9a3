using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents information about a section in a data source's sections collection.
    /// </summary>
    [DontHide,JsonAPIWidget]
    public interface ISectionInformation
    {

        /// <summary>
        /// Gets the section start index.
        /// </summary>
        int StartIndex { get; }

        /// <summary>
        /// Gets the section end index.
        /// </summary>
        int EndIndex { get; }

        /// <summary>
        /// Gets the group key properties.
        /// </summary>
        string[] GroupKeyProperties { get; }

        /// <summary>
        /// Gets the corresponding group key values.
        /// </summary>
        object[] GroupKeyValues { get; }

        /// <summary>
        /// Gets the summary results for this section.
        /// </summary>
        ISummaryResult[] SummaryResults { get; }

    }
}
