using System.Collections.Generic;
using System.Linq;

using System.Collections;
using Infragistics.Controls.DataSource.Implementation;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents a data source that provides data from independent pages of data.
    /// </summary>
    /// <remarks>
    /// This type of data source allows the developer to provide data for the source by asynchronously supplying pages
    /// of data as the source requests the data. This type of source is critical for loading large data sets
    /// as the developer doesn't have to supply all data for the data source, only what is requested of the
    /// data source, which is generally only a set number of pages needed for the view.
    /// </remarks>
    public class VirtualDataSource : BaseDataSource, IExternalVirtualDataSource, IEnumerable
    {
        internal VirtualDataSource( Infragistics.Controls.DataSource.Implementation.VirtualDataSource impl ) : base(impl)
        {
            // Sets again the same back-reference the base constructor already set, then adds the
            // virtual-specific one.
            Implementation.ExternalDataSource = this;
            Implementation.ExternalVirtualDataSource = this;
        }
        public VirtualDataSource() : this(new Infragistics.Controls.DataSource.Implementation.VirtualDataSource())
        {
        }
        
        /// <summary>
        /// Gets the data provider that is being currently used to provide pages of data.
        /// </summary>
        public IDataSourceVirtualDataProvider ActualDataProvider { get { return Implementation.ActualDataProvider; } }
        /// <summary>
        /// Gets the actual page size that is being used by this virtual data source.
        /// </summary>
        public int ActualPageSize { get { return Implementation.ActualPageSize; } }
        /// <summary>
        /// Gets or sets the data provider to be used to provide pages of data.
        /// </summary>
        public IDataSourceVirtualDataProvider DataProvider { get { return Implementation.DataProvider; } set { Implementation.DataProvider = value; } }
        internal Infragistics.Controls.DataSource.Implementation.VirtualDataSource Implementation { get { return (Infragistics.Controls.DataSource.Implementation.VirtualDataSource)(object)_implementation; } }
        /// <summary>
        /// Gets or sets the maximum number of pages to cache for this virtual data source.
        /// </summary>
        public int MaxCachedPages { get { return Implementation.MaxCachedPages; } set { Implementation.MaxCachedPages = value; } }
        /// <summary>
        /// Gets or sets the requested page size to be used by this virtual data source.
        /// </summary>
        public int PageSizeRequested { get { return Implementation.PageSizeRequested; } set { Implementation.PageSizeRequested = value; } }
        /// <summary>
        /// Forwards to the engine; the meaning of the count is defined there.
        /// </summary>
        public int GetUnrealizedCount()
        {
            return this.Implementation.GetUnrealizedCount();
        }
        /// <summary>
        /// Override this method to provide a data provider for a specialized implementation of a virtual data source.
        /// </summary>
        /// <remarks>
        /// This method will only be called if <see cref="DataProvider" /> is <c>null</c>. In this case, this method will also be called only once unless
        /// <see cref="ResolveDataProvider" /> is called directly.
        /// </remarks>
        protected virtual IDataSourceVirtualDataProvider ResolveDataProviderOverride()
        {
            return null;
        }
        /// <summary>
        /// Resolves the data provider for this virtual data source.
        /// </summary>
        public IDataSourceVirtualDataProvider ResolveDataProvider()
        {
            // Returns null unless a derived class overrides ResolveDataProviderOverride.
            return ResolveDataProviderOverride();
        }
        /// <summary>
        /// Resets the cache for this virtual data source, usually because schema or data source changes.
        /// </summary>
        public void ResetCache()
        {
            // Does nothing unless a derived class overrides ResetCacheOverride.
            ResetCacheOverride();
        }
        /// <summary>
        /// Overriden by derived classes that want to reset the cache when necessary.
        /// </summary>
        protected virtual void ResetCacheOverride() { }
        public IEnumerator GetEnumerator()
        {
            // Enumerating pages through the source: once the index passes the initial window, the
            // requested visible range moves forward one row per item so pages ahead are requested
            // as the loop reaches them.
            int pageSize = this.ActualPageSize;
            int desiredFirstIndex = 0;
            // With a page size of 50 the window starts at 0 to 50; at i = 51 it becomes 1 to 51,
            // then 2 to 52, and so on.
            int desiredLastIndex = desiredFirstIndex + pageSize;
            for (int i = 0; i < this.ActualCount; i++)
            {
                yield return this.GetItemAtIndex(i);
                // Items not yet loaded may come back as placeholders, since the window only moves
                // after the item has been read.
                if (i > desiredLastIndex)
                {
                    desiredFirstIndex = desiredFirstIndex + 1;
                    desiredLastIndex = desiredLastIndex + 1;
                    this.FirstVisibleIndexRequested = desiredFirstIndex;
                    this.LastVisibleIndexRequested = desiredLastIndex;
                }
            }
        }
    }
}
