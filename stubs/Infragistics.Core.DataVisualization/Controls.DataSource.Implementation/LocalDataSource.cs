// Stand-in: the local (in-memory) data-source engine: it reads the items of an ItemsSource through a local data provider.
using System.Collections;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.DataSource.Implementation
{
    internal class LocalDataSource : BaseDataSource, IDataSourceUpdateNotifier
    {
        private IDataSourceLocalDataProvider _dataProvider;
        private IDataSourceLocalDataProvider _actualDataProvider;
        private IEnumerable _itemsSource;

        internal Infragistics.Core.Controls.DataSource.LocalDataSource ExternalLocalDataSource { get; set; }

        public IDataSourceLocalDataProvider DataProvider
        {
            get { return _dataProvider; }
            set { _dataProvider = value; this.ActualDataProvider = value; }
        }

        public IDataSourceLocalDataProvider ActualDataProvider
        {
            get
            {
                if (_actualDataProvider == null && this.ExternalLocalDataSource != null)
                    this.ActualDataProvider = ((IExternalLocalDataSource)this.ExternalLocalDataSource).ResolveDataProvider();
                return _actualDataProvider;
            }
            private set
            {
                if (_actualDataProvider != null)
                    _actualDataProvider.UpdateNotifier = null;
                _actualDataProvider = value;
                if (value != null)
                {
                    value.UpdateNotifier = new ProviderNotifier(this);
                    value.ItemsSource = _itemsSource;
                }
                this.QueueAutoRefresh();
            }
        }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                if (this.ActualDataProvider != null)
                    this.ActualDataProvider.ItemsSource = value;
                this.QueueAutoRefresh();
            }
        }

        protected override IDataSourceDataProvider ActualBaseDataProvider { get { return this.ActualDataProvider; } }
        public override bool IsItemIndexLookupSupported { get { return true; } }

        protected override void RefreshInternalOverride()
        {
            var provider = this.ActualDataProvider;
            this.ActualCount = provider == null ? 0 : provider.ActualCount;
            this.OnSchemaChanged(provider == null ? null : provider.ActualSchema);
        }

        public override object GetItemAtIndex(int index)
        {
            return this.ActualDataProvider.GetItemAtIndex(index);
        }

        public override int IndexOfItem(object item)
        {
            return this.ActualDataProvider == null ? -1 : this.ActualDataProvider.IndexOfItem(item);
        }

        public override IDataSource Clone()
        {
            var clone = new Infragistics.Core.Controls.DataSource.LocalDataSource();
            this.CloneProperties(clone);
            clone.ItemsSource = this.ItemsSource;
            return clone;
        }

        void IDataSourceUpdateNotifier.RangeActualized(int startIndex, int endIndex) { }
        void IDataSourceUpdateNotifier.NotifySetItem(int index, object oldItem, object newItem) { this.NotifySetItem(index, oldItem, newItem); }
        void IDataSourceUpdateNotifier.NotifyClearItems() { this.ActualCount = 0; this.NotifyClearItems(); this.QueueAutoRefresh(); }
        void IDataSourceUpdateNotifier.NotifyInsertItem(int index, object newItem) { this.ActualCount++; this.NotifyInsertItem(index, newItem); }
        void IDataSourceUpdateNotifier.NotifyRemoveItem(int index, object oldItem) { this.ActualCount--; this.NotifyRemoveItem(index, oldItem); }

        /// <summary>Passes the provider's item changes on to this data source.</summary>
        private sealed class ProviderNotifier : IDataSourceDataProviderUpdateNotifier
        {
            private readonly IDataSourceUpdateNotifier _owner;
            public ProviderNotifier(IDataSourceUpdateNotifier owner) { _owner = owner; }
            public void NotifySetItem(int index, object oldItem, object newItem) { _owner.NotifySetItem(index, oldItem, newItem); }
            public void NotifyClearItems() { _owner.NotifyClearItems(); }
            public void NotifyInsertItem(int index, object newItem) { _owner.NotifyInsertItem(index, newItem); }
            public void NotifyRemoveItem(int index, object oldItem) { _owner.NotifyRemoveItem(index, oldItem); }
        }
    }
}
