using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides a thin wrapper for local diata.
    /// </summary>
    internal interface IExternalLocalDataSource
    {
        /// <summary>
        /// Resolves the data provider.
        /// </summary>
        /// <returns></returns>
        IDataSourceLocalDataProvider ResolveDataProvider();
    }
}
