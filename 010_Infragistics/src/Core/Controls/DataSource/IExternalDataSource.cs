using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides a shared interface to various IDataSource based adpaters.
    /// </summary>
    internal interface IExternalDataSource
    {
        /// <summary>
        /// Gets a value indicating whether is sorting supported.
        /// </summary>
        bool IsSortingSupportedOverride { get; }
        
        /// <summary>
        /// Gets a value indicating whether is filtering supported.
        /// </summary>
        bool IsFilteringSupportedOverride { get; }
        
        /// <summary>
        /// Gets a value indicating whether is grouping supported.
        /// </summary>
        bool IsGroupingSupportedOverride { get; }
    }
}
