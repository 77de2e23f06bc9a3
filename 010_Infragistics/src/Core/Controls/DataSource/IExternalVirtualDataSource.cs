using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Provides a thin wrapper for virtual data.
    /// </summary>
    internal interface IExternalVirtualDataSource
    {
        /// <summary>
        /// Resolves the data provider.
        /// </summary>
        /// <returns></returns>
        IDataSourceVirtualDataProvider ResolveDataProvider();

        /// <summary>
        /// Resets the cache.
        /// </summary>
        void ResetCache();
    }
}
