using System.Linq;

namespace Infragistics.Controls.Charts.Util
{
    /// <summary>
    /// Specifies the type of change that occurred in the data source.
    /// </summary>
    public enum ItemsSourceAction
    {
        /// <summary>
        /// One or more items were removed from the data source.
        /// </summary>
        Remove,

        /// <summary>
        /// One or more items were inserted into the data source.
        /// </summary>
        Insert,

        /// <summary>
        /// One or more items were replaced in the data source.
        /// </summary>
        Replace,

        /// <summary>
        /// One or more values were changed in existing items of the data source.
        /// </summary>
        Change,

        /// <summary>
        /// One or more items were added to or removed from the data source.
        /// </summary>
        Reset
    }
}
