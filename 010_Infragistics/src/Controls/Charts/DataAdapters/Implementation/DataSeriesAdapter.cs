using Infragistics.Core.Controls.Charts.DataAdapters;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Controls.Charts.DataAdapters.Implementation
{
	/// <summary>
	/// Runs rules over ItemsSource to build candidate series, then filters them and syncs
	/// DataSeries to the result. Every input change, rule change or provider change leads to a full
	/// Refresh.
	/// </summary>
	[Infragistics.Portable.Runtime.Widget]
    [JSClientName("DataSeriesAdapterImplementation")]
	[TSClientName("DataSeriesAdapterImplementation")]
	[TSIgnore]
	[DontObfuscate]
    internal class DataSeriesAdapter : IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
    {
		
		WeakReference _xfExternalObject;
		/// <summary>
		/// Weak so the adapter never keeps its external wrapper alive. Reads return null after the
		/// wrapper is collected.
		/// </summary>
		internal object XfExternalObject
		{
			get
			{
				if (_xfExternalObject == null)
					return null;

				return _xfExternalObject.Target;
			}
			set
			{
				this._xfExternalObject = value == null ? null : new WeakReference(value);
			}
		}
		
		object IXFWidgetInternalObject.XFExternalObject
		{
			get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}

		[WFWidget()]
		internal object ExternalObject;

		object IWidgetInternalObject.ExternalObject
		{
			[WFWidget()]
			get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		}
		
		internal virtual void OnEventChanged(string eventName)
		{
		}
		/// <summary>
		/// Keyed by each provider's ItemsSource. It only holds providers built by the last Refresh,
		/// and the Notify* methods forward only to these.
		/// </summary>
		private Dictionary<object, IDataSourceLocalDataProvider> _cachedProviders = new Dictionary<object, IDataSourceLocalDataProvider>();

        /// <summary>
        /// Set while Refresh runs so that schema changes raised by providers during the run do not
        /// start a nested Refresh.
        /// </summary>
        private bool _duringRefresh;
        
        /// <summary>
        /// Creates an instance of the adapter
        /// </summary>
        public DataSeriesAdapter()
        {
            this.Rules = new DataSeriesAdapterRuleCollection();
            this.DataSeries = new DataSeriesCollection();
            // Default rules are added before CollectionChanged is hooked, so filling them does not
            // trigger a Refresh inside the constructor.
            this.PopulateDefaultRules(this.Rules);

            this.Rules.CollectionChanged += Rules_CollectionChanged;
        }

        internal Func<string, string> Localizer { get; set; }

        internal string Localize(string localizationId, string defaultString)
        {
            var result = string.Empty;
            // A missing localizer, or one that returns null or empty, falls back to defaultString.
            if (this.Localizer != null)
            {
                result = this.Localizer(localizationId);
            }

            if (string.IsNullOrEmpty(result))
            {
                return defaultString;
            }

            return result;
        }

        private void PopulateDefaultRules(DataSeriesAdapterRuleCollection rules)
        {
            rules.Add(new Infragistics.Core.Controls.Charts.DataAdapters.Rules.SimpleCategorySeriesRule());
            rules.Add(new Infragistics.Core.Controls.Charts.DataAdapters.Rules.SimpleScatterSeriesRule());
            rules.Add(new Infragistics.Core.Controls.Charts.DataAdapters.Rules.SubCollectionsRule());
        }

        /// <summary>
        /// Any add, remove or replace of a rule reruns every rule from scratch.
        /// </summary>
        private void Rules_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.Refresh();
        }

        internal IExternalDataSeriesAdapter ExternalAdapter
        {
            get { return (IExternalDataSeriesAdapter)((IWidgetInternalObject)this).ExternalObject; }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region ItemsSource
        internal const string ItemsSourcePropertyName = "ItemsSource";

        /// <summary>
        /// Gets or sets the items source objects to use to generate the series.
        /// </summary>
        [JAVASuppressWidgetMember]
        public IEnumerable ItemsSource
        {
            get
            {
                return this._itemsSource;
            }
            set
            {
                IEnumerable oldValue = this._itemsSource;
                this._itemsSource = value;
                // Reference comparison: assigning a different object always refreshes, even with
                // equal contents. Mutating the current collection in place does not refresh.
                if (oldValue != this._itemsSource)
                {
                    this.OnPropertyUpdated(ItemsSourcePropertyName, oldValue, this._itemsSource);
                }
            }
        }
        private IEnumerable _itemsSource;
        #endregion // ItemsSource
        #region SupportedSeriesTypes
        internal const string SupportedSeriesTypesPropertyName = "SupportedSeriesTypes";

        /// <summary>
        /// If present, any series generated by the adapter that is not one of these types will be removed.
        /// </summary>
        public DataSeriesType[] SupportedSeriesTypes
        {
            get
            {
                return this._supportedSeriesTypes;
            }
            set
            {
                DataSeriesType[] oldValue = this._supportedSeriesTypes;
                this._supportedSeriesTypes = value;
                // Reference comparison: a new array with the same types still refreshes, and
                // editing the existing array in place does not.
                if (oldValue != this._supportedSeriesTypes)
                {
                    this.OnPropertyUpdated(SupportedSeriesTypesPropertyName, oldValue, this._supportedSeriesTypes);
                }
            }
        }
        private DataSeriesType[] _supportedSeriesTypes;
        #endregion // SupportedSeriesTypes
        #region IncludedProperties
        internal const string IncludedPropertiesPropertyName = "IncludedProperties";

        /// <summary>
        /// A list of the names of the properties to process for series.  If null or empty, all properties will be processed.
        /// </summary>
        public string[] IncludedProperties
        {
            get
            {
                return this._includedProperties;
            }
            set
            {
                string[] oldValue = this._includedProperties;
                this._includedProperties = value;
                if (oldValue != this._includedProperties)
                {
                    this.OnPropertyUpdated(IncludedPropertiesPropertyName, oldValue, this._includedProperties);
                }
            }
        }
        private string[] _includedProperties;
        #endregion // IncludedProperties
        #region ExcludedProperties
        internal const string ExcludedPropertiesPropertyName = "ExcludedProperties";

        /// <summary>
        /// A list of the names of properties to exclude when generating series.  If IncludedProperties is non-null, this property has no affect.
        /// </summary>
        public string[] ExcludedProperties
        {
            get
            {
                return this._excludedProperties;
            }
            set
            {
                string[] oldValue = this._excludedProperties;
                this._excludedProperties = value;
                if (oldValue != this._excludedProperties)
                {
                    this.OnPropertyUpdated(ExcludedPropertiesPropertyName, oldValue, this._excludedProperties);
                }
            }
        }
        private string[] _excludedProperties;
        #endregion // ExcludedProperties

        /// <summary>
		/// The collection of rules that this adapter knows about
		/// </summary>
        [SuppressWidgetMember]
        public DataSeriesAdapterRuleCollection Rules { get; private set; }

		/// <summary>
		/// The collection of the series that this adapter knows about
		/// </summary>
        [SuppressWidgetMember]
        public DataSeriesCollection DataSeries { get; private set; }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property that has been updated.</param>
        /// <param name="oldValue">The old value of the property.</param>
        /// <param name="newValue">The new value of the property.</param>
        protected void OnPropertyUpdated(string propertyName, object oldValue, object newValue)
        {
            // The override runs first, so PropertyChanged listeners already see the regenerated
            // DataSeries.
            this.PropertyUpdatedOverride(propertyName, oldValue, newValue);

            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This is the method called when a property on this adapter is updated.
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <param name="oldValue">The old value</param>
        /// <param name="newValue">The new value</param>
        protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
        {
            if (propertyName == DataSeriesAdapter.ItemsSourcePropertyName)
            {
                this.Refresh();
            }
            else if (propertyName == DataSeriesAdapter.SupportedSeriesTypesPropertyName)
            {
                this.Refresh();
            }
            else if (propertyName == DataSeriesAdapter.IncludedPropertiesPropertyName)
            {
                this.Refresh();
            }
            else if (propertyName == DataSeriesAdapter.ExcludedPropertiesPropertyName)
            {
                this.Refresh();
            }
        }

        /// <summary>
        /// This method will invoke all rules on the incoming data source to regenerate the meta data.
        /// </summary>
        public void Refresh()
        {
            _duringRefresh = true;
            // Detaches the old providers before new ones are fetched. Without this, stale
            // providers would keep calling back into this adapter.
            this.ClearCachedProviders();
            DataSeriesAdapterRunContext context = new DataSeriesAdapterRunContext(this);
            IDataSourceLocalDataProvider provider = GetProvider(this.ItemsSource);
            // The root has no parent and no sub-path listener. Only schema changes and the Notify*
            // forwarding apply to it.
            CacheProvider(provider, null, false);
            context.PushDataSource(provider);
            this.RunRules(context);

            // Filtering runs only after all rules have finished, so it sees every candidate series
            // at once.
            this.UpdateDataSeries(context);
            _duringRefresh = false;
        }
        private void ClearCachedProviders()
        {
            foreach (object source in _cachedProviders.Keys)
            {
                IDataSourceLocalDataProvider tempProvider = _cachedProviders[source];
                // Clearing the notifier and the schema handler stops callbacks from providers that
                // are about to be dropped.
                tempProvider.UpdateNotifier = null;
                tempProvider.SchemaChanged -= Provider_SchemaChanged;
            }
            _cachedProviders.Clear();
        }

        private void UpdateDataSeries(DataSeriesAdapterRunContext context)
        {
            // Order matters: unsupported types are dropped first, so a duplicate of an unsupported
            // type cannot win and then be removed.
            this.RemoveUnsupported(context);
            this.RemoveDuplicates(context);
            this.SyncDataSeries(context);
        }

        private void RemoveUnsupported(DataSeriesAdapterRunContext context)
        {
            bool removeDefault = true;
            if (this.RemovingUnsupported != null)
            {
                var args = new DataSeriesAdapterRunEventArgs { RunContext = context };
                this.RemovingUnsupported(this, args);
                // A handler that sets Handled skips the built-in filtering entirely.
                removeDefault = !args.Handled;
            }

            if (removeDefault)
            {
                // A null SupportedSeriesTypes keeps every series. An empty array removes them all.
                if (this.SupportedSeriesTypes == null)
                {
                    return;
                }

                var supportedSet = new HashSet<DataSeriesType>();
                for (int i = 0; i < this.SupportedSeriesTypes.Length; i++)
                {
                    supportedSet.Add(this.SupportedSeriesTypes[i]);
                }

                // Walks backwards so that removing a series does not shift the ones still to be
                // checked.
                for (int i = context.GetDataSeriesCount() - 1; i >= 0; i--)
                {
                    DataSeries series = context.GetDataSeriesAt(i);
                    if (!supportedSet.Contains(series.SuggestedSeries))
                    {
                        context.RemoveDataSeries(series);
                    }
                }
            }
        }

        private void SyncDataSeries(DataSeriesAdapterRunContext context)
        {
            int i = 0;
            // Math.Min is re-evaluated on every pass because RemoveAt shrinks DataSeries. Example:
            // DataSeries [A,B,C] and run [A,C]: A matches, B is removed, C then matches at index
            // 1, and nothing is left to insert or trim.
            for (; i < Math.Min(this.DataSeries.Count, context.GetDataSeriesCount()); i++)
            {
                if (!this.DataSeries[i].Equals(context.GetDataSeriesAt(i)))
                {
                    this.DataSeries.RemoveAt(i);
                    // Stays on the same index so the item that shifted into it is compared next.
                    i--;
                }
            }

            // Appends the run's remaining series in run order.
            for (; i < context.GetDataSeriesCount(); i++)
            {
                this.DataSeries.Insert(i, context.GetDataSeriesAt(i));
            }

            // The decrement and increment cancel out, so i stays fixed and each pass removes the
            // item at i until DataSeries.Count equals i.
            for (; i < this.DataSeries.Count; i--, i++)
            {
                this.DataSeries.RemoveAt(i);
            }
        }

        /// <summary>
		/// Event that occurs when series are being removed based on SupportedSeriesTypes.
		/// </summary>
        public event DataSeriesAdapterRunEventHandler RemovingUnsupported;

        /// <summary>
        /// Event that occurs when there are duplicate series, and before they are removed.
        /// </summary>
        public event DataSeriesAdapterRemovingDuplicatesEventHandler RemovingDuplicates;

        private void RemoveDuplicates(DataSeriesAdapterRunContext context)
        {
            Dictionary<string, List<DataSeries>> dups = new Dictionary<string, List<DataSeries>>();
            // first get a list of duplicates
            for (int i = 0; i < context.GetDataSeriesCount(); i++)
            {
                DataSeries series = context.GetDataSeriesAt(i);
                IList<DataSeriesMemberPathHint> hints = series.GetAllPathHints();
                for (int j = 0; j < hints.Count; j++)
                {
                    // Label and date members are skipped, so series sharing an axis member are not
                    // counted as duplicates.
                    if (hints[j].Intent != DataSeriesIntent.AxisLabelValue && hints[j].Intent != DataSeriesIntent.AxisDateValue) // skip label and time paths
                    {
                        // The key is prefixed with the series' DataPath. The same member name
                        // under two different sub-collections therefore gives two separate keys.
                        var path = (series.DataPath != null ? series.DataPath + "." : "") + hints[j].Path;
                        if (hints[j].Intent == DataSeriesIntent.GenerationInput)
                        {
                            // special case to handle funnel charts
                            path = hints[j].Path;
                        }

                        if (!dups.ContainsKey(path))
                        {
                            dups[path] = new List<DataSeries>();
                        }

                        dups[path].Add(series);
                    }
                }
            }

            // now remove any series that match any duplicates
            foreach (string key in dups.Keys)
            {
                if (dups[key].Count > 1)
                {
                    // The handler gets a copy, so changes it makes to MatchingSeries do not alter
                    // the list used for removal below.
                    DataSeries[] matches = new DataSeries[dups[key].Count];
                    var duplicates = dups[key];
                    var dupCount = duplicates.Count;
                    for (int i = 0; i < dupCount; i++)
                    {
                        matches[i] = duplicates[i];
                    }

                    bool removeDuplicates = true;
                    if (this.RemovingDuplicates != null)
                    {
                        // notify user that we have duplicates
                        var args = new DataSeriesAdapterRemovingDuplicatesEventArgs { DuplicatePath = key, RunContext = context, MatchingSeries = matches };
                        this.RemovingDuplicates(this, args);
                        removeDuplicates = !args.Handled;
                    }

                    if (removeDuplicates)
                    {
                        // remove all but the highest priority duplicate
                        int highestPriority = -1;
                        DataSeries highestSeries = null;

                        for (int i = 0; i < dupCount; i++)
                        {
                            DataSeries series = duplicates[i];
                            // Strictly greater, so on equal priority the earliest series in run
                            // order is kept. If every priority is -1 or less, none is picked and
                            // all of them are removed.
                            if (series.Priority > highestPriority)
                            {
                                highestPriority = series.Priority;
                                highestSeries = series;
                            }
                        }

                        for (int i = 0; i < dupCount; i++)
                        {
                            DataSeries series = duplicates[i];
                            if (series != highestSeries)
                            {
                                // A series can appear under several paths and may be removed
                                // because of any one of them.
                                context.RemoveDataSeries(series);
                            }
                        }
                    }
                }
            }
        }

        private void RunRules(DataSeriesAdapterRunContext context)
        {
            for (int j = 0; j < this.Rules.Count; j++)
            {
                RunRule(context, this.Rules[j]);
            }
        }

        private void RunRule(DataSeriesAdapterRunContext context, IDataSeriesAdapterRule rule)
        {
            rule.Evaluate(context);
        }

        internal IDataSourceLocalDataProvider GetProvider(object dataSource)
        {
            // A null source bypasses the cache lookup, which cannot take null keys, and always
            // goes to the external adapter.
            if (dataSource != null && this._cachedProviders.ContainsKey(dataSource))
            {
                return this._cachedProviders[dataSource];
            }

            return this.ExternalAdapter.GetDataProvider(dataSource);
        }

        /// <summary>
        /// Pushes and pops must stay balanced. The path is pushed after the data source and popped
        /// before it, so sibling rules see the parent state restored.
        /// </summary>
        internal void RecurseRules(DataSeriesAdapterRunContext context, object subDataSource, string subPath, bool listenForSubPathChanges)
        {
            IDataSourceLocalDataProvider provider = GetProvider(subDataSource);
            CacheProvider(provider, context.GetCurrentDataSource(), listenForSubPathChanges);
            context.PushDataSource(provider);
            context.PushPath(subPath);
            this.RunRules(context);
            context.PopPath();
            context.PopDataSource();
        }
        private void CacheProvider(IDataSourceLocalDataProvider provider, IDataSourceLocalDataProvider parentProvider, bool listenOnSub)
        {
            // Caching the same ItemsSource twice in one run keeps a single entry. A provider
            // with no ItemsSource is not cached but is still subscribed.
            if (provider.ItemsSource != null)
                _cachedProviders[provider.ItemsSource] = provider;

            provider.SchemaChanged -= Provider_SchemaChanged;
            provider.SchemaChanged += Provider_SchemaChanged;

            if(parentProvider != null)
            {
                DataSeriesAdapterUpdateNotifier parentNotifier = new DataSeriesAdapterUpdateNotifier(this, provider);
                // Assigning replaces any notifier the parent already had, so only the latest child
                // provider is recorded on it.
                parentProvider.UpdateNotifier = parentNotifier;
            }
            if (listenOnSub)
            {
                DataSeriesAdapterUpdateNotifier subNotifier = new DataSeriesAdapterUpdateNotifier(this, provider);
                provider.UpdateNotifier = subNotifier;
            }
        }

        private void Provider_SchemaChanged(object sender, DataSourceDataProviderSchemaChangedEventArgs args)
        {
            if(!_duringRefresh)
            {
                this.Refresh();
            }
        }

        /// <summary>
        /// Item-level changes rebuild everything. The index and the items are not used.
        /// </summary>
        internal void OnProviderCleared(IDataSourceLocalDataProvider _provider)
        {
            this.Refresh();
        }

        internal void OnProviderItemInserted(IDataSourceLocalDataProvider _provider, int index, object newItem)
        {
            this.Refresh();
        }

        internal void OnProviderItemRemoved(IDataSourceLocalDataProvider _provider, int index, object oldItem)
        {
            this.Refresh();
        }

        internal void OnProviderItemSet(IDataSourceLocalDataProvider _provider, int index, object oldItem, object newItem)
        {
            this.Refresh();
        }

        /// <summary>
        /// Identifies that the clear items operation will need to occur against a given data source in its current state.
        /// </summary>
        /// <param name="dataSource"></param>
        public void NotifyClearItems(object dataSource)
        {
            // Only sources cached by the last Refresh are forwarded. Other sources are ignored,
            // and a null dataSource makes ContainsKey throw.
            if(_cachedProviders.ContainsKey(dataSource))
            {
                _cachedProviders[dataSource].NotifyClearItems();
            }
        }

        /// <summary>
        /// Identifies that an item will be inserted at some index against a given data source in its current state.
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="index"></param>
        /// <param name="newItem"></param>
        public void NotifyInsertItem(object dataSource, int index, object newItem)
        {
            if (_cachedProviders.ContainsKey(dataSource))
            {
                _cachedProviders[dataSource].NotifyInsertItem(index, newItem);
            }
        }

        /// <summary>
        /// Identifies that an item will be removed at some index against a given data source in its current state.
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="index"></param>
        /// <param name="oldItem"></param>
        public void NotifyRemoveItem(object dataSource, int index, object oldItem)
        {
            if (_cachedProviders.ContainsKey(dataSource))
            {
                _cachedProviders[dataSource].NotifyRemoveItem(index, oldItem);
            }
        }

        /// <summary>
        /// Identifies that an item will be replaced at some index against a given data source in its current state.
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="oldItem"></param>
        /// <param name="newItem"></param>
        public void NotifySetItem(object dataSource, int index, object oldItem, object newItem)
        {
            if (_cachedProviders.ContainsKey(dataSource))
            {
                _cachedProviders[dataSource].NotifySetItem(index, oldItem, newItem);
            }
        }
    }
}
