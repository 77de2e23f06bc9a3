/*
 * Public local data source that forwards its members to the internal local implementation and
 * registers itself back on that implementation. It enumerates items by index through
 * GetItemAtIndex.
 */
using Infragistics.Controls.DataSource.Implementation;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Core.Controls.DataSource
{
    public class LocalDataSource : BaseDataSource, IExternalLocalDataSource, IEnumerable
    {
        public LocalDataSource() : this(new Infragistics.Controls.DataSource.Implementation.LocalDataSource())
        {
        }

        internal LocalDataSource( Infragistics.Controls.DataSource.Implementation.LocalDataSource impl ) : base(impl)
        {
            this.Implementation.ExternalLocalDataSource = this;
        }
        public IDataSourceLocalDataProvider ActualDataProvider { get { return this.Implementation.ActualDataProvider; } }
        public IDataSourceLocalDataProvider DataProvider { get { return this.Implementation.DataProvider; } set { this.Implementation.DataProvider = value; } }
        /// <summary>
        /// The cast through object reinterprets the shared base field, which holds the local
        /// implementation passed to the constructor.
        /// </summary>
        internal Infragistics.Controls.DataSource.Implementation.LocalDataSource Implementation { get { return (Infragistics.Controls.DataSource.Implementation.LocalDataSource)(object)_implementation; } }
        public IEnumerable ItemsSource { get { return this.Implementation.ItemsSource; } set { this.Implementation.ItemsSource = value; } }
        /// <summary>
        /// Returns a new provider on each call, independent of DataProvider.
        /// </summary>
        public IDataSourceLocalDataProvider ResolveDataProvider()
        {
            return new Infragistics.Controls.DataSource.Implementation.DataSourceLocalDataProvider();
        }
        public IEnumerator GetEnumerator()
        {
            // ActualCount is re-read on every step, so the loop follows count changes made during
            // enumeration.
            for(int i = 0; i < this.ActualCount; i++ )
            {
                yield return this.GetItemAtIndex( i );
            }
        }
        public override IDataSource Clone() 
        {
            // Clones the implementation and wraps the copy in a new wrapper, which links itself
            // back to that copy.
            return new LocalDataSource( (Infragistics.Controls.DataSource.Implementation.LocalDataSource)(object)this.Implementation.Clone() );
        }
    }
}
