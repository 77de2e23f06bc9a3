using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// attribute that contains intent value for property
    /// </summary>
    public interface IDataIntentAttribute
    {
        /// <summary>
        /// Gets the intent.
        /// </summary>
        /// <value>The intent.</value>
        string Intent { get; }
    }
}
