using System.Collections;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides an interface that allows custom local data providers to be implemented.
    /// </summary>
    [DontHide, TSWidget]
    public interface IDataSourceLocalDataProvider : IDataSourceDataProvider, IDataSourceSupportsIndexedAccess
    {
        /// <summary>
        /// Gets or sets the source of the items.
        /// </summary>
        IEnumerable ItemsSource { get; set; }
    }
}
