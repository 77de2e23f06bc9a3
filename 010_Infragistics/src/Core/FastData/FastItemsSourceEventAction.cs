using System.ComponentModel;

namespace Infragistics.Core.FastData
{
    /// <summary>
    /// Informational constants to characterize the semantics of a fast items source event.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
	public enum FastItemsSourceEventAction
    {
		/// <summary>
		/// Items were removed.
		/// </summary>
        Remove,
		/// <summary>
		/// Items were inserted.
		/// </summary>
        Insert,
		/// <summary>
		/// Items were replaced.
		/// </summary>
        Replace,
        /// <summary>
        /// Items were changed.
        /// </summary>
        Change,
		/// <summary>
		/// The contents were reset.
		/// </summary>
        Reset
    }
}
