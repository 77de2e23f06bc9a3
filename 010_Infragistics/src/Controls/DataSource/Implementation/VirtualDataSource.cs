/*
 * Presents rows that a provider loads page by page as one flat, indexable list, and adds section
 * headers, footers and summary rows when the provider reports groups and summaries. A prediction
 * engine, created in the constructor, follows the requested visible range and calls back into
 * AddCandidate and RemoveCandidate. Those calls turn view pages into provider pages, count the
 * references to each page, and add a page request to the provider the first time a page is needed.
 * Loaded pages arrive through the provider's PageLoaded callback and go into a bounded LRU cache.
 * Each one can set the schema, summaries, sections and count before listeners hear which range
 * became available. Property changes pass through PropertyUpdatedOverride, which keeps the engine
 * and provider in step and queues auto refreshes.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.DataSource.Implementation
{
    internal class VirtualDataSource : BaseDataSource, IPageCandidatesSink
    {
        /// <summary>
        /// Turns the requested visible range into page candidates. Its page size, section map,
        /// execution context, visible range and full count are copied in from this object and kept
        /// in step by PropertyUpdatedOverride.
        /// </summary>
        protected PagePredictionEngine PredictionEngine
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
		public VirtualDataSource()
		{
            // Field initializers have already run at this point, so _sectionMap exists and the
            // engine shares that same instance. Sections that PopulateSections adds later are
            // therefore seen by the engine without being assigned again. The engine's page size
            // starts at ActualPageSize's initial 50.
            PredictionEngine = new PagePredictionEngine();
            // Registering this object as the sink routes the engine's decisions to AddCandidate
            // and RemoveCandidate.
            PredictionEngine.PageCandidatesSink = this;
            PredictionEngine.PageSize = ActualPageSize;
            PredictionEngine.SectionMap = _sectionMap;
		    PredictionEngine.ExecutionContext = ExecutionContext;
		}

        #region IDataSourceDataProvider overrides

        [DontObfuscate]
        protected override IDataSourceDataProvider ActualBaseDataProvider
        {
            get
            {
                // Reading this runs ActualDataProvider's lazy resolution, so the base class sees a
                // provider from the external virtual source even when DataProvider was never set.
                return this.ActualDataProvider;
            }
        }
        #endregion

        #region Properties
        private IDataSourceVirtualDataProvider _dataProvider;
        internal const string DataProviderPropertyName = "DataProvider";

        /// <summary>
        /// Sets a data provider for the data source. 
        /// </summary>
        public IDataSourceVirtualDataProvider DataProvider
        {
            get
            {
                return this._dataProvider;
            }
            set
            {
                // The check compares references, so assigning the same instance raises nothing. A
                // new instance reaches PropertyUpdatedOverride, which copies it into
                // ActualDataProvider and queues a refresh.
                IDataSourceVirtualDataProvider oldValue = this._dataProvider;
                this._dataProvider = value;
                if ((object)oldValue != (object)this._dataProvider)
                {
                    this.OnPropertyUpdated(VirtualDataSource.DataProviderPropertyName, oldValue, this._dataProvider);
                }
            }
        }

        private IDataSourceVirtualDataProvider _actualDataProvider;
        internal const string ActualDataProviderPropertyName = "ActualDataProvider";
        /// <summary>
        /// The actual data provider that the data source uses as its data provider. If the DataProvider is null,
        /// this will be an internal data provider.
        /// </summary>
        public IDataSourceVirtualDataProvider ActualDataProvider
        {
            get
            {
                // While the field is null, every read asks ResolveDataProvider again. With no
                // external virtual source that returns null, and since null replacing null raises
                // no update, the getter returns null.
                if (this._actualDataProvider == null)
                    this.ActualDataProvider = this.ResolveDataProvider();
                return this._actualDataProvider;
            }
            internal set
            {
                // A change raises the ActualDataProvider update. Its handler copies
                // PageSizeRequested to the new provider, hooks that provider's PageLoaded callback
                // and queues a refresh.
                IDataSourceVirtualDataProvider oldValue = this._actualDataProvider;
                this._actualDataProvider = value;
                if ((object)oldValue != (object)this._actualDataProvider)
                {
                    this.OnPropertyUpdated(VirtualDataSource.ActualDataProviderPropertyName, oldValue, this._actualDataProvider);
                }
            }
        }

        private int _pageSizeRequested = 50;
        internal const string PageSizeRequestedPropertyName = "PageSizeRequested";
        /// <summary>
        /// Sets the preferred number of items included in a data source page.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The final page size can change based on the capabilities of the data provider. Once determined,
        /// the final page size is used to calculate the final number of pages in the data structure based on its count.
        /// </para>
        /// <para>
        /// For details, see [Virtualized data source page sizing](an:virtualization_page_sizing).
        /// </para>
        /// </remarks>
        /// <seealso cref="Infragistics.Controls.DataSource.Implementation.VirtualDataSource.ActualPageSize"/>
        public int PageSizeRequested
        {
            get
            {
                return this._pageSizeRequested;
            }
            set
            {
                // A change is copied into ActualPageSize and sent to the current provider by
                // PropertyUpdatedOverride. The first page received after a refresh may still
                // replace ActualPageSize with the size the provider reports.
                int oldValue = this._pageSizeRequested;
                this._pageSizeRequested = value;
                if (oldValue != this._pageSizeRequested)
                {
                    this.OnPropertyUpdated(VirtualDataSource.PageSizeRequestedPropertyName, oldValue, this._pageSizeRequested);
                }
            }
        }

        [DontObfuscate]
        protected void ResetCache()
        {
            // Clears the external virtual source's cache before this object's own pages, which are
            // dropped by the overridable ResetCacheOverride.
            if(this.ExternalVirtualDataSource != null)
                this.ExternalVirtualDataSource.ResetCache();

            ResetCacheOverride();
        }

        [DontObfuscate]
        protected virtual void ResetCacheOverride()
        {
            // Only cached pages are dropped. Request counts and _pageCandidates remain, so
            // ReRequestCandidates can ask for the same pages again during a refresh.
            _actualPages.Clear();
        }


        /// <summary>
        /// Copied into the LRU cache's MaxItems by PropertyUpdatedOverride. The cache is
        /// constructed with a capacity of 200, which matches this default.
        /// </summary>
        private int _maxCachedPages = 200;
        internal const string MaxCachedPagesPropertyName = "MaxCachedPages";
        /// <summary>
        /// Sets the maximum number of data source pages to hold onto in cache.
        /// </summary>
        public int MaxCachedPages
        {
            get
            {
                return this._maxCachedPages;
            }
            set
            {
                int oldValue = this._maxCachedPages;
                this._maxCachedPages = value;
                if (oldValue != this._maxCachedPages)
                {
                    this.OnPropertyUpdated(VirtualDataSource.MaxCachedPagesPropertyName, oldValue, this._maxCachedPages);
                }
            }
        }
                
        /// <summary>
        /// Splits indices into pages: with size 50, provider row 120 is page 2, offset 20.
        /// </summary>
        private int _actualPageSize = 50;
        [DontObfuscate]
        protected bool ActualPageSizePopulated = false;
        internal const string ActualPageSizePropertyName = "ActualPageSize";
        /// <summary>
        /// Gets or <i>for internal use only</i> sets the final page size to use. This number is based on the <see cref="IDataSourceVirtualDataProvider.ActualPageSize"/> and the <see cref="PageSizeRequested"/>.
        /// If the PageSizeRequested is set, it will take precedence over the data provider. This number cannot be set if the PageSizeRequested is also set. The setter
        /// is for internal consumption only.
        /// </summary>
        public int ActualPageSize
        {
            get
            {
                return this._actualPageSize;
            }
            internal set
            {
                int oldValue = this._actualPageSize;
                this._actualPageSize = value;
                if (oldValue != this._actualPageSize)
                {
                    this.OnPropertyUpdated(VirtualDataSource.ActualPageSizePropertyName, oldValue, this._actualPageSize);
                }
            }
        }


        /// <summary>
        /// Re-entry guard shared by the three capability properties. While an external source's
        /// override is being read, a nested read of any of them returns false instead of calling
        /// back into the external source.
        /// </summary>
        private bool _checkingExternal;

        public override bool IsSortingSupported
        {
            get
            {
                // Only an attached external data source can report support; without one the answer
                // is false. The same pattern repeats for filtering and grouping below.
                if (this.ExternalDataSource != null && !_checkingExternal)
                {
                    _checkingExternal = true;

                    bool result = this.ExternalDataSource.IsSortingSupportedOverride;

                    _checkingExternal = false;

                    return result;
                }

                return false;
            }
        }
        public override bool IsFilteringSupported
        {
            get
            {
                if (this.ExternalDataSource != null && !_checkingExternal)
                {
                    _checkingExternal = true;

                    bool result = this.ExternalDataSource.IsFilteringSupportedOverride;

                    _checkingExternal = false;

                    return result;
                }

                return false;
            }
        }
        public override bool IsGroupingSupported
        {
            get
            {
                if (this.ExternalDataSource != null && !_checkingExternal)
                {
                    _checkingExternal = true;

                    bool result = this.ExternalDataSource.IsGroupingSupportedOverride;

                    _checkingExternal = false;

                    return result;
                }

                return false;
            }
        }

        private IExternalVirtualDataSource _externalVirtualDataSource;
        protected internal IExternalVirtualDataSource ExternalVirtualDataSource
        {
            get
            {
                return _externalVirtualDataSource;
            }
            set
            {
                // Setting a source always re-resolves ActualDataProvider through it, which
                // replaces the provider in use, including one that came from DataProvider.
                // Assigning null leaves ActualDataProvider null.
                _externalVirtualDataSource = value;

                this.ActualDataProvider = this.ResolveDataProvider();
            }
        }

        [DontObfuscate]
        protected IDataSourceVirtualDataProvider ResolveDataProvider()
        {
            // With no external virtual source there is nothing to resolve from, so null is
            // returned.
            if (this.ExternalVirtualDataSource == null)
                return null;

            return this.ExternalVirtualDataSource.ResolveDataProvider();
        }
        protected override void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
        {
            // The base handler runs first. The cases below then push each change into the engine,
            // the provider or the cache, and most of them queue an auto refresh.
            base.PropertyUpdatedOverride(propertyName, oldValue, newValue);

            switch (propertyName)
            {
                case VirtualDataSource.DataProviderPropertyName:
                    // An explicit DataProvider takes priority. Assigning it raises the
                    // ActualDataProvider case in turn, and that case wires up the provider.
                    this.ActualDataProvider = this.DataProvider;

                    this.QueueAutoRefresh();
                    break;
					
				case ExecutionContextPropertyName:
                    this.PredictionEngine.ExecutionContext = this.ExecutionContext;
					break;

                case VirtualDataSource.ActualDataProviderPropertyName:
                    if (this.ActualDataProvider != null)
                    {
                        this.ActualDataProvider.PageSizeRequested = this.PageSizeRequested;
                        // Page delivery is hooked to DataProvider_PageLoaded, which is the only
                        // path by which provider pages reach ReceivePage and the cache.
                        this.ActualDataProvider.PageLoaded = DataProvider_PageLoaded;
                    }
                    this.QueueAutoRefresh();
                    break;

                case VirtualDataSource.PageSizeRequestedPropertyName:
                    // A requested size replaces the current size. The assignment raises the
                    // ActualPageSize case, which updates the engine's page size.
                    this.ActualPageSize = this.PageSizeRequested;
                    if (this.ActualDataProvider != null)
                    {
                        // The provider has a new suggested page size.
                        this.ActualDataProvider.PageSizeRequested = this.PageSizeRequested;
                    }
                    this.QueueAutoRefresh();
                    break;

                case VirtualDataSource.ActualPageSizePropertyName:
                    this.PredictionEngine.PageSize = this.ActualPageSize;
                    this.QueueAutoRefresh();
                    break;

                case VirtualDataSource.FirstVisibleIndexRequestedPropertyName:
                    // The visible range goes straight to the engine. The engine decides which
                    // pages become candidates and reports them through AddCandidate and
                    // RemoveCandidate.
                    PredictionEngine.FirstVisibleIndexRequested = this.FirstVisibleIndexRequested;
                    break;
                case VirtualDataSource.LastVisibleIndexRequestedPropertyName:
                    PredictionEngine.LastVisibleIndexRequested = this.LastVisibleIndexRequested;
                    break;

                case VirtualDataSource.ActualCountPropertyName:
                    // Without sections, the engine counts the provider's rows. With sections, it
                    // counts ActualCount, which includes headers, footers and summary rows, so
                    // engine pages line up with view indices. With no provider, ActualCount is
                    // used either way.
                    if (this.ActualDataProvider != null && !this._sectionMap.HasSections)
                    {
                        this.PredictionEngine.FullCount = this.ActualDataProvider.ActualCount;
                    }
                    else
                    {
                        this.PredictionEngine.FullCount = this.ActualCount;
                    }
                    this.QueueAutoRefresh();
                    break;

                case VirtualDataSource.MaxCachedPagesPropertyName:
                    // Shrinking the limit lets the LRU cache drop its least recently used pages.
                    // The rows on those pages read as placeholders again.
                    this._actualPages.MaxItems = this.MaxCachedPages;
                    break;
            }
        }
        #endregion


        private int GetRealIndex(int index)
        {
            if (HasGroups && _sectionMap.HasSections)
            {
                SectionData section = GetSection(index);
                if (section == null)
                    section = _sectionMap.GetLastSection();

                return index - section.FirstRowDisplacement;
            }
            //Else
            return index;
        }

        #region Event handlers
        /// <summary>
        /// Loaded pages keyed by provider page index. The key is a boxed int, so lookups with int
        /// page numbers match by value.
        /// </summary>
        private LRUCache<object, IDataSourcePage> _actualPages = new LRUCache<object, IDataSourcePage>(200);

        void DataProvider_PageLoaded(IDataSourcePage page, int currentFullCount, int actualPageSize)
        {
            // When an execution context is set, the page is handled through its Execute. Without
            // one, ReceivePage runs at once on the caller.
            IDataSourceExecutionContext context = this.ExecutionContext;
            if (context != null)
            {
                context.Execute(() =>
                {
                    this.ReceivePage(page, currentFullCount, actualPageSize);
                });
            }
            else
            {
                this.ReceivePage(page, currentFullCount, actualPageSize);
            }
        }

        private void ReceivePage(IDataSourcePage page, int currentFullCount, int actualPageSize)
        {
            // A null page carries only a count. The count still goes through ResolveFullCount, so
            // section and root summary rows are included.
            if (page == null)
            {
                currentFullCount = this.ResolveFullCount(currentFullCount);
                if (this.ActualCount != currentFullCount)
                {
                    this.ActualCount = currentFullCount;
                }
                return;
            }

            // Only the first page after construction or a refresh can set ActualPageSize from the
            // provider. Later pages cannot change it, so page and offset maths done against it
            // keeps its meaning.
            if (actualPageSize != this.ActualPageSize && !this.ActualPageSizePopulated)
            {
                this.ActualPageSize = actualPageSize;
            }
            this.ActualPageSizePopulated = true;

            int pageIndex = page.PageIndex();
            // Receiving the page releases one pending reference. If two candidates needed it
            // (count 2), the count becomes 1 and the provider's request stays.
            DecrementPageCount(pageIndex);
            this._actualPages[pageIndex] = page;

            IDataSourceSchema schema = page.Schema();
            if (schema != null)
            {
                this.ActualSchema = schema;
            }

            // Root summaries are taken only from the first page after a refresh that carries them.
            // Each SummaryIndex is its position among the summary descriptions. The number of
            // grouped summary rows becomes the count of root summary rows at the end of the list.
            ISummaryResult[] rootSummaryResults = page.GetSummaryInformation();
            if (this._summaryResults == null && rootSummaryResults != null)
            {
                this._summaryResults = rootSummaryResults;

                for (int i = 0; i < this.SummaryDescriptions.All.Count; i++)
                {
                    this._summaryResults[i].SummaryIndex = i;
                }

                var pivotSummaries = SectionData.GetSummaryRowsFromResults(this._summaryResults);
                this._rootSummaryRowCount = pivotSummaries.Count;
            }

            // Group information is also taken once per refresh and built into the section map.
            // Clearing _expansionStateChanged means the next refresh rebuilds everything from the
            // provider.
            ISectionInformation[] sectionInformations = page.GetGroupInformation();
            if (this._groupInformation == null && sectionInformations != null)
            {
                this._groupInformation = sectionInformations;
                PopulateSections();
                this._expansionStateChanged = false;
            }

            // The count is set only after cache, schema, summaries and sections are in place, so
            // handlers that react to ActualCount already see the new page.
            currentFullCount = ResolveFullCount(currentFullCount);
            if (this.ActualCount != currentFullCount)
            {
                this.ActualCount = currentFullCount;
            }

            // The range is announced last, after every other piece of state has been updated.
            this.NotifyPageContentChanged(page);
        }

        /// <summary>
        /// Return full count of the data, including the root summary rows.
        /// </summary>
        protected override int ResolveFullCount(int currentFullCount)
        {
            // Once groups exist, the section map's count replaces the provider's count. Example:
            // sections covering 40 view rows plus 2 root summary rows gives 42; without groups,
            // 1000 provider rows plus 2 gives 1002.
            if (this._groupInformation != null)
            {
                return this._sectionMap.FullCount + _rootSummaryRowCount;
            }
            //Else
            return currentFullCount + _rootSummaryRowCount;
        }

        private void PopulateSections()
        {
            // currentFullCount is the next free view index. currentDisplacement is how far the
            // next data row's view index lies ahead of its provider row index. displacementStep is
            // the number of header and footer rows each section adds.
            int currentFullCount = 0;
            int currentDisplacement = 0;
            int displacementStep = 0;

            if (ShouldEmitSectionHeaders)
            {
                // Combined mode adds one header row per section. Split mode adds one per group
                // level, so grouping by two properties gives two header rows.
                switch (this.SectionHeaderDisplayMode)
                {
                    case DataSourceSectionHeaderDisplayMode.Combined:
                        displacementStep++;
                        break;

                    case DataSourceSectionHeaderDisplayMode.Split:
                        displacementStep += this.GroupDescriptions.All.Count;

                        break;
                }
            }
            if (ShouldEmitSectionFooters)
            {
                displacementStep++;
            }

            var emitHeader = ShouldEmitSectionHeaders;
            var emitFooters = ShouldEmitSectionFooters;
            for (int i = 0; i < _groupInformation.Length; i++)
            {
                SectionData section = new SectionData();

                if (emitHeader)
                {
                    switch (this.SectionHeaderDisplayMode)
                    {
                        case DataSourceSectionHeaderDisplayMode.Combined:
                            currentDisplacement++;
                            break;

                        case DataSourceSectionHeaderDisplayMode.Split:
                            currentDisplacement += this.GroupDescriptions.All.Count;

                            break;
                    }
                }

                // Group ranges include both ends, so StartIndex 0 and EndIndex 9 gives rowSize 9
                // and RowCount 10. With Combined headers and footers (displacementStep 2), the
                // view rows run from 0 to 11: header, ten data rows, footer. FirstRowDisplacement
                // is 1. The next section starts at 12, its header brings the displacement to 3,
                // and provider row 10 appears at view row 13.
                var rowSize = _groupInformation[i].EndIndex - _groupInformation[i].StartIndex;

                section.SectionStartIndex = currentFullCount;
                section.SectionIndex = i;
                section.RowCount = new[] { rowSize + 1 };
                section.SectionEndIndex = currentFullCount + rowSize;
                section.SectionEndIndex += displacementStep;

                section.FirstRowDisplacement = currentDisplacement;

                section.SectionKeyNames = _groupInformation[i].GroupKeyProperties;
                section.SectionKeyValues = _groupInformation[i].GroupKeyValues;


                // Must run before the footer count and the expansion loop below, which read
                // HeaderStates and fill HeaderExpansionKeys.
                section.InitializeExpandedStates(this.SectionHeaderDisplayMode, this.IsSectionExpandedDefault);

                if (emitFooters)
                {
                    section.FooterCount = section.HeaderStates.Length;
                }

                // Section summaries are numbered by their position in the array. pivotCount is the
                // number of summary rows they group into.
                var pivotCount = 0;
                section.SummaryResults = _groupInformation[i].SummaryResults;
                if (section.SummaryResults != null)
                {
                    for (int j = 0; j < section.SummaryResults.Length; j++)
                    {
                        section.SummaryResults[j].SummaryIndex = j;
                    }

                    var pivotSummaries = SectionData.GetSummaryRowsFromResults(section.SummaryResults);
                    pivotCount = pivotSummaries.Count;
                }

                // Top summary rows sit between the header and the data, so they also push this
                // section's data down. Bottom rows follow the data and shift only later sections.
                // Both lengthen the section.
                if (this.IncludeSummaryRowsInSection)
                {
                    if (this.IsSectionSummaryRowsAtBottom)
                    {
                        section.SummaryBottomCount = pivotCount;
                    }
                    else
                    {

                        section.SummaryTopCount = pivotCount;

                        section.FirstRowDisplacement += pivotCount;
                    }

                    currentDisplacement += pivotCount;

                    section.SectionEndIndex += pivotCount;
                }

                // The footer comes after the data, so it adds to the displacement of later
                // sections only.
                if (emitFooters)
                    currentDisplacement++;
                // Saved states are looked up by a key built from group names and values (plus the
                // level in Split mode), so they survive each rebuild of the map. Keys that are not
                // stored take IsSectionExpandedDefault.
                for (int j = 0; j < section.HeaderStates.Length; j++)
                {
                    
                    var headerExpansionKey = CombineSectionKeysAndValues(section, j);

                    section.HeaderExpansionKeys[j] = headerExpansionKey;

                    if (this._expansionStates.ContainsKey(headerExpansionKey))
                        section.HeaderStates[j] = this._expansionStates[headerExpansionKey];
                    else
                        section.HeaderStates[j] = this.IsSectionExpandedDefault;

                    // A collapsed header hides every deeper header after it. In Split mode with
                    // three levels, collapsing level 0 removes two rows, and the loop skips their
                    // states. One footer row is dropped as well.
                    if (!section.HeaderStates[j])
                    {
                        var removedRows = section.HeaderStates.Length - 1 - j;
                        section.SectionEndIndex -= removedRows;
                        currentDisplacement -= removedRows;

                        if (emitFooters)
                        {
                            currentDisplacement--;
                            section.FooterCount--;
                        }

                        j += removedRows;
                    }
                }

                // Hidden data rows still take up provider row indices that later sections follow.
                // Subtracting them, even when this makes the displacement negative, maps later
                // data rows back onto the correct view rows.
                if (!section.IsSectionContentVisible)
                {
                    section.SectionEndIndex -= section.RowCount[0] + pivotCount;
                    currentDisplacement -= section.RowCount[0] + pivotCount;
                }
                
                // The next section starts at the view row right after this section's last row.
                currentFullCount = section.SectionEndIndex + 1;

                _sectionMap.Sections.Add(section);

            }
        }

        private void NotifyPageContentChanged(IDataSourcePage page)
        {
            // Converts the page's provider rows into a view range. Example: page 2 of size 50
            // holds provider rows 100 to 149, and inside a section with displacement 5 that
            // becomes view rows 105 to 154.
            if (this.UpdateNotifier != null)
            {
                var pageStartIndex = page.PageIndex() * this.ActualPageSize;
                // A page that starts beyond the provider's count is not announced.
                if (ActualDataProvider != null && pageStartIndex > ActualDataProvider.ActualCount)
                    return;
                var startIndex = GetDisplacedIndex(pageStartIndex);
                var endIndex = GetDisplacedIndex(pageStartIndex + page.Count() - 1);

                // A section header just before the range is pulled into it. GetRowType builds that
                // row through GetItemAtIndex to find this out.
                if (startIndex > 0 && this.GetRowType(startIndex - 1) == DataSourceRowType.SectionHeader)
                    startIndex--;

                // An empty page with a zero count means the data is gone. Items are cleared, which
                // queues a refresh unless a refresh is already running.
                if (ActualCount == 0 && page.Count() == 0)
                {
                    this.OnClearItems();
                    return;
                }

                this.UpdateNotifier.RangeActualized(startIndex, endIndex);
            }
        }

        private int GetDisplacedIndex(int startIndex)
        {
            // Adds the owning section's displacement to a provider row. Every row of a collapsed
            // section maps to the section's first view row. An index beyond all sections uses the
            // last section.
            if (this.HasGroups && _sectionMap.HasSections)
            {
                var section = this._sectionMap.GetSectionFromRealIndex(startIndex);
                if(section == null)
                    section = this._sectionMap.GetLastSection(); // index is displaced by root summary rows
                if (!section.IsSectionContentVisible)
                    return section.SectionStartIndex;
                //Else
                return startIndex + section.FirstRowDisplacement;
            }
            //Else
            return startIndex;
        }

        private void DirectlyExecute(DataSourceExecutionContextExecuteCallback callback)
        {
            callback();
        }

        #endregion

        #region Internal

        [SuppressWidgetMember]
        public override bool IsVirtual
        {
            get
            {
                return true;
            }
        }



        public override bool IsPlaceholderItem(int index)
        {
            // A row on an uncached page is a placeholder only if it is a data row. Rows marked -1
            // (headers, footers, summaries) are built locally and never wait for a page. No row on
            // a cached page is a placeholder.
            var pageInfo = GetPageOffset(index);
            var pageIndex = pageInfo[0];
            if (!this._actualPages.ContainsKey(pageIndex))
            {
                return pageInfo[1] != -1;
            }

            return false;
        }

        public override object GetItemAtIndex(int index)
        {
            // Indices at or past ActualCount minus the root summary rows are root summary rows.
            // Example: ActualCount 102 with 2 summary rows makes 100 and 101 summary rows.
            if (index >= this.ActualCount - _rootSummaryRowCount)
            {
                return GetVirtualItem(index);
            }

            //Else
            var pageInfo = GetPageOffset(index);

            var pageIndex = pageInfo[0];
            if (!this._actualPages.ContainsKey(pageIndex))
            {
                // With the page uncached, special rows are still built, but a data row returns
                // null until its page arrives.
                return pageInfo[1] == -1 ? GetVirtualItem(index) : null;
            }

            var page = this._actualPages[pageIndex];
            var pageOffset = pageInfo[1];
            if (pageOffset == -1)
                return GetVirtualItem(index);
            return page.GetItemAtIndex(pageOffset);
        }

        private object GetVirtualItem(int index)
        {
            // Builds the rows no provider page holds: root summary rows, section headers and
            // footers, and section summary rows. It returns null for anything else.
            SectionData section;

            if (index >= this.ActualCount - _rootSummaryRowCount)
            {
                DataSourceSpecialRow specialRow = new DataSourceSpecialRow
                {
                    RowType = DataSourceRowType.SummaryRowRoot,
                    Level = 0
                };

                // The position among the root summary rows selects the group of results. With
                // ActualCount 102 and 2 summary rows, index 101 becomes summaryIndex 1.
                int summaryIndex = index - (this.ActualCount - _rootSummaryRowCount);

                // The grouped results are recomputed and copied into a new array on every call.
                var grouped = (SectionData.GetSummaryRowsFromResults(this._summaryResults));
                var resultsForIndex = new ISummaryResult[grouped[summaryIndex].Count];
                grouped[summaryIndex].Values.CopyTo(resultsForIndex, 0);
                specialRow.SummaryResults = resultsForIndex;

                return specialRow;
            }

            section = GetSection(index);
            if (section != null)
            {
                var rowType = section.GetRowType(index);

                if (rowType == DataSourceRowType.SectionHeader || rowType == DataSourceRowType.SectionFooter)
                {
                    DataSourceSpecialRow specialRow = new DataSourceSpecialRow();
                    specialRow.RowType = rowType;
                    specialRow.SummaryResults = section.SummaryResults;
                    for (int i = 0; i < this.GroupDescriptions.All.Count; i++)
                    {
                        // Key values are stored both as section values and as plain values, so
                        // GetItemPropertyAtIndex finds them by property name through GetValue.
                        specialRow.SetSectionValue(this.GroupDescriptions.All[i].PropertyName, section.SectionKeyValues[i]);
                        specialRow.SetValue(this.GroupDescriptions.All[i].PropertyName, section.SectionKeyValues[i]);
                    }

                    // A header's level is its offset from the section start. Footers count down
                    // toward the end: with SectionEndIndex 20 and 2 footers, row 19 gets level 1
                    // and row 20 gets level 0.
                    specialRow.Level = rowType == DataSourceRowType.SectionHeader ? index - section.SectionStartIndex : (((section.FooterCount - 1) - (index - ((section.SectionEndIndex - section.FooterCount) + 1))));

                    return specialRow;
                }
                else if (rowType == DataSourceRowType.SummaryRowSection)
                {
                    // A section summary row sits one level below all of the section's headers.
                    DataSourceSpecialRow specialRow = new DataSourceSpecialRow
                    {
                        RowType = DataSourceRowType.SummaryRowSection,
                        Level = section.HeaderStates.Length,
                    };

                    var summaryIndex = section.GetSummaryRowIndex(index);

                    var grouped = (SectionData.GetSummaryRowsFromResults(section.SummaryResults));
                    var resultsForIndex = new ISummaryResult[grouped[summaryIndex].Count];
                    grouped[summaryIndex].Values.CopyTo(resultsForIndex, 0);
                    specialRow.SummaryResults = resultsForIndex;

                    return specialRow;
                }
            }

            return null;
        }

        private int[] GetPageOffset(int index)
        {
            // Returns {page, offset}, where an offset of -1 marks a row that GetVirtualItem
            // builds. Without sections, index 120 with size 50 gives {2, 20}. With sections the
            // displacement is removed first: view 13 with displacement 3 is provider row 10,
            // giving {0, 10}.
            if (HasGroups && _sectionMap.HasSections)
            {
                bool shouldShowVirtual = false;
                var section = this.GetSection(index);
                if (section == null)
                {
                    section = _sectionMap.GetLastSection();
                    // An index beyond the last section's end is a root summary row.
                    if (_summaryResults.Length > 0 && index > section.SectionEndIndex)
                    {
                        shouldShowVirtual = true;
                    }
                }


                var sectionIndex = section.SectionStartIndex;

                // The section's header rows are built locally.
                if (index >= sectionIndex && index < sectionIndex + section.HeaderStates.Length && ShouldEmitSectionHeaders)
                {

                    shouldShowVirtual = true;
                }


                // Rows up to the last header, followed by the section's top summary rows and
                // pinned copies, are also built locally.
                if (index - (sectionIndex + section.HeaderStates.Length - 1) <= section.PinnedCount + section.SummaryTopCount)
                {
                    shouldShowVirtual = true;
                }

                if (ShouldEmitSectionFooters)
                {
                    // With footers, the footer rows and the bottom summary rows just above them
                    // are built locally. Without footers, only the bottom summary rows at the
                    // section's end are.
                    if (index <= section.SectionEndIndex &&
                        index > section.SectionEndIndex - section.HeaderStates.Length - section.SummaryBottomCount)
                    {
                        shouldShowVirtual = true;
                    }
                }
                else if (section.SummaryBottomCount > 0)
                {
                    if (index <= section.SectionEndIndex && index > section.SectionEndIndex - section.SummaryBottomCount)
                        shouldShowVirtual = true;
                }

                var newIndex = index - section.FirstRowDisplacement;

                // Flooring the division sends a negative row, such as a header that comes before
                // the first section's data, to page -1 instead of page 0.
                var page = (int)Math.Floor(((double)newIndex / (double)ActualPageSize));
                var pageOffset = newIndex % ActualPageSize;

                if (shouldShowVirtual)
                    pageOffset = -1;

                return new[] { page, pageOffset };
            }

            //Else
            int pageIndex = (int)Math.Floor(((double)index / (double)ActualPageSize));
            int pageIndexOffset = index % ActualPageSize;

            return new[] { pageIndex, pageIndexOffset };
        }



        private SectionData GetSection(int index)
        {
            return _sectionMap.GetSection(index);
        }

        public override object GetItemPropertyAtIndex(int index, string valueName)
        {
            // The same boundary as GetItemAtIndex, written as greater than count minus one minus
            // the root summary rows.
            if (index > this.ActualCount - 1 - _rootSummaryRowCount)
            {
                return GetVirtualItemValueAtIndex(index, valueName);
            }
            //Else
            var pageInfo = GetPageOffset(index);

            var page = pageInfo[0];
            if (!this._actualPages.ContainsKey(page))
            {
                // A special row answers from its own values. A data row on an uncached page
                // answers null.
                return (pageInfo[1] == -1 ? GetVirtualItemValueAtIndex(index, valueName) : null);
            }
            var pageOffset = pageInfo[1];
            if (pageOffset == -1)
                return GetVirtualItemValueAtIndex(index, valueName);
            return this._actualPages[page].GetItemValueAtIndex(pageOffset, valueName);
        }

        private object GetVirtualItemValueAtIndex(int index, string valueName)
        {
            var item = GetVirtualItem(index);
            if (item is DataSourceSpecialRow)
                return ((DataSourceSpecialRow)item).GetValue(valueName);
            return null;
        }

        /// <summary>
        /// Counts the outstanding candidate references for each provider page. The provider gets
        /// AddPageRequest when a count goes from 0 to 1, and RemovePageRequest when it falls to 0.
        /// </summary>
        private Dictionary<int, int> _pageRequestCounts = new Dictionary<int, int>();

        private void IncrementPageCount(int page)
        {
            if (!_pageRequestCounts.ContainsKey(page))
            {
                _pageRequestCounts.Add(page, 1);
            }
            else
            {
                _pageRequestCounts[page] = _pageRequestCounts[page] + 1;
            }
        }

        private void DecrementPageCount(int page)
        {
            // Pages that were never counted are ignored, so a page that arrives without a
            // candidate does not touch the provider's requests.
            if (this._pageRequestCounts.ContainsKey(page))
            {
                _pageRequestCounts[page] = _pageRequestCounts[page] - 1;
                if (_pageRequestCounts[page] <= 0)
                {
                    this._pageRequestCounts.Remove(page);
                    if(this.ActualDataProvider != null)
                        this.ActualDataProvider.RemovePageRequest(page);
                }
            }


        }

        /// <summary>
        /// Maps each view page the engine asked for to the provider pages it needed that were not
        /// cached at that time. RemoveCandidate releases exactly those pages.
        /// </summary>
        private Dictionary<object, int[]> _pageCandidates = new Dictionary<object, int[]>();

        /// <summary>
        /// Receive page candidates from the prediction engine...
        /// </summary>
        [SuppressWidgetMember]
        public bool AddCandidate(int pageIndex, DataSourcePageRequestPriority priority)
        {
            // Returns true only if at least one uncached provider page was newly counted. If every
            // provider page for the view page is cached, nothing is recorded, so a later call for
            // the same view page is tried again.
            var newCandidatesAdded = false;
            if (!_pageCandidates.ContainsKey(pageIndex))
            {
                var indices = new List<int>();
                var pageIndices = this.TransformPage(pageIndex);
                foreach(var index in pageIndices)
                {
                    if (!_actualPages.ContainsKey(index))
                    {
                        indices.Add(index);
                        IncrementPageCount(index);

                        // Two view pages that both need provider page 4 give it a count of 2, but
                        // only the first one adds a request to the provider.
                        if (this._pageRequestCounts[index] == 1 && this.ActualDataProvider != null)
                        {
                            this.ActualDataProvider.AddPageRequest(index, priority);
                        }

                        newCandidatesAdded = true;
                    }
                }
                if (indices.Count > 0)
                    _pageCandidates.Add(pageIndex, indices.ToArray());
            }

            return newCandidatesAdded;
        }


        /// <summary>
        /// Receive page candidates from the prediction engine...
        /// </summary>
        [SuppressWidgetMember]
        public void RemoveCandidate(int pageIndex)
        {
            // Releases each provider page counted for this view page. A page whose count reaches
            // zero has its provider request removed.
            if (_pageCandidates.ContainsKey(pageIndex))
            {
                for(int i = 0; i < _pageCandidates[pageIndex].Length; i++)
                {
                    var index = _pageCandidates[pageIndex][i];
                    DecrementPageCount(index);
                }

                _pageCandidates.Remove(pageIndex);
            }
        }

        /// <summary>
        /// Transform page index from VDS into the underlying dds page indices
        /// </summary>
        public int[] TransformPage(int viewPageIndex)
        {
            // Without sections, a view page is the provider page with the same index. With
            // sections, the page's view rows are walked and the distinct provider pages of their
            // data rows are collected. Example: size 50 with a one-row header makes view rows 1 to
            // 49 provider rows 0 to 48, all on page 0.
            var value = new[] { viewPageIndex };
            if (HasGroups && this._sectionMap.HasSections)
            {
                var startIndex = viewPageIndex * this.ActualPageSize;
                var endIndex = startIndex + this.ActualPageSize - 1;

                var sectionData = GetSection(startIndex);

                var indices = new List<int>();

                for (int i = startIndex; i <= endIndex; i++)
                {
                    if (sectionData == null)
                        break;

                    // Crossing a section's end moves to the next section. Past the last section,
                    // the remaining rows are root summary rows and need no page.
                    if (i > sectionData.SectionEndIndex)
                    {
                        if (sectionData.SectionIndex >= this._sectionMap.Sections.Count - 1)
                            break;

                        sectionData = this._sectionMap.Sections[sectionData.SectionIndex + 1];
                    }

                    // Rows of a collapsed section are skipped, since none of them is shown.
                    if (!sectionData.IsSectionContentVisible)
                        continue;

                    // Header rows and pinned copies need no provider page, so only rows outside
                    // that leading block are mapped.
                    if (i < sectionData.SectionStartIndex ||
                        i > sectionData.SectionStartIndex + (sectionData.HeaderStates.Length - 1) + sectionData.PinnedCount)
                    {
                        // Subtract the first row displacement to get between header just in case, and to get the real row number
                        var page = (i - sectionData.FirstRowDisplacement) / this.ActualPageSize;
                        if (!indices.Contains(page))
                            indices.Add(page);
                    }

                }

                value = indices.ToArray();
            }

            return value;
        }

        public virtual int GetUnrealizedCount()
        {
            // Assumes every cached page is full: 1000 rows with 4 cached pages of 50 gives 800.
            int realized = this._actualPages.Count * this.ActualPageSize;
            return this.ActualCount - realized;
        }

        /// <summary>
        /// Drop the cached page that holds the replaced item.
        /// </summary>
        [DontObfuscate]
        protected internal override void OnSetItemOverride(int index, object oldItem, object newItem)
        {
            base.OnSetItemOverride(index, oldItem, newItem);

            // The page is found from the view index. Removing it makes the next read fetch the row
            // again instead of using the cached page.
            var page = GetPageOffset(index)[0];

            if (this._actualPages.ContainsKey(page))
            {
                this._actualPages.Remove(page);
            }
        }

        [DontObfuscate]
        protected override void RefreshInternalOverride()
        {
            base.RefreshInternalOverride();

            // Reopens page size adoption, so the first page after this refresh can set
            // ActualPageSize.
            this.ActualPageSizePopulated = false;

            var wasPopulated = this.ActualCount != 0;

            // Stops the OnClearItems calls below from queueing another auto refresh while this one
            // runs.
            _dontQueueOnClear = true;

            // After an expansion change, SetIsRowExpandedAtIndex has already rebuilt the section
            // map. Cached pages, groups and summaries are kept, and listeners are only told to
            // clear.
            if (!_expansionStateChanged)
            {
                this.ResetCache();

                if (wasPopulated)
                    this.OnClearItems();

                // ReceivePage takes groups and summaries only while these are null, so nulling
                // them lets the next page supply them again.
                _groupInformation = null;
                _summaryResults = null;
                _rootSummaryRowCount = 0;
                _sectionMap.Clear();
            }
            else
            {
                _expansionStateChanged = false;
                if (wasPopulated)
                    this.OnClearItems();
            }


            // Runs after the cache has been cleared, so the pages arrive into an empty state.
            // Every outstanding candidate page is requested again at Normal priority, and
            // reference counts are left unchanged.
            ReRequestCandidates();

            this.PredictionEngine.EnqueueUpdate();

            _dontQueueOnClear = false;
        }

        private void ReRequestCandidates()
        {
            if (this.ActualDataProvider != null)
            {
                foreach (var pageIndices in _pageCandidates.Values)
                {
                    foreach (var pageIndex in pageIndices)
                    {
                        this.ActualDataProvider.AddPageRequest(pageIndex,
                            DataSourcePageRequestPriority.Normal);
                    }
                }
            }
        }



        /// <summary>
        /// Detect item clear signals and trigger auto-refresh behavior.
        /// </summary>

        [DontObfuscate]
        protected internal override void OnClearItemsOverride()
        {
            base.OnClearItemsOverride();

            // Clears from outside a refresh queue an auto refresh. Clears raised by
            // RefreshInternalOverride itself do not.
            if (!_dontQueueOnClear)
            {
                //don't clear auto refreshes...
                this.QueueAutoRefresh();
            }
        }


        [DontObfuscate]
        protected internal override void OnInsertItemOverride(int index, object newItem)
        {
            // An insert is not patched into cached pages; a refresh is queued instead.
            base.OnInsertItemOverride(index, newItem);
            this.QueueAutoRefresh();
        }


        [DontObfuscate]
        protected internal override void OnRemoveItemOverride(int index, object oldItem)
        {
            // Like inserts, a remove queues a refresh rather than editing cached pages.
            base.OnRemoveItemOverride(index, oldItem);
            this.QueueAutoRefresh();
        }

        #endregion

        #region IDataSourceDataLookup overrides....
        public override bool IsItemIndexLookupSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsKeyIndexLookupSupported
        {
            get
            {
                return true;
            }
        }

        public override int IndexOfItem(object item)
        {
            // Walks the LRU cache's parallel key and value lists and skips slots that are marked
            // removed.
            var dict = this._actualPages.InnerCache;
            var keyList = dict.KeyList;
            var valueList = dict.ValueList;
            var count = valueList.Count;
            var removedList = dict.RemovedList;
            for(int i = 0; i < count; i++)
            {
                if (removedList[i])
                    continue;

                var page = valueList[i].Value;
                var itemCount = page.Count();
                for(int j = 0; j < itemCount; j++)
                {
                    if (AreEqual(page.GetItemAtIndex(j), item))
                    {
                        // The result is a provider row index without section displacement: item 7
                        // on page 3 with size 50 gives 157.
                        return (((int)keyList[i]) * this.ActualPageSize) + j;
                    }
                }
            }

            // Asks the provider only when no cached page holds the item and the provider supports
            // lookup; otherwise -1 is returned.
            if(this.ActualDataProvider != null && this.ActualDataProvider.IsItemIndexLookupSupported)
                return this.ActualDataProvider.IndexOfItem(item);

            return -1;
        }

        private bool AreEqual(object currItem, object item)
        {
            // Two nulls match. Otherwise the cached item's Equals decides.
            if (currItem == null && item == null)
                return true;
            if (currItem == null)
                return false;
            if (item == null)
                return false;
            //Else
            return currItem.Equals(item);
        }

        public override int IndexOfKey(object[] key)
        {
            var primaryKeys = ActualPrimaryKey;
            // Returns -1 without a primary key or a base provider.
            if (primaryKeys == null || primaryKeys.Length < 1 || this.ActualBaseDataProvider == null)
                return -1;

            // Comparables are made ready for the current schema before the comparer is built from
            // them.
            this.EnsureComparables(this.ActualSchema);
            DataSourcePropertiesComparer pkComparer = GetPrimaryKeyComparer();
            var dict = this._actualPages.InnerCache;
            var keyList = dict.KeyList;
            var valueList = dict.ValueList;
            var count = valueList.Count;
            var removedList = dict.RemovedList;
            for (int i = 0; i < count; i++)
            {
                if (removedList[i])
                    continue;

                var page = valueList[i].Value;
                var itemCount = page.Count();
                for (int j = 0; j < itemCount; j++)
                {
                    if (pkComparer.CompareToKey(page.GetItemAtIndex(j), key) == 0)
                    {
                        // Index maths is the same as in IndexOfItem: page index times page size
                        // plus the position on the page.
                        return (((int)keyList[i]) * this.ActualPageSize) + j;
                    }
                }
            }

            if (this.ActualDataProvider != null && this.ActualDataProvider.IsKeyIndexLookupSupported)
                return this.ActualDataProvider.IndexOfKey(key);

            return -1;
        }

        private DataSourcePropertiesComparer GetPrimaryKeyComparer()
        {
            // Every key property compares in ascending order, because only equality to the key
            // matters here.
            var directions = new ListSortDirection[ActualPrimaryKey.Length];
            for (int i = 0; i < directions.Length; i++)
            {
                directions[i] = ListSortDirection.Ascending;
            }
            return new DataSourcePropertiesComparer(ActualPrimaryKey, directions,
                this._schemaComparables, this);
        }


        public override int GetStickyRowPriority(int row)
        {
            // Headers rank above footers, and deeper levels rank lower. A level 0 header scores
            // 100, a level 1 header 99, and a level 0 footer also 99. Root summaries score 3,
            // section summaries and shifted rows 2, and all other rows 1.
            switch (this.GetRowType(row))
            {
                case DataSourceRowType.SectionHeader:
                    return 100 - this.GetRowLevel(row);
                case DataSourceRowType.SectionFooter:
                    return 99 - this.GetRowLevel(row);
                case DataSourceRowType.ShiftedRow:
                case DataSourceRowType.SummaryRowSection:
                    return 2;
                case DataSourceRowType.SummaryRowRoot:
                    return 3;

            }

            return 1;
        }


        public override void UnpinRow(object[] key)
        {

            base.UnpinRow(key);
        }

        public override void PinRow(object[] key)
        {
            base.PinRow(key);
        }

        public override bool IsRowPinned(int row)
        {
            return base.IsRowPinned(row);
        }

        /// <summary>
        /// Returns a list of row numbers that are supposed to remain sticky within the given range.
        /// The range is inclusive of firstVisibleIndex and lastVisibleIndex
        /// </summary>
        /// <param name="firstVisibleIndex"></param>
        /// <param name="lastVisibleIndex"></param>
        /// <returns></returns>
        public override int[] GetStickyRowsInRange(int firstVisibleIndex, int lastVisibleIndex)
        {

            // Returns null when there are no group or summary descriptions.
            if ((this.GroupDescriptions == null || this.GroupDescriptions.All.Count == 0) && (this.SummaryDescriptions == null || this.SummaryDescriptions.All.Count == 0))
                return null;


            var startSection = GetSection(firstVisibleIndex);

            var endSection = GetSection(lastVisibleIndex);

            if (this._sectionMap.Sections.Count > 0)
            {
                // With a single section, that section bounds every range.
                if (this._sectionMap.Sections.Count == 1)
                {
                    startSection = this._sectionMap.Sections[0];
                    endSection = this._sectionMap.Sections[0];
                }
                else
                {
                    startSection = this._sectionMap.GetSection(firstVisibleIndex);
                    endSection = this._sectionMap.GetSection(lastVisibleIndex);
                    // Trailing root summary indices belong to no section, so the last section
                    // becomes the end.
                    if (lastVisibleIndex >= this.ActualCount - _rootSummaryRowCount)
                        endSection = this._sectionMap.GetLastSection();
                }
            }
            else if (this._rootSummaryRowCount > 0)
            {
                // With root summaries but no sections, only the trailing summary rows are sticky.
                // This path does not update the cache below.
                var rowsInRange = new List<int>();
                for (int i = this.ActualCount - this._rootSummaryRowCount; i < this.ActualCount; i++)
                {
                    rowsInRange.Add(i);
                }
                return rowsInRange.ToArray();
            }

            if (startSection == null || endSection == null)
                return null;

            // Reuses the last list while both bounding sections' indices, pin counts and summary
            // counts, and the root summary count, all match the last call. The visible indices
            // themselves are not compared.
            if (
                startSection.SectionIndex == this._lastStartSection &&
                startSection.PinnedCount == this._lastStartSectionPinCount &&
                startSection.SectionStartIndex == this._lastStartSectionStartIndex &&
                startSection.SectionEndIndex == this._lastStartSectionEndIndex &&
                startSection.SummaryTopCount == this._lastStartSummaryTopCount &&
                startSection.SummaryBottomCount == this._lastStartSummaryBottomCount &&
                endSection.SectionIndex == this._lastEndSection &&
                endSection.PinnedCount == this._lastEndSectionPinCount &&
                endSection.SectionStartIndex == this._lastEndSectionStartIndex &&
                endSection.SectionEndIndex == this._lastEndSectionEndIndex &&
                endSection.SummaryTopCount == this._lastEndSummaryTopCount &&
                endSection.SummaryBottomCount == this._lastEndSummaryBottomCount &&
                this._rootSummaryRowCount == this._lastRootSummaryCount)
            {
                return _pinnedRowsInOrder;
            }



            this._lastStartSection = startSection.SectionIndex;
            this._lastEndSection = endSection.SectionIndex;
            this._lastStartSectionPinCount = startSection.PinnedCount;
            this._lastEndSectionPinCount = endSection.PinnedCount;
            this._lastStartSectionStartIndex = startSection.SectionStartIndex;
            this._lastEndSectionStartIndex = endSection.SectionStartIndex;
            this._lastStartSectionEndIndex = startSection.SectionEndIndex;
            this._lastEndSectionEndIndex = endSection.SectionEndIndex;
            this._lastEndSummaryTopCount = endSection.SummaryTopCount;
            this._lastEndSummaryBottomCount = endSection.SummaryBottomCount;
            this._lastStartSummaryTopCount = startSection.SummaryTopCount;
            this._lastStartSummaryBottomCount = startSection.SummaryBottomCount;
            this._lastRootSummaryCount = this._rootSummaryRowCount;




            var isVisible = false;
            var rows = new List<int>();

            for (var i = startSection.SectionIndex; i <= endSection.SectionIndex; i++)
            {
                var section = this._sectionMap.Sections[i];

                // Holds the section's number of header rows, used to step past them.
                var version = section.HeaderStates.Length;

                if (ShouldEmitSectionHeaders && HasGroups)
                {
                    // Adds headers down to and including the first collapsed one; deeper headers
                    // are hidden.
                    for (var j = 0; j < section.HeaderStates.Length; j++)
                    {
                        rows.Add(section.SectionStartIndex + j);
                        if (!section.HeaderStates[j])
                            break;
                    }
                }

                if (section.IsSectionContentVisible)
                {
                    for (var j = 0; j < section.SummaryTopCount; j++)
                    {
                        rows.Add(section.SectionStartIndex + j + version);
                    }
                    if (ShouldEmitShiftedRows)
                    {
                        for (var j = 0; j < section.PinnedCount; j++)
                        {
                            rows.Add(section.SectionStartIndex + j + version);
                        }
                    }
                    // Adds bottom summary rows in view order. With footers they sit above the
                    // footer rows, so the header count is subtracted first.
                    for (var j = (section.SummaryBottomCount - 1); j >= 0; j--)
                    {
                        if (ShouldEmitSectionFooters)
                            rows.Add(section.SectionEndIndex - version - j);
                        else
                        {
                            rows.Add(section.SectionEndIndex - j);
                        }
                    }
                }

                if (ShouldEmitSectionFooters && HasGroups)
                {
                    // Adds footers from the deepest to the outermost, stopping at a collapsed
                    // level.
                    for (var j = section.HeaderStates.Length - 1; j >= 0; j--)
                    {

                        if (!section.HeaderStates[j])
                            break;
                        rows.Add(section.SectionEndIndex - j);
                    }
                }
            }

            // Trailing root summary rows are always included once sections exist.
            for (int i = this.ActualCount - _rootSummaryRowCount; i < this.ActualCount; i++)
            {
                rows.Add(i);
            }

            _pinnedRowsInOrder = rows.ToArray();

            return _pinnedRowsInOrder;
        }

        /// <summary>
        /// Return whether a row is exclusively sticky. (i.e. should never scroll once pinned).
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public override bool IsExclusivelySticky(int row)
        {

            // Headers and footers stay pinned once stuck. Each GetRowType call builds the row
            // again through GetItemAtIndex.
            return GetRowType(row) == DataSourceRowType.SectionHeader || GetRowType(row) == DataSourceRowType.SectionFooter;
        }

        /// <summary>
        /// Return the type of row associated with the given row.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public override DataSourceRowType GetRowType(int row)
        {
            // Negative rows are Normal. Other rows are built through GetItemAtIndex, so an
            // uncached data row (null) also reads as Normal.
            if (row < 0)
            {
                return DataSourceRowType.Normal;
            }

            var rowObject = GetItemAtIndex(row);

            if (rowObject is DataSourceSpecialRow)
                return ((DataSourceSpecialRow)rowObject).RowType;

            return DataSourceRowType.Normal;
        }

        public override bool GetIsRowExpandedAtIndex(int rowIndex)
        {
            // Only a section's header rows carry an expansion state. An index beyond all sections
            // falls back to the last section, and any other row uses the base answer.
            var section = _sectionMap.GetSection(rowIndex);
            if (section == null)
                section = _sectionMap.GetLastSection();
            for (var i = 0; i < section.HeaderStates.Length; i++)
            {
                if (rowIndex == section.SectionStartIndex + i)
                {
                    return section.HeaderStates[i];
                }
            }

            return base.GetIsRowExpandedAtIndex(rowIndex);
        }

        public override void SetIsRowExpandedAtIndex(int rowIndex, bool state)
        {
            var section = _sectionMap.GetSection(rowIndex);
            if (section == null)
                section = _sectionMap.GetLastSection();
            for (var i = 0; i < section.HeaderStates.Length; i++)
            {
                if (rowIndex == section.SectionStartIndex + i)
                {
                    // Only states that differ from IsSectionExpandedDefault are stored, and
                    // setting a row back to the default removes its key. When nothing changes, the
                    // method returns without rebuilding.
                    var doRefresh = false;


                    var sectionKey = section.HeaderExpansionKeys[i];

                    if (this._expansionStates.ContainsKey(sectionKey) && this._expansionStates[sectionKey] != state)
                    {
                        var oldValue = this._expansionStates[sectionKey];

                        if (state == this.IsSectionExpandedDefault)
                        {
                            this._expansionStates.Remove(sectionKey);
                        }
                        else
                            this._expansionStates[sectionKey] = state;
                        doRefresh = true;

                        this.OnRowExpansionChanged(rowIndex, oldValue, state);
                    }
                    else if (!this._expansionStates.ContainsKey(sectionKey) && state != this.IsSectionExpandedDefault)
                    {
                        this._expansionStates.Add(sectionKey, state);
                        doRefresh = true;
                        this.OnRowExpansionChanged(rowIndex, this.IsSectionExpandedDefault, state);
                    }

                    if (!doRefresh)
                        break;



                    // Rebuilds every section from the kept group information with the new states.
                    // The flag then makes the coming refresh keep cached pages.
                    _sectionMap.Clear();
                    PopulateSections();
                    this._expansionStateChanged = true;

                    // A changed count triggers its own refresh through ActualCount; otherwise a
                    // refresh is queued explicitly.
                    if (ActualCount != this._sectionMap.FullCount)
                    {
                        ActualCount = _sectionMap.FullCount + _rootSummaryRowCount;
                    }
                    else
                    {
                        QueueAutoRefresh();
                    }

                    break;
                }
            }
        }



        public override int GetRowLevel(int rowIndex)
        {
            if (rowIndex < 0)
            {
                return 0;
            }

            // Special rows carry their own level. A data row sits below all header levels: the
            // group count in Split mode, 1 in Combined mode with groups, and 0 when ungrouped.
            var rowObject = GetItemAtIndex(rowIndex);

            if (rowObject is DataSourceSpecialRow)
                return ((DataSourceSpecialRow)rowObject).Level;


            if (this.SectionHeaderDisplayMode == DataSourceSectionHeaderDisplayMode.Split)
            {
                return this.GroupDescriptions.All.Count;
            }

            if (this.GroupDescriptions.All.Count > 0)
            {
                return 1;
            }

            return 0;
        }

        public override int GetRootSummaryRowCount()
        {
            return _rootSummaryRowCount;
        }
        #endregion Internal

        private string CombineSectionKeysAndValues(SectionData section)
        {
            // Joins names and values: names {Region} and values {East} give "Region:East". Values
            // become text through string concatenation.
            var retval = "";
            for (var i = 0; i < section.SectionKeyNames.Length; i++)
            {
                retval += section.SectionKeyNames[i] + ":" + section.SectionKeyValues[i];
            }
            return retval;
        }

        private string CombineSectionKeysAndValues(SectionData section, int level)
        {
            // Combined mode uses one key per section. Split mode appends the level, for example
            // "Region:East:1", so each header level keeps its own state.
            if (this.SectionHeaderDisplayMode == DataSourceSectionHeaderDisplayMode.Combined)
                return CombineSectionKeysAndValues(section);
            else
            {
                var retval = "";
                for (var i = 0; i < section.SectionKeyNames.Length; i++)
                {
                    retval += section.SectionKeyNames[i] + ":" + section.SectionKeyValues[i] + ":";
                }

                retval += level;
                return retval;
            }
        }

        public override ISummaryResult[] GetRootSummaryResults()
        {
            return _summaryResults;
        }

        public override ISummaryResult[][] GetSectionSummaryResults(int sectionIndex)
        {
            // Wraps the section's single summary array in an outer array. Returns null for an
            // out-of-range index or a section without summaries.
            if (this._sectionMap.HasSections && sectionIndex >= 0 && sectionIndex < this._sectionMap.Sections.Count
                && this._sectionMap.Sections[sectionIndex].SummaryResults != null)
            {
                return new[]
                {
                    this._sectionMap.Sections[sectionIndex].SummaryResults,
                };
            }
            return null;
           
        }

        #region Internal properties

        private bool[] _schemaComparables;

        /// <summary>
        /// True between an expansion toggle and the next refresh. It tells RefreshInternalOverride
        /// to keep cached pages and sections.
        /// </summary>
        private bool _expansionStateChanged;

        private bool _dontQueueOnClear;

        /// <summary>
        /// Non-null once a page has supplied groups. ResolveFullCount then counts from the section
        /// map.
        /// </summary>
        private ISectionInformation[] _groupInformation;

        private ISummaryResult[] _summaryResults;

        /// <summary>
        /// The same instance is shared with the prediction engine, so it is cleared and refilled in
        /// place rather than replaced.
        /// </summary>
        private SectionMap _sectionMap = new SectionMap();

        /// <summary>
        /// Holds expansion keys only for states that differ from IsSectionExpandedDefault.
        /// </summary>
        private Dictionary<string, bool> _expansionStates = new Dictionary<string, bool>();

        /// <summary>
        /// Last result of GetStickyRowsInRange, returned again while the fields below still match.
        /// </summary>
        private int[] _pinnedRowsInOrder;

        /// <summary>
        /// Number of root summary rows at the end of the list. It is included in ActualCount
        /// through ResolveFullCount.
        /// </summary>
        private int _rootSummaryRowCount;

        #endregion

        #region Sticky Rows

        /// <summary>
        /// Starting at -1 means the first call cannot match a real section, so the sticky row list
        /// is always computed at least once.
        /// </summary>
        private int _lastStartSection = -1;
        private int _lastEndSection = -1;
        private int _lastStartSectionPinCount = -1;
        private int _lastEndSectionPinCount = -1;
        private int _lastStartSectionStartIndex = -1;
        private int _lastEndSectionStartIndex = -1;
        private int _lastStartSectionEndIndex = -1;
        private int _lastEndSectionEndIndex = -1;
        private int _lastStartSummaryTopCount = -1;
        private int _lastStartSummaryBottomCount = -1;
        private int _lastEndSummaryTopCount = -1;
        private int _lastEndSummaryBottomCount = -1;
        private int _lastRootSummaryCount = -1;
        #endregion

        #region Cloning
        #region DataSourceitem overrides
        public override IDataSource Clone()
        {
            return null;
        }

        public override void CloneProperties(IDataSource dataSource)
        {
            base.CloneProperties(dataSource);

            // Only the explicit DataProvider is copied, not the resolved ActualDataProvider. The
            // target resolves its own provider from it.
            var am = dataSource as VirtualDataSource;
            if (am != null)
            {
                am.DataProvider = this.DataProvider;
            }
        }
        #endregion
        #endregion
    }
}
