/*
 * Keeps a flattened view over an indexed source list, where real items are mixed with virtual
 * rows: section headers, footers, summary rows and shifted rows for pinned keys. Refresh rebuilds
 * everything in order: it filters the source into _view, aggregates root summaries, sorts, then
 * lets InsertVirtualRows split the sorted list into sections by GroupComparer and record each
 * section's boundaries in _sectionMap. Later insert, remove and set notifications from the source
 * go through a sorted path (binary search) or an unsorted path (source-index mapping), then
 * through OnInsertItem or OnRemoveItem, which patch _view, shift section indices in the map and
 * update summaries incrementally. Every change to _view is reported to UpdateNotifier in view
 * coordinates. Configuration such as DataSource, the description collections, comparers and emit
 * flags has to be in place before Refresh, and the incremental methods assume the sections built
 * by the last Refresh are still current.
 */
using Infragistics.Core.Controls.DataSource;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Controls.DataSource.Implementation
{
    /// <summary>
    /// Receives the source's change notifications through ISupportsDataChangeNotifications and
    /// republishes its own changes to UpdateNotifier. Indices passed in are source indices, while
    /// indices passed out are view indices that count virtual rows too.
    /// </summary>
    internal class RearrangedListView : ISupportsDataChangeNotifications
	{
		/// <summary>
		/// Read by index only. Refresh copies ActualCount items from it, and
		/// FindUnsortedViewIndexForSourceIndex walks it to map source positions onto view
		/// positions.
		/// </summary>
		IDataSourceSupportsIndexedAccess _source;
		/// <summary>
		/// Holds source items plus DataSourceSpecialRow instances. Every start and end index in
		/// _sectionMap refers to positions in this list, so each Insert or RemoveAt here has to be
		/// matched by growing a section or shifting the sections that follow it.
		/// </summary>
		List<object> _view;

		/// <summary>
		/// Root-level summary results, one slot per summary description. EndSummaries(null) fills
		/// them during Refresh, and the incremental insert and remove paths replace them
		/// afterwards.
		/// </summary>
		ISummaryResult[] _summaryResults;

		/// <summary>
		/// Per-level working state used only while InsertVirtualRows runs: the last header injected
		/// at each level, which lets repeated headers be skipped.
		/// </summary>
		DataSourceSpecialRow[] _previousHeaderCache;
		/// <summary>
		/// For each level, the section that currently owns that level's running summary. When the
		/// level's key changes, the results are written into this section and ownership passes to
		/// the new section.
		/// </summary>
		SectionData[] _previousSectionsCache;
		/// <summary>
		/// Running calculators indexed by level and then by summary description. They are rebuilt
		/// on each InsertVirtualRows and set to null when it finishes, so the section branch of
		/// AggregateItem and BeginSummaries only works during that pass.
		/// </summary>
		SummaryCalculator[][] _previousSummaryCalculators;
		/// <summary>
		/// Root calculators are kept across refreshes and replaced by BeginSummaries only when the
		/// array length or a description's Operand changes.
		/// </summary>
		SummaryCalculator[] _rootSummaryCalculators;
		/// <summary>
		/// The largest number of summary descriptions that share one property name, as computed by
		/// GetSummaryRowCount. It sizes each SummaryGroup's Summaries array.
		/// </summary>
		int _summaryRowCount;
		/// <summary>
		/// The number of root summary rows appended to the end of the view by the last Refresh. It
		/// is zero when root summaries are not in use.
		/// </summary>
		public int RootSummaryRowCount
		{
			get
			{
				return _rootSummaryRowCount;
			}
		}
		int _rootSummaryRowCount;


		public ISummaryResult[] RootSummaryResults
		{
			get
			{
				return _summaryResults;
			}
		}

		/// <summary>
		/// Refresh clears and rebuilds this map. When there is no grouping it holds a single
		/// section that spans the whole view.
		/// </summary>
		private SectionMap _sectionMap = new SectionMap();
		
		/// <summary>
		/// Used only to match a row against _pinnedKeys through CompareToKey.
		/// </summary>
		private DataSourcePropertiesComparer _primaryKeyComparer;
		private IComparer<object> _sortComparer;
		private IComparer<object> _groupComparer;
		private RearrangedListViewFilter _filter;
		private ISupportsDataChangeNotifications _updateNotifier;
		private ISupportsExpansionChangeNotifications _expansionNotifier;
		/// <summary>
		/// Keys in the order they were pinned. When there is no sort comparer, a key's position in
		/// this list decides where its shifted row goes among the other pinned rows.
		/// </summary>
		private List<object[]> _pinnedKeys = new List<object[]>();

		/// <summary>
		/// Maps a header expansion key to a state. SetIsRowExpandedAtIndex stores only states that
		/// differ from IsSectionExpandedDefault, so a missing key means the default.
		/// </summary>
		private Dictionary<string, bool> _expansionStates = new Dictionary<string, bool>();
		private DataSourceSummaryScope _summaryScope;
		/// <summary>
		/// Set by Refresh when grouping is active. The update paths use it to choose between
		/// looking up a section by view index and always using section 0.
		/// </summary>
		private bool _hasSections;

		/// <summary>
		/// Gets the list of objects in view.
		/// </summary>
		/// <value>The view.</value>
		public IList View
		{
			get { return _view; }
		}

		/// <summary>
		/// The flag that indicates the RearrangedListView is in section-less mode, but contains 
		/// section (group) summary rows in the overall flat collection
		/// </summary>
		public bool IncludeSummaryRowsInSection { get; internal set; }

		/// <summary>
		/// Indicates whether or not section summaries will be injected into the list view
		/// </summary>
		public bool IsSectionSummaryRowsAtBottom { get; internal set; }

        /// <summary>
        /// When section content is hidden, sections count as collapsible whatever the data source
        /// says, so header expansion states are still applied.
        /// </summary>
        public bool IsSectionCollapsable
        {
            get
            {
                if (!this.DataSource.IsSectionContentVisible)
                    return true;

                return this.DataSource.IsSectionCollapsable;
            }
        }

		/// <summary>
		/// Stores only the source. Refresh reads SummaryDescriptions.All and DataSource without
		/// null checks, so those have to be assigned before the first Refresh.
		/// </summary>
		public RearrangedListView(IDataSourceSupportsIndexedAccess sourceList)
		{
			_source = sourceList;
		}

		/// <summary>
		/// Returns the section whose range holds the view index. Several callers get null back for
		/// indices outside every section and fall back to the first or last section.
		/// </summary>
		public SectionData GetSection(int index)
		{
			return _sectionMap.GetSection(index);
		}

		public SectionData GetLastSection()
		{
			return _sectionMap.GetLastSection();
		}

		/// <summary>
		/// Gets or sets the primary key comparer used to evaluate pinned keys.
		/// </summary>
		public DataSourcePropertiesComparer PrimaryKeyComparer
		{
			get { return _primaryKeyComparer; }
			set { _primaryKeyComparer = value; }
		}

		/// <summary>
		/// Gets or sets the sort comparer.
		/// </summary>
		/// <value>The sort comparer.</value>
		public IComparer<object> SortComparer
		{
			get { return _sortComparer; }
			set { _sortComparer = value; }
		}

		/// <summary>
		/// Gets or sets the group comparer.
		/// </summary>
		/// <value>The group comparer.</value>
		public IComparer<object> GroupComparer
		{
			get { return _groupComparer; }
			set { _groupComparer = value; }
		}

		/// <summary>
		/// Gets or sets the filter.
		/// </summary>
		/// <value>The filter.</value>
		public RearrangedListViewFilter Filter
		{
			get { return _filter; }
			set { _filter = value; }
		}

		/// <summary>
		/// Receives every insert, remove, set and clear made to _view, in view indices. All
		/// notifications are skipped when it is null.
		/// </summary>
		public ISupportsDataChangeNotifications UpdateNotifier
		{
			get
			{
				return _updateNotifier;
			}
			set
			{
				_updateNotifier = value;
			}
		}

		/// <summary>
		/// Told about header expansion changes made through SetIsRowExpandedAtIndex.
		/// </summary>
		public ISupportsExpansionChangeNotifications ExpansionNotifier
		{
			get
			{
				return _expansionNotifier;
			}
			set
			{
				_expansionNotifier = value;
			}
		}

		/// <summary>
		/// Supplies item property values, row types, key lookup, the section visibility settings
		/// and QueueAutoRefresh, which is requested whenever an incremental summary update cannot
		/// be patched in place.
		/// </summary>
		public IDataSource DataSource { get; internal set; }
		public SortDescriptionCollection GroupDescriptions { get; internal set; }
		public SortDescriptionCollection SortDescriptions { get; internal set; }
		public SummaryDescriptionCollection SummaryDescriptions { get; internal set; }
		public bool IsGrouping { get; internal set; }

		/// <summary>
		/// None and Root allow root summaries, and None and Sections allow section summaries.
		/// Refresh, InsertVirtualRows and the update methods each check this before touching the
		/// calculators.
		/// </summary>
		public DataSourceSummaryScope SummaryScope
		{
			get
			{
				return _summaryScope;
			}
			internal set
			{
				_summaryScope = value;
			}
		}

		/// <summary>
		/// InsertVirtualRows and BuildSectionHierarchy read this property, while InjectHeaders,
		/// InjectFooters, StartSection and CombineSectionKeysAndValues read
		/// DataSource.SectionHeaderDisplayMode instead.
		/// </summary>
		public DataSourceSectionHeaderDisplayMode SectionHeaderDisplayMode { get; set; }

		/// <summary>
		/// Hidden content forces a collapsed default, and a non-collapsible section forces
		/// expanded. Otherwise the data source decides. For example, with content visible and
		/// sections not collapsible, the result is true whatever the data source default is.
		/// </summary>
		private bool IsSectionExpandedDefault
		{
			get
			{
				if (!this.DataSource.IsSectionContentVisible)
					return false;

                return !IsSectionCollapsable || this.DataSource.IsSectionExpandedDefault;
			}
		}

		/// <summary>
		/// Called when the iteration of the observable collection is reset, to allow for any post-processing
		/// before the iteration recommences.
		/// </summary>
		public void Refresh()
		{
			// This is a reference comparison: the view gets its own list whenever it is the same
			// object as the source or missing, so the Clear below can never empty the source.
			if (_view == _source || _view == null)
			{
				_view = new List<object>();
			}
			_view.Clear();

			// Stored expansion states cannot apply when sections cannot collapse, so they are
			// dropped rather than carried into the next rebuild.
			if (!IsSectionCollapsable)
				_expansionStates.Clear();

			if (_source == null)
				return;

			// The count is read once, so the copy loops below see a fixed length.
			int sourceCount = _source.ActualCount;
			_rootSummaryRowCount = 0;

			// Computed before any summary rows are built, because every SummaryGroup created
			// during this refresh is sized from it.
			_summaryRowCount = GetSummaryRowCount();

			// get the initial sums ready
			BeginSummaries(null);

			// determines if we should use summaries
			bool useSummaries = SummaryDescriptions.All.Count > 0 && SummaryScope != DataSourceSummaryScope.Sections && SummaryScope != DataSourceSummaryScope.None;

			// Both loops add items in source order and feed them to the root calculators before
			// sorting. Root totals therefore cover exactly the items that pass the filter,
			// regardless of the sort.
			if (_filter == null)
			{
				for (int x = 0; x < sourceCount; x++)
				{
					object item = _source.GetItemAtIndex(x);
					_view.Add(item);

					if (useSummaries)
						AggregateItem(null, item);
				}
			}
			else
			{
				for (int x = 0; x < sourceCount; x++)
				{
					object item = _source.GetItemAtIndex(x);
					if (_filter(item))
					{
						_view.Add(item);

						if (useSummaries)
							AggregateItem(null, item);
					}
				}
			}

			EndSummaries(null);

			// Sorting happens only after filtering and root aggregation. List.Sort is not a stable
			// sort, so items the comparer treats as equal may change their relative order.
			if (_sortComparer != null)
			{
				_view.Sort(_sortComparer);
			}

			// The map is rebuilt from scratch on every refresh, so any section state from the
			// previous view is discarded here.
			_hasSections = false;
			_sectionMap.Clear();

			// InsertVirtualRows starts a new section wherever two adjacent items compare unequal
			// under GroupComparer. Items with equal group values therefore end up in one section
			// only when they are already adjacent after sorting.
			if (GroupDescriptions != null && GroupDescriptions.All.Count > 0)
			{
				_hasSections = true;
				InsertVirtualRows();
			}
			else
			{
				// With no grouping there is one section covering indices 0 through _view.Count,
				// with no headers and a single row-count slot, so the section lookups used by the
				// update paths still find a section.
				_sectionMap.Sections.Add(new SectionData() { SectionIndex = 0, SectionKeyNames = null, SectionKeyValues = null, SectionStartIndex = 0, SectionEndIndex = _view.Count, HeaderStates = new bool[0], RowCount = new int[] { 0 } });
			}

			// Root summary rows are appended after all sections and their virtual rows, so they
			// stay the last rows of the view, which is where UpdateRootSummaryResult expects them.
			if (useSummaries)
				InjectRootSummaryRows(_summaryResults);

			// Each pinned key that the data source still contains gets a shifted row in its
			// section. The index returned by IndexOfKey is used directly as a view index to read
			// the target item.
			if (_pinnedKeys.Count > 0 && ShouldEmitShiftedRows)
			{
				if (!_hasSections)
				{
					SectionData section = _sectionMap.Sections[0];
					for (int i = 0; i < _pinnedKeys.Count; i++)
					{
						// IndexOfKey returns -1 for keys no longer in the data source, and those
						// keys are skipped without being removed from _pinnedKeys.
						int unsortedActualIndex = this.DataSource.IndexOfKey(_pinnedKeys[i]);

						if (unsortedActualIndex != -1)
						{
							InjectSortedShiftedRow(section, _view[unsortedActualIndex], i);
						}
					}
				}
				else
				{
					for (int i = 0; i < _pinnedKeys.Count; i++)
					{
						int unsortedActualIndex = this.DataSource.IndexOfKey(_pinnedKeys[i]);

						if (unsortedActualIndex != -1)
						{
							// With grouping, the section is found from that same index, so the
							// shifted row lands in whichever section covers that position.
							SectionData section = _sectionMap.GetSection(unsortedActualIndex);
							InjectSortedShiftedRow(section, _view[unsortedActualIndex], i);
						}
					}
				}
			}

			// notify
			if (UpdateNotifier != null)
			{
				// Listeners get a single clear notification instead of one insert per row, and are
				// expected to reread the whole view.
				UpdateNotifier.NotifyClearItems();
			}
		}

		/// <summary>
		/// Returns null when the section's content is hidden. Otherwise it skips headers, top
		/// summaries and pinned rows for the first item, or steps back over footers and bottom
		/// summaries for the last. For example, start 10 with 1 header, 2 top summaries and 1
		/// pinned row gives index 14.
		/// </summary>
		private object GetFirstOrLastItemInSection(SectionData section, bool first)
		{
			object returnItem = null;
			if (section.IsSectionContentVisible)
			{
				if (first)
				{
					int firstItemIndex = section.SectionStartIndex + section.GetHeaderCount() + section.SummaryTopCount + section.PinnedCount;
					returnItem = _view[firstItemIndex];
				}
				else
				{
					int lastItemIndex = section.SectionEndIndex - section.FooterCount - section.SummaryBottomCount;
					returnItem = _view[lastItemIndex];
				}
			}
			return returnItem;
		}

		/// <summary>
		/// The live list held by the map, so changes made through it change the section layout
		/// directly.
		/// </summary>
		public List<SectionData> Sections { get { return _sectionMap.Sections; } }

		/// <summary>
		/// Gets a value indicating whether to emit section headers in the collection.
		/// </summary>
		/// <value><c>true</c> if to emit section headers in the collection; otherwise, <c>false</c>.</value>
		public bool ShouldEmitSectionHeaders { get; internal set; }

		/// <summary>
		/// Gets a value indicating whether to emit section footers in the collection.
		/// </summary>
		/// <value>
		/// <c>true</c> if to emit section footers in the collection; otherwise, <c>false</c>.
		/// </value>
		public bool ShouldEmitSectionFooters { get; internal set; }

		/// <summary>
		/// Gets a value indicating whether to emit shifted rows in the collection.
		/// </summary>
		/// <value><c>true</c> if to emit shifted rows in the collection; otherwise, <c>false</c>.</value>
		public bool ShouldEmitShiftedRows { get; internal set; }

        /// <summary>
        /// Walks the sorted view once. At each group change it closes the previous section with
        /// footers and EndSection, then opens a new one with StartSection, BuildSectionHierarchy
        /// and headers. After every insertion or removal of rows, i is adjusted so the loop resumes
        /// at the right data item. Root-level section summaries are closed at the end, and section
        /// summaries are injected last.
        /// </summary>
        private void InsertVirtualRows()
        {
            if (_view.Count == 0)
            {
                return;
            }

            string[] groupNames = GetGroupNames();
            string[] sectionNames = GetSectionNames();
            // Split mode emits one header per group level, and other modes emit one combined
            // header. For example, two group descriptions in Split mode give headerCount 2.
            int headerCount = SectionHeaderDisplayMode == DataSourceSectionHeaderDisplayMode.Split ? sectionNames.Length : 1;

            // The header and section caches are reallocated only when their length no longer
            // matches the number of section names, but the calculator grid below is rebuilt on
            // every pass.
            if (_previousSectionsCache == null || _previousSectionsCache.Length != sectionNames.Length)
            {
                _previousHeaderCache = new DataSourceSpecialRow[headerCount];
                _previousSectionsCache = new SectionData[headerCount];
            }

            // One calculator per level per summary description. BuildSectionHierarchy fills them
            // in when the first section starts.
            _previousSummaryCalculators = new SummaryCalculator[headerCount][];
            for (int i = 0; i < headerCount; i++)
            {
                _previousSummaryCalculators[i] = new SummaryCalculator[SummaryDescriptions.All.Count];
            }

            // When section summaries are not wanted, calculator setup and result collection are
            // skipped for every section in this pass.
            bool ignoreSummaries = SummaryScope == DataSourceSummaryScope.None || SummaryScope == DataSourceSummaryScope.Root;
            // currRepresentative is the previous data item and is used to detect a group change
            // between neighbours. lastRepresentative is the last item of the section being closed,
            // and it feeds the footers.
            object currRepresentative = null;
            object lastRepresentative = null;
            // insert dummy records where appropriate
            for (int i = 0; i < _view.Count; i++)
            {
                object item = _view[i];

                // Null items never start, extend or close a section. Because the end-of-list check
                // below is also skipped for them, a trailing null item leaves the last section to
                // be closed by an earlier iteration only.
                if (item == null)
                {
                    continue;
                }

                // The first non-null item always opens the first section.
                if (currRepresentative == null)
                {
                    // insert initial section
                    SectionData section = StartSection(i, item, sectionNames);

                    // Headers are inserted at i, which pushes the item down, so i is advanced by
                    // the number inserted and again points at the item.
                    i += InjectHeaders(section, i, groupNames, sectionNames, true);

                    // possibly remove the header if the section isn't visible
                    if (ShouldEmitSectionHeaders && !section.IsSectionContentVisible)
                    {
                        _view.RemoveAt(i);
                        i--;
                    }

                    // initial = true makes every level owned by this first section and starts all
                    // of the running calculators.
                    BuildSectionHierarchy(section, true, ignoreSummaries);

                    // Row counts and summaries include the item even if it was just removed from
                    // the view because its content is hidden.
                    _sectionMap.IncrementRowCount(section, 1);
                    AggregateItem(section, item);

                    lastRepresentative = item;
                }
                else if (GroupComparer.Compare(currRepresentative, item) != 0)
                {
                    SectionData lastSection = _sectionMap.Sections[_sectionMap.Sections.Count - 1];
                    // Footers go at i, before the first item of the new group, so i is advanced
                    // past them.
                    if (lastSection.IsSectionVisible)
                    {
                        i += InjectFooters(i, lastRepresentative, groupNames, sectionNames);
                    }

                    // The previous section ends at i - 1, which is the last row before the new
                    // item and includes any footers just added.
                    EndSection(i - 1, lastRepresentative, groupNames);

                    // remove if the section isn't visible
                    if (!lastSection.IsSectionVisible)
                    {
                        // An invisible section is still ended first so that its bounds are
                        // complete, and then it is removed from the map.
                        _sectionMap.RemoveSection(lastSection.SectionIndex);
                    }

                    // start new section
                    SectionData section = StartSection(i, item, sectionNames);

                    // The hierarchy is updated before the headers are injected, so
                    // BuildSectionHierarchy records this section's start as the summary location
                    // of the sections it replaces at each level.
                    BuildSectionHierarchy(section, false, ignoreSummaries);

                    int headersInjected = InjectHeaders(section, i, groupNames, sectionNames, true);

                    i += headersInjected;

                    // Visibility is only known once the hierarchy exists, which is why it is
                    // checked after the headers are already in place.
                    section.IsSectionVisible = _sectionMap.IsVisible(section);

                    if (section.IsSectionVisible)
                    {
                        // remove the header if the section isn't showing content
                        if (ShouldEmitSectionHeaders && !section.IsSectionContentVisible)
                        {
                            _view.RemoveAt(i);
                            i--;
                        }
                    }
                    else
                    {
                        // For an invisible section both the headers and the item are removed and i
                        // is wound back. For example, 2 headers at i = 20 make i = 22, the
                        // RemoveRange brings it to 20, and RemoveAt leaves 19, so the loop
                        // continues at index 20 with the next item.
                        _view.RemoveRange(section.SectionStartIndex, headersInjected);
                        i -= headersInjected;

                        _view.RemoveAt(i);
                        i--;
                    }

                    _sectionMap.IncrementRowCount(section, 1);
                    AggregateItem(section, item);

                    lastRepresentative = item;
                }
                else
                {
                    // The item continues the last section in the map, which is always the one
                    // currently being built.
                    SectionData section = _sectionMap.Sections[_sectionMap.Sections.Count - 1];

                    // remove the header if the section isn't showing content
                    if (ShouldEmitSectionHeaders && !section.IsSectionContentVisible)
                    {
                        _view.RemoveAt(i);
                        i--;
                    }

                    _sectionMap.IncrementRowCount(section, 1);
                    AggregateItem(section, item);
                }

                // On the last row of the view the final section is closed. Its footers go at i +
                // 1, after the item.
                if (i == _view.Count - 1)
                {
                    SectionData section = _sectionMap.Sections[_sectionMap.Sections.Count - 1];

                    if (section.IsSectionVisible)
                    {
                        i += InjectFooters(i + 1, lastRepresentative, groupNames, sectionNames);
                    }

                    EndSection(i, lastRepresentative, groupNames);
                    if (!section.IsSectionVisible)
                    {
                        _sectionMap.RemoveSection(section.SectionIndex);
                    }
                }
                // Updated for every non-null item, so the next comparison is always against the
                // neighbouring item rather than the section's first item.
                currRepresentative = item;
            }

            // inject root-level summaries
            if (!ignoreSummaries)
            {
                // Closes the running calculator of every level and stores the result on the
                // section that owns that level. Any level still without a summary location is
                // pointed just past the last section, so its bottom summaries go at the very end.
                if (SectionHeaderDisplayMode == DataSourceSectionHeaderDisplayMode.Split)
                {
                    for (int i = 0; i < sectionNames.Length; i++)
                    {
                        for (int j = 0; j < SummaryDescriptions.All.Count; j++)
                        {
                            _previousSectionsCache[i].SummaryResults2[i][j] = _previousSummaryCalculators[i][j].EndCalculation();
                            _previousSectionsCache[i].SummaryResults2[i][j].SummaryIndex = j;
                        }

                        for (int k = 0; k < _previousSectionsCache[i].SummaryLocations.Length; k++)
                        {
                            if (_previousSectionsCache[i].SummaryLocations[k] == -1)
                            {
                                // -1 marks a level whose location was never set by a later section
                                // at that level.
                                _previousSectionsCache[i].SummaryLocations[k] = _sectionMap.Sections[_sectionMap.Sections.Count - 1].SectionEndIndex + 1;
                            }
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < SummaryDescriptions.All.Count; j++)
                    {
                        _previousSectionsCache[0].SummaryResults2[0][j] = _previousSummaryCalculators[0][j].EndCalculation();
                        _previousSectionsCache[0].SummaryResults2[0][j].SummaryIndex = j;
                    }
                    // In non-split mode there is only level 0, and its owner's summaries always go
                    // after the last section.
                    _previousSectionsCache[0].SummaryLocations[0] = _sectionMap.Sections[_sectionMap.Sections.Count - 1].SectionEndIndex + 1;
                }
            }

            // Section summary rows are inserted only after every header and footer is in place,
            // because their positions come from the final section indices.
            InjectSectionSummaries();

            // clean up after loop
            for (int i = 0; i < _previousSectionsCache.Length; i++)
            {
                _previousHeaderCache[i] = null;
                _previousSectionsCache[i] = null;
            }
            _previousSummaryCalculators = null;
        }

        /// <summary>
        /// Tracks, for each level, which section currently owns it. When a level's key differs from
        /// that owner's, the owner's running summary is closed, the calculator is restarted, the
        /// owner's summary location is set to this section's start, and ownership moves here. In
        /// Split mode, once one level changes, every deeper level rolls over as well.
        /// </summary>
        private void BuildSectionHierarchy(SectionData currentSection, bool initial, bool ignoreSummaries)
        {
            // summaries
            if (initial)
            {
                // Only the first section takes this path: it becomes the owner of every level, and
                // fresh calculators are created and started for every description.
                for (int i = 0; i < _previousSectionsCache.Length; i++)
                {
                    _previousSectionsCache[i] = currentSection;

                    // initial summary set-up
                    if (!ignoreSummaries)
                    {
                        for (int j = 0; j < SummaryDescriptions.All.Count; j++)
                        {
                            SummaryDescription sd = SummaryDescriptions.All[j];
                            _previousSummaryCalculators[i][j] = sd.GetCalculator();
                            _previousSummaryCalculators[i][j].BeginCalculation(this.DataSource, sd.PropertyName);
                        }
                    }
                }
            }

            if (SectionHeaderDisplayMode == DataSourceSectionHeaderDisplayMode.Split)
            {
                // Becomes true at the first level whose key changed, after which deeper levels
                // roll over without comparing keys.
                bool discoveredNewLevel = false;
                for (int i = 0, j = currentSection.SectionKeyNames.Length; i < j; i++)
                {
                    if (discoveredNewLevel)
                    {
                        // new section at current level - mark ended and begin new summary
                        if (!ignoreSummaries)
                        {
                            for (int k = 0; k < SummaryDescriptions.All.Count; k++)
                            {
                                _previousSectionsCache[i].SummaryResults2[i][k] = _previousSummaryCalculators[i][k].EndCalculation();
                                _previousSectionsCache[i].SummaryResults2[i][k].SummaryIndex = k;

                                _previousSummaryCalculators[i][k].BeginCalculation(this.DataSource, SummaryDescriptions.All[k].PropertyName);
                            }
                            // Bottom summary rows for the previous owner will be inserted at this
                            // index, directly before the section that replaces it at this level.
                            _previousSectionsCache[i].SummaryLocations[i] = currentSection.SectionStartIndex;
                        }

                        _previousSectionsCache[i] = currentSection;
                    }
                    else
                    {
                        bool hasChanged = false;
                        // Null keys are compared by hand: null against a non-null value counts as
                        // a change, while null against null does not.
                        if (_previousSectionsCache[i].SectionKeyValues[i] == null)
                        {
                            hasChanged = currentSection.SectionKeyValues[i] != null;
                        }
                        else
                        {
                            hasChanged = !_previousSectionsCache[i].SectionKeyValues[i].Equals(currentSection.SectionKeyValues[i]);
                        }

                        if (hasChanged)
                        {
                            // discovered there is a section for this group

                            if (!ignoreSummaries)
                            {
                                for (int k = 0; k < SummaryDescriptions.All.Count; k++)
                                {
                                    _previousSectionsCache[i].SummaryResults2[i][k] = _previousSummaryCalculators[i][k].EndCalculation();
                                    _previousSectionsCache[i].SummaryResults2[i][k].SummaryIndex = k;

                                    _previousSummaryCalculators[i][k].BeginCalculation(this.DataSource, SummaryDescriptions.All[k].PropertyName);
                                }

                                _previousSectionsCache[i].SummaryLocations[i] = currentSection.SectionStartIndex;
                            }

                            _previousSectionsCache[i] = currentSection;

                            // The parent is the owner of the nearest shallower level that has not
                            // been removed, found by walking up from level i - 1.
                            if (i - 1 > -1)
                            {
                                int a = i - 1;
                                for (; a >= 0 && _previousSectionsCache[a].IsRemoved; a--)
                                {
                                }

                                currentSection.ParentSection = _previousSectionsCache[a].SectionIndex;
                            }

                            discoveredNewLevel = true;
                        }
                    }
                }
            }
            else
            {
                // In non-split mode there is one level, and it changes if any key value differs
                // from the owner's, with the same null handling as above.
                bool valuesAreDifferent = false;
                for (int i = 0; i < currentSection.SectionKeyNames.Length; i++)
                {
                    if (_previousSectionsCache[0].SectionKeyValues[i] == null)
                    {
                        if (_previousSectionsCache[0].SectionKeyValues[i] == currentSection.SectionKeyValues[i])
                        { }
                        else
                        {
                            valuesAreDifferent = true;
                            break;
                        }
                    }
                    else if (!_previousSectionsCache[0].SectionKeyValues[i].Equals(currentSection.SectionKeyValues[i]))
                    {
                        valuesAreDifferent = true;
                        break;
                    }
                }

                if (valuesAreDifferent)
                {
                    // discovered there is a section for this group

                    if (!ignoreSummaries)
                    {
                        for (int k = 0; k < SummaryDescriptions.All.Count; k++)
                        {
                            _previousSectionsCache[0].SummaryResults2[0][k] = _previousSummaryCalculators[0][k].EndCalculation();
                            _previousSectionsCache[0].SummaryResults2[0][k].SummaryIndex = k;

                            _previousSummaryCalculators[0][k].BeginCalculation(this.DataSource, SummaryDescriptions.All[k].PropertyName);
                        }

                        _previousSectionsCache[0].SummaryLocations[0] = currentSection.SectionStartIndex;
                    }

                    _previousSectionsCache[0] = currentSection;
                }
            }
        }

        /// <summary>
        /// Returns the largest number of descriptions that share a property name. For example,
        /// descriptions on Price, Price and Qty give the map Price: 2 and Qty: 1, so the result is
        /// 2. With no descriptions the result is 0.
        /// </summary>
        internal int GetSummaryRowCount()
        {
            int result = 0;

            Dictionary<string, int> propertyNameToCountMap = new Dictionary<string, int>();
            for (int i = 0; i < SummaryDescriptions.All.Count; i++)
            {
                var propertyName = SummaryDescriptions.All[i].PropertyName;

                if (!propertyNameToCountMap.ContainsKey(propertyName))
                {
                    propertyNameToCountMap.Add(propertyName, 1);
                }
                else
                {
                    propertyNameToCountMap[propertyName] = propertyNameToCountMap[propertyName] + 1;
                }

                if (propertyNameToCountMap[propertyName] > result)
                {
                    result = propertyNameToCountMap[propertyName];
                }
            }

            return result;
        }

        /// <summary>
        /// Returns how many header rows were inserted at i so that callers can advance their index.
        /// For each inserted header it records the expansion key, the expansion state and the
        /// offset from the section start on the section.
        /// </summary>
        private int InjectHeaders(SectionData section, int i, string[] groupNames, string[] sectionNames, bool useCache)
        {
            int headersInjected = 0;

            // inject headers if needed
            if (ShouldEmitSectionHeaders)
            {
                // The representative is read before any insertion, while it is still the data item
                // at i.
                object currRepresentative = _view[i];

                switch (this.DataSource.SectionHeaderDisplayMode)
                {
                    case DataSourceSectionHeaderDisplayMode.Hierarchical:
                        {
                            // create and inject the virtual header row into the collection
                            bool injected = InjectHeader(i, 0, currRepresentative, groupNames, sectionNames, useCache);

                            if (injected)
                            {
                                // Called once for every injected header, not once per section.
                                _sectionMap.IncrementFirstRowDisplacement();

                                headersInjected++;

                                if (section != null)
                                {
                                    string key = CombineSectionKeysAndValues(section);
                                    section.HeaderExpansionKeys[0] = key;
                                    section.HeaderStates[0] = GetSectionExpansionState(key);
                                    // The offset is relative to SectionStartIndex, which lets the
                                    // header be found later even after the section has been
                                    // shifted.
                                    section.HeaderOffsets[0] = i - section.SectionStartIndex;
                                }
                            }
                            break;
                        }
                    // Split mode: one header per level at i + offset. A level whose header matches
                    // the cached one is skipped and does not move the offset, and the loop stops
                    // after the first collapsed level, so deeper headers never appear under a
                    // collapsed parent.
                    case DataSourceSectionHeaderDisplayMode.Split:
                        {
                            int j = 0;
                            int offset = 0;
                            for (; j < sectionNames.Length; j++)
                            {
                                int insertionIndex = i + offset;

                                // create and inject the virtual header row into the collection
                                bool injected = InjectHeader(insertionIndex, j, currRepresentative, groupNames, new string[] { sectionNames[j] }, useCache);

                                if (injected)
                                {
                                    headersInjected++;

                                    _sectionMap.IncrementFirstRowDisplacement();

                                    if (section != null)
                                    {
                                        string key = CombineSectionKeysAndValues(section, j);
                                        section.HeaderExpansionKeys[j] = key;
                                        section.HeaderStates[j] = GetSectionExpansionState(key);
                                        section.HeaderOffsets[j] = insertionIndex - section.SectionStartIndex;

                                        bool isSectionExpanded = section.HeaderStates[j];

                                        if (!isSectionExpanded)
                                        {
                                            break;
                                        }
                                    }
                                    else if (!IsSectionExpandedDefault)
                                    {
                                        break;
                                    }

                                    offset++;
                                }
                            }

                            break;
                        }
                }

            }

            return headersInjected;
        }

		/// <summary>
		/// Builds a header row and copies every group and sort property value from the
		/// representative. Section values are copied only for the first sectionNames.Length names.
		/// When useCache is set and the cached header at this level is the same, nothing is
		/// inserted and false is returned.
		/// </summary>
		bool InjectHeader(int i, int level, object currRepresentative, string[] groupNames, string[] sectionNames, bool useCache)
		{
			// create and inject the virtual header row into the collection
			DataSourceSpecialRow result = new DataSourceSpecialRow();
			result.Level = level;
			// assign the header level so it knows which level of the hierarchy it is in
			for (int n = 0; n < groupNames.Length; n++)
			{
				result.SetValue(groupNames[n], this.DataSource.GetItemProperty(currRepresentative, groupNames[n]));

				if (n < sectionNames.Length)
				{
					result.SetSectionValue(sectionNames[n], this.DataSource.GetItemProperty(currRepresentative, sectionNames[n]));
				}
			}

			result.RowType = DataSourceRowType.SectionHeader;

			// initialize summary results to evaluate to null - we don't need actual summary calculations for headers
			result.SummaryResults = new ISummaryResult[SummaryDescriptions.All.Count];

			if (useCache)
			{
				if (_previousHeaderCache != null)
				{
					if (_previousHeaderCache[level] != null)
					{
						if (_previousHeaderCache[level].IsHeaderSame(result))
						{
							return false;
						}
						else
						{
							_previousHeaderCache[level] = result;
							// A new header at one level clears the cached headers of all deeper
							// levels. For example, when level 0 changes from A to B, the level-1
							// header under B is emitted even if its values match the last level-1
							// header under A.
							for (int n = level + 1; n < _previousHeaderCache.Length; n++)
							{
								_previousHeaderCache[n] = null;
							}
						}
					}
					else
						_previousHeaderCache[level] = result;
				}
			}

			_view.Insert(i, result);

			return true;
		}

		/// <summary>
		/// Returns the number of footers inserted at i. Split mode goes from the deepest level up
		/// and inserts a footer only for levels whose header is expanded in the last section of the
		/// map, so the deepest footer comes first.
		/// </summary>
		int InjectFooters(int i, object item, string[] groupNames, string[] sectionNames)
		{
			int footersInjected = 0;

			// inject footers if needed
			if (ShouldEmitSectionFooters)
			{
				switch (this.DataSource.SectionHeaderDisplayMode)
				{
					case DataSourceSectionHeaderDisplayMode.Hierarchical:
						{
							// create and inject the virtual footer row into the collection
							InjectFooter(i, 0, item, groupNames, sectionNames);
							footersInjected++;
							break;
						}
					case DataSourceSectionHeaderDisplayMode.Split:
						{
							for (int j = sectionNames.Length - 1; j >= 0; j--)
							{
								// The last section in the map is read, so this assumes the section
								// being closed is the most recently started one.
								SectionData lastSection = _sectionMap.Sections[_sectionMap.Sections.Count - 1];

								bool sectionState = lastSection.HeaderStates[j];

								if (sectionState)
								{
									// create and inject the virtual footer row into the collection
									InjectFooter(i, j, item, groupNames, new string[] { sectionNames[j] });

									i++;
									footersInjected++;
								}
							}
							break;
						}
				}
			}

			return footersInjected;
		}

		void InjectFooter(int i, int level, object currRepresentative, string[] groupNames, string[] sectionNames)
		{
			DataSourceSpecialRow result = new DataSourceSpecialRow();
			result.Level = level;
			for (int n = 0; n < groupNames.Length; n++)
			{
				result.SetValue(groupNames[n], this.DataSource.GetItemProperty(currRepresentative, groupNames[n]));

				if (n < sectionNames.Length)
				{
					result.SetSectionValue(sectionNames[n], this.DataSource.GetItemProperty(currRepresentative, sectionNames[n]));
				}
			}

			result.RowType = DataSourceRowType.SectionFooter;

			_view.Insert(i, result);
		}

        /// <summary>
        /// Inserts a level-0 section summary row and counts it as a bottom or top summary according
        /// to IsSectionSummaryRowsAtBottom. It then grows the section and shifts all following
        /// sections by one.
        /// </summary>
        private DataSourceSpecialRow InjectSummaryRow(SectionData section, int i, ISummaryResult[] summaryResults)
		{
			DataSourceSpecialRow summaryRow = InjectSummaryRow(i, 0, summaryResults, DataSourceRowType.SummaryRowSection);
			if (IsSectionSummaryRowsAtBottom)
				section.SummaryBottomCount++;
			else
				section.SummaryTopCount++;
			section.SectionEndIndex++;

			_sectionMap.OffsetSucceedingSections(section, 1, 1);

			return summaryRow;
		}

        /// <summary>
        /// Inserts the row only. Callers must themselves grow the section and shift the following
        /// sections, otherwise the map indices fall behind the view by one.
        /// </summary>
        private DataSourceSpecialRow InjectSummaryRow(int i, int level, ISummaryResult[] summaryResults, DataSourceRowType rowType)
		{
			DataSourceSpecialRow result = new DataSourceSpecialRow();

			result.Level = level;
			result.RowType = rowType;
			result.SummaryResults = summaryResults;

			_view.Insert(i, result);

			return result;
		}

		/// <summary>
		/// Places a new shifted row after the existing pinned rows, top summaries and, when
		/// emitted, headers, then updates the section's counters. Passing false for offset lets the
		/// caller shift the following sections later in one combined step. Returns the insertion
		/// index.
		/// </summary>
		int InjectShiftedRowAtEnd(SectionData section, object targetRow, bool offset)
		{
			int headerCount = section.GetHeaderCount();

			int start = section.SectionStartIndex + section.SummaryTopCount + section.PinnedCount;

			if (ShouldEmitSectionHeaders)
				start += headerCount;

			// The shifted row's level is the number of header levels of the section.
			InjectShiftedRowAtLocation(start, section.HeaderStates.Length, targetRow);

			section.PinnedCount++;
			section.SectionEndIndex++;
			section.FirstRowDisplacement++;

			if (offset)
				_sectionMap.OffsetSucceedingSections(section, 1, 1);

			return start;
		}

		/// <summary>
		/// The location is given without headers, and the header count is added here only when
		/// headers are emitted, so callers can pass positions counted from the section start plus
		/// top summaries.
		/// </summary>
		int InjectShiftedRowAtLocation(SectionData section, int location, object targetRow)
		{
			int headerCount = section.GetHeaderCount();

			if (ShouldEmitSectionHeaders)
				location += headerCount;

			InjectShiftedRowAtLocation(location, section.HeaderStates.Length, targetRow);

			section.PinnedCount++;
			section.SectionEndIndex++;
			section.FirstRowDisplacement++;

			_sectionMap.OffsetSucceedingSections(section, 1, 1);

			return location;
		}

        /// <summary>
        /// Inserts the row at location and returns the index just after it.
        /// </summary>
        private int InjectShiftedRowAtLocation(int location, int level, object targetRow)
		{
			DataSourceSpecialRow shiftedRow = new DataSourceSpecialRow();

			shiftedRow.RowType = DataSourceRowType.ShiftedRow;
			shiftedRow.TargetRow = targetRow;
			shiftedRow.Level = level;

			_view.Insert(location, shiftedRow);
            return location + 1;
		}

		/// <summary>
		/// Finds the position of the row's key in _pinnedKeys. If the row is not pinned, the index
		/// stays -1 and nothing is inserted, so -1 is returned.
		/// </summary>
		int InjectSortedShiftedRow(SectionData section, object targetRow)
		{
			int shiftedRowLocation = -1;

			int pinnedKeyIndex = -1;
			for (int i = 0; i < _pinnedKeys.Count; i++)
			{
				if (PrimaryKeyComparer.CompareToKey(targetRow, _pinnedKeys[i]) == 0)
				{
					pinnedKeyIndex = i;
					break;
				}
			}

			shiftedRowLocation = InjectSortedShiftedRow(section, targetRow, pinnedKeyIndex);

			return shiftedRowLocation;
		}

        /// <summary>
        /// Walks the existing pinned rows of the section. With a sort comparer, the new row goes
        /// before the first shifted row it sorts before or equal to. Without one it follows pin
        /// order. For example, with K0 and K2 shown and K1 inserted, K0 is passed and K1 goes
        /// before K2. If no place is found, it is appended at the end.
        /// </summary>
        private int InjectSortedShiftedRow(SectionData section, object targetRow, int pinnedKeyIndex)
		{
			int shiftedRowLocation = -1;

			if (pinnedKeyIndex != -1)
			{
				int sectionStart = section.SectionStartIndex;
				int pinnedEnd = sectionStart + section.PinnedCount;
				bool injected = false;
				for (int i = sectionStart; i < pinnedEnd; ++i)
				{
					// The pinned rows start after the header rows, when emitted, and the top summary rows.
					int location = i + section.SummaryTopCount;
					if (ShouldEmitSectionHeaders)
						location += section.GetHeaderCount();

					DataSourceSpecialRow row = _view[location] as DataSourceSpecialRow;

					int comparison = 0;
					if (_sortComparer != null)
					{
						comparison = _sortComparer.Compare(targetRow, row.TargetRow);
						//if not jump to next row and try
						if (comparison != 0 && comparison >= 0)
						{
							continue;
						}
						//otherwise break and insert at location

					}
					else
					{
						// Finds the pin order of the existing row's target. Rows pinned at or
						// before the new key are passed over.
						int comparisonIndex = -1;
						for (int j = 0; j < _pinnedKeys.Count; j++)
						{
							if (PrimaryKeyComparer.CompareToKey(row.TargetRow, _pinnedKeys[j]) == 0)
							{
								comparisonIndex = j;
								break;
							}
						}

						if (comparisonIndex <= pinnedKeyIndex)
							continue;
					}
					// The top summary count is added here, and the header count is added inside
					// InjectShiftedRowAtLocation.
					shiftedRowLocation = InjectShiftedRowAtLocation(section, i + section.SummaryTopCount, targetRow);

					injected = true;
					break;
				}

				if (!injected)
				{
					shiftedRowLocation = InjectShiftedRowAtEnd(section, targetRow, true);

					injected = true;
				}
			}

			return shiftedRowLocation;
		}

        /// <summary>
        /// Appends one root summary row per entry produced by GetSummaryRowsFromResults and records
        /// the count in _rootSummaryRowCount. UpdateRootSummaryResult later finds these rows as the
        /// last rows of the view.
        /// </summary>
        private void InjectRootSummaryRows(ISummaryResult[] summaryResults)
		{
			List<Dictionary<string, ISummaryResult>> summaryRows = SectionData.GetSummaryRowsFromResults(summaryResults);

			_rootSummaryRowCount = summaryRows.Count;
			for (int i = 0; i < summaryRows.Count; i++)
			{
				ISummaryResult[] actualSummaryResults = new ISummaryResult[summaryRows[i].Count];

				summaryRows[i].Values.CopyTo(actualSummaryResults, 0);

				InjectSummaryRow(_view.Count, 0, actualSummaryResults, DataSourceRowType.SummaryRowRoot);
			}
		}

		/// <summary>
		/// Runs only for scope None or Sections. It either inserts separate summary rows into every
		/// section, top or bottom, or attaches each level's results to that level's header row.
		/// </summary>
		private void InjectSectionSummaries()
		{
			if (SummaryScope == DataSourceSummaryScope.None || SummaryScope == DataSourceSummaryScope.Sections)
			{
				for (int i = 0; i < _sectionMap.Sections.Count; i++)
				{
					SectionData currentSection = _sectionMap.Sections[i];
					if (IncludeSummaryRowsInSection)
					{
						if (IsSectionSummaryRowsAtBottom)
							InjectSectionSummariesBottom(currentSection, false);
						else
							InjectSectionSummariesTop(currentSection, false);
					}
					else
					{
						for (int j = 0; j < currentSection.SummaryResults2.Length; j++)
						{
							// The header for level j is found through its stored offset from the
							// section start.
							int headerStartIndex = currentSection.SectionStartIndex + currentSection.HeaderOffsets[j];
							DataSourceSpecialRow headerRow = (DataSourceSpecialRow)_view[headerStartIndex];

							if (headerRow != null)
							{
								headerRow.SummaryResults = currentSection.SummaryResults2[j];
							}

							// break off once the next row is hidden because there are no other header/summaries for the next level, etc
							if (!currentSection.HeaderStates[j])
								break;
						}
					}
				}
			}
		}

        /// <summary>
        /// For every level that has a header and is expanded, inserts that level's summary rows
        /// right after its header. Each inserted row pushes the offsets of the deeper headers down,
        /// grows the section and shifts the following sections. The rows take their group values
        /// from the first item and are reported only when notify is set.
        /// </summary>
        private void InjectSectionSummariesTop(SectionData section, bool notify)
        {
            int offset = 0;

            // This method runs when summaries are at the top, so the argument is true and the
            // first data item is used. It is read before any summary row is inserted.
            object representative = GetFirstOrLastItemInSection(section, !IsSectionSummaryRowsAtBottom);

            for (int j = 0; j < section.SummaryResults2.Length; j++)
            {
                // a null section.HeaderExpansionKeys[j] means there is no injected header for this section key level
                if (section.HeaderExpansionKeys[j] != null)
                {
                    if (section.HeaderStates[j])
                    {
                        List<Dictionary<string, ISummaryResult>> summaryRows = SectionData.GetSummaryRowsFromResults(section.SummaryResults2[j]);

                        // The offset moves past this level's header before its summary rows are
                        // placed.
                        if (ShouldEmitSectionHeaders)
                            offset++;

                        section.SummaryGroups[j] = new SummaryGroup();
                        section.SummaryGroups[j].Summaries = new DataSourceSpecialRow[this._summaryRowCount];

                        for (int k = 0; k < summaryRows.Count; k++)
                        {
                            ISummaryResult[] actualSummaryResults = new ISummaryResult[summaryRows[k].Count];

                            summaryRows[k].Values.CopyTo(actualSummaryResults, 0);

                            // For example, level 0 with a header and 2 summary rows puts the rows
                            // at start + 1 and start + 2. The offset then becomes 3, so the
                            // level-1 header sits at start + 3 and its rows follow it.
                            int insertionLocation = section.SectionStartIndex + offset + k;

                            DataSourceSpecialRow row = InjectSummaryRow(insertionLocation, j + 1, actualSummaryResults, DataSourceRowType.SummaryRowSection);
                            section.SetSummaryRow(row, k);

                            // for all subordinate headers to this one - push offset down
                            for (int x = j + 1; x < section.HeaderOffsets.Length; x++)
                            {
                                section.HeaderOffsets[x]++;
                            }
                            section.SectionEndIndex++;
                            section.SummaryTopCount++;
                            _sectionMap.OffsetSucceedingSectionsFromNewSection(section, 1, 1);

                            if (representative != null)
                            {
                                string[] groupNames = GetGroupNames();

                                for (int n = 0; n < groupNames.Length; n++)
                                {
                                    row.SetValue(groupNames[n], this.DataSource.GetItemProperty(representative, groupNames[n]));
                                }
                            }

                            if (notify && UpdateNotifier != null)
                            {
                                UpdateNotifier.NotifyInsertItem(insertionLocation, row);
                            }
                        }

                        offset += summaryRows.Count;
                    }
                }
            }
        }
        /// <summary>
        /// Inserts one level's summary rows at SummaryLocations[level], which is where the next
        /// section at that level begins or the position just past the end. The rows belong to the
        /// section that holds the row before that position, and that section grows. Group values
        /// come from the nearest preceding data row or header. Returns the number of rows inserted.
        /// </summary>
        private int InjectSectionSummariesBottomAtLevel(SectionData section, int level, bool notify)
        {
            int offset = 0;
            // insert section summaries
            var summaryItemLocation = section.SummaryLocations[level];
            List<Dictionary<string, ISummaryResult>> summaryRows = SectionData.GetSummaryRowsFromResults(section.SummaryResults2[level]);

            for (int i = 0; i < summaryRows.Count; i++)
            {
                ISummaryResult[] actualSummaryResults = new ISummaryResult[summaryRows[i].Count];

                summaryRows[i].Values.CopyTo(actualSummaryResults, 0);

                // The owning section is looked up from the row before the summary location, so a
                // bottom summary is counted in the section it follows.
                SectionData currentSection = _sectionMap.GetSection(summaryItemLocation - 1);
                DataSourceSpecialRow row = InjectSummaryRow(summaryItemLocation + offset, level + 1, actualSummaryResults, DataSourceRowType.SummaryRowSection);

                section.SetSummaryRow(row, i);

                currentSection.SectionEndIndex++;
                currentSection.SummaryBottomCount++;
                _sectionMap.OffsetSucceedingSections(currentSection, 1, 1);

                // take the group values from the closest preceding data row or section header
                object representative = null;
                DataSourceRowType representativeRowType = DataSourceRowType.Normal;
                // Row types come from DataSource.GetRowType by view index, searching backwards and
                // skipping summary, footer and shifted rows.
                for (int m = summaryItemLocation + offset - 1; m >= 0; m--)
                {
                    DataSourceRowType rowType = this.DataSource.GetRowType(m);
                    if (rowType == DataSourceRowType.Normal || rowType == DataSourceRowType.SectionHeader)
                    {
                        representative = _view[m];
                        representativeRowType = rowType;
                        break;
                    }
                }

                if (representative != null)
                {
                    string[] groupNames = GetGroupNames();

                    if (representativeRowType == DataSourceRowType.SectionHeader)
                    {
                        DataSourceSpecialRow headerRow = representative as DataSourceSpecialRow;
                        for (int n = 0; n < groupNames.Length; n++)
                        {
                            row.SetValue(groupNames[n], headerRow.GetValue(groupNames[n]));
                        }
                    }
                    else
                    {
                        for (int n = 0; n < groupNames.Length; n++)
                        {
                            row.SetValue(groupNames[n], this.DataSource.GetItemProperty(representative, groupNames[n]));
                        }
                    }
                }
                if (notify && UpdateNotifier != null)
                {
                    UpdateNotifier.NotifyInsertItem(summaryItemLocation + offset, row);
                }

                offset++;
            }

            return summaryRows.Count;

        }
        /// <summary>
        /// Stops at the first collapsed level, so deeper levels get no summary rows. Levels without
        /// an injected header, whose location is -1, are skipped.
        /// </summary>
        private void InjectSectionSummariesBottom(SectionData section, bool notify)
        {
            for (int j = 0; j < section.SummaryResults2.Length; j++)
            {
                if (!section.HeaderStates[j])
                {
                    break;
                }

                // a summary location of -1 means there is no injected header for this section key level
                if (section.SummaryLocations[j] != -1)
                {
                    section.SummaryGroups[j] = new SummaryGroup();
                    section.SummaryGroups[j].Summaries = new DataSourceSpecialRow[this._summaryRowCount];
                    // insert section summaries
                    InjectSectionSummariesBottomAtLevel(section, j, notify);
                }
            }
        }

        /// <summary>
        /// Group property names followed by sort property names, which is the set of values stamped
        /// onto virtual rows. For example, grouping by Region and sorting by Name gives {Region,
        /// Name}.
        /// </summary>
        private string[] GetGroupNames()
        {
            string[] result = new string[GroupDescriptions.All.Count + SortDescriptions.All.Count];

            int i = 0;
            for (int n = 0; n < GroupDescriptions.All.Count; n++)
            {
                result[i] = GroupDescriptions.All[n].PropertyName;
                i++;
            }
            for (int n = 0; n < SortDescriptions.All.Count; n++)
            {
                result[i] = SortDescriptions.All[n].PropertyName;
                i++;
            }

            return result;
        }

        /// <summary>
        /// Only the group property names, one per section level.
        /// </summary>
        private string[] GetSectionNames()
        {
            string[] result = new string[GroupDescriptions.All.Count];

            int i = 0;
            for (int n = 0; n < GroupDescriptions.All.Count; n++)
            {
                result[i] = GroupDescriptions.All[n].PropertyName;
                i++;
            }

            return result;
        }

        /// <summary>
        /// Only the end index is passed to the map. The representative and names are not used.
        /// </summary>
        private void EndSection(int i, object currRepresentative, string[] groupNames)
        {
            _sectionMap.EndSection(i);
        }

        private SectionData StartSection(int i, object currRepresentative, string[] groupNames)
        {
            return _sectionMap.StartSection(i, this.DataSource, currRepresentative, groupNames, this.DataSource.SectionHeaderDisplayMode, IsSectionExpandedDefault);
        }

		/// <summary>
		/// Sets the pinned keys.
		/// </summary>
		/// <param name="pinnedKeys">The pinned rows.</param>
		public void SetPinnedKeys(List<object[]> pinnedKeys)
		{
			// The keys are copied into a new list, so later changes to the caller's list have no
			// effect. The view is not changed here, and the new keys take effect at the next
			// Refresh.
			_pinnedKeys = new List<object[]>();
			for (int i = 0; i < pinnedKeys.Count; i++)
			{
				_pinnedKeys.Add(pinnedKeys[i]);
            }
		}

		void OnClearItems()
		{
			_view.Clear();

			if (UpdateNotifier != null)
			{
				UpdateNotifier.NotifyClearItems();
			}
		}

		/// <summary>
		/// Notifies the set item.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="oldItem">The old item.</param>
		/// <param name="newItem">The new item.</param>
		public void NotifySetItem(int index, object oldItem, object newItem)
		{
			// A replacement is handled as a removal followed by an addition. The sorted path finds
			// both positions by value, while the unsorted path uses the source index for both.
			if (_sortComparer != null)
			{
				RemoveOldFromSorted(oldItem);
				AddNewToSorted(newItem);
			}
			else
			{
				RemoveOldFromUnsorted(index, oldItem);
				AddNewToUnsorted(index, newItem);
			}
		}

		void AddNewToUnsorted(int index, object newItem)
		{
			// Items rejected by the filter are ignored, so the view and its sections stay
			// unchanged.
			if (!ShouldShow(newItem))
				return;

			int viewIndex = FindUnsortedViewIndexForSourceIndex(index);

			OnInsertItem(viewIndex, newItem);
		}

		/// <summary>
		/// The item is placed first, then sections are fixed, which may add headers, footers or
		/// shifted rows, and summaries are updated last because they look up the section at the
		/// final index.
		/// </summary>
		private void OnInsertItem(int newIndex, object newItem)
		{
			InsertAndAdjustSectionData(newIndex, newItem);

			UpdateSectionsOnInsert(newIndex, newItem);

			UpdateSummariesOnInsert(newIndex, newItem);
		}

		/// <summary>
		/// Chooses the section and the exact slot for a new item. An index inside a section's
		/// leading special rows moves either to the first data slot of that section or into the
		/// previous section. An index inside trailing footers or bottom summaries moves before
		/// them. When the target section's content is hidden, the item is not inserted at all.
		/// </summary>
		private void InsertAndAdjustSectionData(int newIndex, object newItem)
		{
			if (_hasSections)
			{
				SectionData newIndexSection = _sectionMap.GetSection(newIndex);
				if (newIndexSection == null)
				{
					newIndexSection = _sectionMap.GetLastSection();
				}

				int headerCount = newIndexSection.GetHeaderCount();

				bool incrementSectionEnd = true;
				// The leading range covers the headers, top summaries and pinned rows. For
				// example, start 10 with 1 header, no top summaries and 1 pinned row covers
				// indices 10 to 11.
				if (newIndex >= newIndexSection.SectionStartIndex && newIndex <= newIndexSection.SectionStartIndex + (headerCount - 1) + newIndexSection.SummaryTopCount + newIndexSection.PinnedCount)
				{
					if (!BelongsInSection(newIndexSection, newItem, _view[newIndexSection.SectionStartIndex]))
					{
						// The item belongs before this section. When no section precedes it, the
						// first section is used and its start is pushed down by one.
						// incrementSectionEnd = false skips the hidden-content early exit below.
						newIndexSection = _sectionMap.GetSection(newIndexSection.SectionStartIndex - 1);
						if (newIndexSection == null)
						{
							newIndexSection = _sectionMap.GetFirstSection();
							newIndexSection.SectionStartIndex++;
						}

						incrementSectionEnd = false;
					}
					else
					{
						// The item joins this section, after its header, top summary and pinned
						// rows.
						newIndex = newIndexSection.SectionStartIndex + headerCount + newIndexSection.SummaryTopCount + newIndexSection.PinnedCount;
					}
				}

				if (incrementSectionEnd && !newIndexSection.IsSectionContentVisible)
				{
					return;
				}

				// The section grows by one, and the sections after it are shifted by one.
				newIndexSection.SectionEndIndex++;
				_sectionMap.OffsetSucceedingSections(newIndexSection, 1, 0);

				// Membership is checked again against the row at the section start, because the
				// section may have changed in the branch above.
				if (BelongsInSection(newIndexSection, newItem, _view[newIndexSection.SectionStartIndex]))
				{
					if (!newIndexSection.IsSectionContentVisible)
					{
						// The growth is undone for a hidden section, so neither the view nor the
						// map changes.
						newIndexSection.SectionEndIndex--;
						_sectionMap.OffsetSucceedingSections(newIndexSection, -1, 0);
						return;
					}
					else
					{
						// An index inside the trailing rows is clamped to just before them. For
						// example, end 30 with 1 footer and 2 bottom summaries turns indices 27 to
						// 30 into 27.
						if (newIndex >= (newIndexSection.SectionEndIndex - newIndexSection.FooterCount - newIndexSection.SummaryBottomCount)
							&& newIndex <= newIndexSection.SectionEndIndex)
						{
							newIndex = newIndexSection.SectionEndIndex - newIndexSection.FooterCount - newIndexSection.SummaryBottomCount;
						}
					}
				}
			}

			// insert item at determined location
			_view.Insert(newIndex, newItem);

			// The notification carries the final, adjusted index.
			if (UpdateNotifier != null)
			{
				UpdateNotifier.NotifyInsertItem(newIndex, newItem);
			}
		}

		/// <summary>
		/// Runs after the item is already in the view. It decides whether the item joined the
		/// section at its index, joined the preceding section, or needs a new section with its own
		/// headers, shifted row and footers, and it reports any virtual rows it adds.
		/// </summary>
		private void UpdateSectionsOnInsert(int newIndex, object newItem)
		{
			// determine the applicable section if we are grouping
			SectionData applicableSection = null;
			if (_hasSections)
			{
				applicableSection = _sectionMap.GetSection(newIndex);
			}
			else
			{
				applicableSection = _sectionMap.Sections[0];
			}

			// If no section covers the index, index 0 falls back to the first section and any
			// other index to the last.
			if (applicableSection == null)
			{
				if (_hasSections && newIndex == 0)
				{
					applicableSection = _sectionMap.GetFirstSection();
				}
				else
				{
					applicableSection = _sectionMap.GetLastSection();
				}
			}

			// Membership is judged against the row at the section's start index.
			if (BelongsInSection(applicableSection, newItem, _view[applicableSection.SectionStartIndex]))
			{
				_sectionMap.IncrementRowCount(applicableSection, 1);

				// A pinned item also gets a shifted row, but only where section content is
				// visible.
				if (ShouldEmitShiftedRows && applicableSection.IsSectionContentVisible)
				{
					int insertedShiftedRowLocation = InjectSortedShiftedRow(applicableSection, newItem);
					if (insertedShiftedRowLocation != -1 && UpdateNotifier != null)
					{
						UpdateNotifier.NotifyInsertItem(insertedShiftedRowLocation, _view[insertedShiftedRowLocation]);
					}
				}
			}
			else
			{
				// The section just before the index is tried before a new section is created.
				SectionData foundSection = _sectionMap.GetSection(newIndex - 1);
				if (foundSection != null && BelongsInSection(foundSection, newItem, _view[foundSection.SectionStartIndex]))
				{
					_sectionMap.IncrementRowCount(foundSection, 1);

					if (ShouldEmitShiftedRows && foundSection.IsSectionContentVisible)
					{
						int insertedShiftedRowLocation = InjectSortedShiftedRow(foundSection, newItem);
						if (insertedShiftedRowLocation != -1 && UpdateNotifier != null)
						{
							UpdateNotifier.NotifyInsertItem(insertedShiftedRowLocation, _view[insertedShiftedRowLocation]);
						}
					}
				}
				else
				{
					// if new starting index is 0
					// add new section
					bool isBeforeCurrentSection = false;
					// An insertion at or before the applicable section's start takes that
					// section's slot, and otherwise the new section goes right after it.
					if (newIndex <= applicableSection.SectionStartIndex)
						isBeforeCurrentSection = true;

					int headersInjected = 0;
					object beforeHeaderItem = null;
					object beforeFooterItem = null;

					string[] groupNames = GetGroupNames();
					string[] sectionNames = GetSectionNames();

					// store new section
					SectionData newSection = _sectionMap.GenerateSection(this.DataSource, newItem, sectionNames, SectionHeaderDisplayMode, IsSectionExpandedDefault);

					newSection.SectionStartIndex = newIndex;
					newSection.SectionEndIndex = newIndex;
					newSection.SectionIndex = isBeforeCurrentSection ? applicableSection.SectionIndex : applicableSection.SectionIndex + 1;

					// re-map parent/sibling chain for new section
					_sectionMap.UpdateHierarchyForInsertedSection(newSection, isBeforeCurrentSection);

					// if this is a new row but the header is the same there is no need to create a new section
					for (int i = 0; i < applicableSection.SectionKeyValues.Length; i++)
					{
						// If a level's key matches and that level's header is collapsed, the item
						// is absorbed into the applicable section and no new section is added to
						// the map.
						if (applicableSection.SectionKeyValues[i].Equals(newSection.SectionKeyValues[i]) && !applicableSection.HeaderStates[i])
						{
							_sectionMap.IncrementRowCount(applicableSection, 1);

							return;
						}
					}

					// The section is placed in the map before its headers are injected, so lookups
					// during header injection already see it.
					_sectionMap.InsertSection(newSection.SectionIndex, newSection);

					// insert new headers
					if (ShouldEmitSectionHeaders)
					{
						// The header cache is bypassed, so every header of the new section is
						// inserted.
						int headersCreated = InjectHeaders(newSection, newIndex, groupNames, sectionNames, false);

						newSection.SectionEndIndex += headersCreated;
						headersInjected += headersCreated;
						// The header object is kept so it can be reported once all section offsets
						// are final.
						beforeHeaderItem = _view[newIndex]; // save off header item so before queueing a new item to index
						if (!isBeforeCurrentSection)
							applicableSection.SectionEndIndex--;
					}

					// If the new item itself is pinned, its shifted row is counted with the
					// headers so that the single offset step below covers it.
					if (newSection.IsSectionContentVisible)
					{
						// insert existing shifted rows
						// e.g. if two neighboring sections have pinned rows, the last of the first section would be added to the beginning of the section of the new record
						//		if that pinned row should then be at the top of the new section, we need to add the shifted row at the end to correct that
						if (ShouldEmitShiftedRows)
						{
							for (int i = 0; i < _pinnedKeys.Count; i++)
							{
								if (PrimaryKeyComparer.CompareToKey(newItem, _pinnedKeys[i]) == 0)
								{
									InjectShiftedRowAtEnd(newSection, newItem, false);
									headersInjected++;
									break;
								}
							}
						}
					}
					else
					{
						// When content is hidden, the data item that follows the headers is taken
						// out, and both the end index and the count of added rows shrink by one.
						_view.RemoveAt(newIndex + headersInjected);
						newSection.SectionEndIndex--;
						headersInjected--;
					}

					if (ShouldEmitSectionFooters)
					{
						int footersInjected = InjectFooters(newIndex + (headersInjected - 1), newItem, groupNames, sectionNames);
						if (footersInjected > 0)
						{
							newSection.SectionEndIndex += footersInjected;
						}

						headersInjected += footersInjected;
						beforeFooterItem = _view[newIndex + (headersInjected - 1)]; // save off header item so before queueing a new item to index
					}

					// The following sections are shifted once, by every virtual row added for the
					// new section.
					_sectionMap.OffsetSucceedingSectionsFromNewSection(newSection, headersInjected, headersInjected);

					// Removes headers that repeat those of the neighbouring sections, so shared
					// group levels show a single header.
					RemoveDuplicateHeaders(newSection);

					if (newSection.IsSectionContentVisible)
					{
						_sectionMap.IncrementRowCount(newSection, 1);
					}

					// Only the saved header and footer are reported here, since the data item was
					// already reported by InsertAndAdjustSectionData.
					if (UpdateNotifier != null)
					{
						if (beforeHeaderItem != null)
						{
							UpdateNotifier.NotifyInsertItem(newIndex, beforeHeaderItem);
						}

						if (beforeFooterItem != null)
						{
							UpdateNotifier.NotifyInsertItem(newIndex + (headersInjected - 1), beforeFooterItem);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies group values from the row just before the summary row, taking them from that
		/// row's stored values if it is a virtual row or from item properties otherwise. A row that
		/// is no longer in the view is left untouched.
		/// </summary>
		private void UpdateSummaryRowRepresentative(DataSourceSpecialRow summaryRow)
		{
			// update summary row to get group value because it's a bottom row
			int summaryRowIndex = _view.IndexOf(summaryRow);

			if (summaryRowIndex >= 0)
			{
				object representative = _view[summaryRowIndex - 1];

				// check if the item before is another summary row
				DataSourceSpecialRow specialRepresentativeItem = representative as DataSourceSpecialRow;

				string[] groupNames = GetGroupNames();

				for (int j = 0; j < groupNames.Length; j++)
				{
					if (specialRepresentativeItem == null)
						summaryRow.SetValue(groupNames[j], this.DataSource.GetItemProperty(representative, groupNames[j]));
					else
						summaryRow.SetValue(groupNames[j], specialRepresentativeItem.GetValue(groupNames[j]));
				}
			}
		}

        /// <summary>
        /// For a new section, any leading levels whose keys match the previous section already have
        /// their header above, so those headers are removed here and the levels are marked
        /// headerless. Leading levels that match the next section take over its header, summary
        /// results, counts and summary rows, and those are removed from the next section.
        /// </summary>
        void RemoveDuplicateHeaders(SectionData section)
        {
            bool discoveredExistingHeader = false;
            bool removedHeader = false;

            // remove current section's header keys if they match the previous row's keys, summaries, shifted rows
            if (section.SectionIndex > 0)
            {
                SectionData previousSection = _sectionMap.Sections[section.SectionIndex - 1];

                int movedSummaryCount = 0;
                int count = 0;
                for (int i = 0; i < section.SectionKeyNames.Length; ++i)
                {
                    if (!discoveredExistingHeader && previousSection.SectionKeyValues[i].Equals(section.SectionKeyValues[i]))
                    {
                        // count tracks the position of the next header within the section. Each
                        // removal decrements it, so after two matching levels the header of level
                        // 2 sits at offset 0.
                        _view.RemoveAt(section.SectionStartIndex + count);
                        section.SectionEndIndex--;
                        _sectionMap.OffsetSucceedingSections(section, -1, -1);

                        if (IncludeSummaryRowsInSection)
                        {
                            bool needsToCompensateSummaries = (SummaryScope == DataSourceSummaryScope.Sections || SummaryScope == DataSourceSummaryScope.None);
                            // check to see if there is a tail summary row of the previous group record and swap it
                            if (needsToCompensateSummaries)
                            {
                                for (int j = 0; j < _summaryRowCount; j++)
                                {
                                    // Each pass checks the row just before this section for a
                                    // summary row of the same level. When one is found, it is
                                    // moved below this section and the previous section's range is
                                    // shortened.
                                    DataSourceSpecialRow previousSummaryRow = _view[section.SectionStartIndex - 1] as DataSourceSpecialRow;

                                    if (previousSummaryRow != null && previousSummaryRow.RowType == DataSourceRowType.SummaryRowSection && previousSummaryRow.Level == i + 1)
                                    {
                                        _view.RemoveAt(section.SectionStartIndex - 1);
                                        previousSection.SectionEndIndex--;

                                        _sectionMap.OffsetSucceedingSections(previousSection, -1, -1);

                                        // move the summary down to the bottom
                                        _view.Insert(section.SectionEndIndex + 1, previousSummaryRow);

                                        movedSummaryCount++;

                                        UpdateSummaryRowRepresentative(previousSummaryRow);
                                    }
                                }
                            }
                        }

                        // A level without a header is recorded as a null key, offset 0 and state
                        // expanded, which the loops over levels treat as "no header here".
                        section.HeaderExpansionKeys[i] = null;
                        section.HeaderOffsets[i] = 0;
                        section.HeaderStates[i] = true;

                        if (previousSection.HeaderExpansionKeys[i] != null)
                        {
                            // The previous section becomes the parent when it has its own header
                            // at this level.
                            section.ParentSection = previousSection.SectionIndex;
                        }

                        count--;

                        removedHeader = true;
                    }
                    else
                    {
                        // At the first level whose key differs, this section keeps its header. Its
                        // offset is fixed, and its summary location is placed after any summary
                        // rows moved in above.
                        discoveredExistingHeader = true;
                        section.HeaderOffsets[i] = count;

                        if (movedSummaryCount > 0)
                        {
                            section.SectionEndIndex += movedSummaryCount;
                            _sectionMap.OffsetSucceedingSections(section, movedSummaryCount, movedSummaryCount);

                            section.SummaryLocations[i] = section.SectionEndIndex - (movedSummaryCount - 1);
                        }
                        else
                        {
                            section.SummaryLocations[i] = section.SectionEndIndex + 1;
                        }
                    }

                    count++;
                }

                // If headers were removed but no parent was set, the new section takes the
                // previous section's parent.
                if (section.ParentSection == -1 & removedHeader)
                    section.ParentSection = previousSection.ParentSection;
            }

            if (section.SectionIndex < _sectionMap.Sections.Count - 1)
            {
                discoveredExistingHeader = false;
                removedHeader = false;

                SectionData nextSection = _sectionMap.Sections[section.SectionIndex + 1];

                int count = 0;
                for (int i = 0; i < section.SectionKeyNames.Length; ++i)
                {
                    if (!discoveredExistingHeader && nextSection.SectionKeyValues[i].Equals(section.SectionKeyValues[i]))
                    {
                        // The next section's header for this level is removed only when it has
                        // one. Its results and counts then move to the new section, which now
                        // starts the group.
                        if (nextSection.HeaderExpansionKeys[i] != null)
                        {
                            _view.RemoveAt(nextSection.SectionStartIndex + count);
                            nextSection.SectionEndIndex--;
                            _sectionMap.OffsetSucceedingSections(nextSection, -1, -1);

                            section.ShiftSummaryLocationsFromLevel(i, -1);

                            section.SummaryResults2[i] = nextSection.SummaryResults2[i];
                            section.RowCount[i] = nextSection.RowCount[i];

                            if (IncludeSummaryRowsInSection)
                            {
                                bool needsToCompensateSummaries = (SummaryScope == DataSourceSummaryScope.Sections || SummaryScope == DataSourceSummaryScope.None);
                                if (needsToCompensateSummaries)
                                {
                                    // The next section's summary rows at this level are found by
                                    // reference, removed from the view, and the new section's
                                    // summary location is set to where they were.
                                    DataSourceSpecialRow firstSummaryRowInNextSection = nextSection.SummaryGroups[i].Summaries[0];
                                    int summaryRowIndex = _view.IndexOf(firstSummaryRowInNextSection);
                                    section.SummaryLocations[i] = summaryRowIndex;
                                    SectionData summariesSection = _sectionMap.GetSection(summaryRowIndex);
                                    int summaryLength = nextSection.SummaryGroups[i].Summaries.Length;
                                    for (int j = 0; j < summaryLength; j++)
                                    {
                                        nextSection.SummaryGroups[i].Summaries[j] = null;
                                        _view.RemoveAt(summaryRowIndex);
                                        summariesSection.SectionEndIndex--;
                                        if (IsSectionSummaryRowsAtBottom) summariesSection.SummaryBottomCount--; else summariesSection.SummaryTopCount--;
                                    }

                                    _sectionMap.OffsetSucceedingSections(summariesSection, -summaryLength, -summaryLength);

                                    section.ShiftSummaryLocationsFromLevel(i, -summaryLength);
                                }
                            }

                            // The next section is left headerless at this level, with no summaries
                            // or count of its own.
                            nextSection.SummaryLocations[i] = -1;
                            nextSection.RowCount[i] = 0;

                            nextSection.SummaryResults2[i] = null;
                            nextSection.SummaryGroups[i] = null;

                            nextSection.HeaderExpansionKeys[i] = null;
                            nextSection.HeaderOffsets[i] = 0;
                            nextSection.HeaderStates[i] = true;

                            removedHeader = true;
                        }

                        count--;
                    }
                    else
                    {
                        discoveredExistingHeader = true;
                        nextSection.HeaderOffsets[i] = count;

                        // When the new section keeps its header at this level but has no summary
                        // location yet, the location is set just past its end.
                        if (section.HeaderExpansionKeys[i] != null)
                        {
                            // update summary row location in the chain if need be
                            if (section.SummaryLocations[i] == -1)
                            {
                                section.SummaryLocations[i] = section.SectionEndIndex + 1;
                            }
                        }
                    }

                    count++;
                }
            }
        }

		/// <summary>
		/// Without grouping every item belongs. Otherwise the answer comes from GroupComparer
		/// against the given existing row, and the section argument itself is not read.
		/// </summary>
		bool BelongsInSection(SectionData section, object newItem, object existingItem)
		{
			if (GroupDescriptions.All.Count == 0)
			{
				return true;
			}

			if (GroupComparer.Compare(newItem, existingItem) == 0)
			{
				return true;
			}

			return false;
		}

		object[] GetSectionValues(string[] sectionNames, object newItem)
		{
			object[] result = new object[sectionNames.Length];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = this.DataSource.GetItemProperty(newItem, sectionNames[i]);
			}

			return result;
		}

		/// <summary>
		/// Null-safe equality: two nulls are equal, one null is not, and otherwise the first item's
		/// Equals decides.
		/// </summary>
		bool ItemsAreEqual(object item1, object item2)
		{
			if (item1 == null && item2 == null)
				return true;

			if (item1 == null && item2 != null)
				return false;

			if (item1 != null && item2 == null)
				return false;

			return item1.Equals(item2);
		}

		/// <summary>
		/// Maps a source index to a view index. With no grouping, pins or filter and equal counts,
		/// the two indices match. Otherwise it walks both lists together. For example, with source
		/// [A, B, C], B filtered out and view [H, A, C], index 2 skips H, matches A, finds B
		/// missing and returns 2, which is C's slot.
		/// </summary>
		int FindUnsortedViewIndexForSourceIndex(int index)
		{
			if (GroupDescriptions.All.Count == 0 && _pinnedKeys.Count == 0 && _filter == null)
			{
				if (_source.ActualCount == _view.Count)
				{
					return index;
				}
			}

			int n = 0;
			int i = 0;

			int viewCount = _view.Count;
			while (n < index && i < viewCount)
			{
				object vCurrent = _view[i];

				// skip past the special rows
				bool isSpecialRow = false;
				if (vCurrent is DataSourceSpecialRow)
					isSpecialRow = true;

				// A view item equal to the current source item advances both lists. A source item
				// missing from the view, because it is filtered or not yet inserted, advances only
				// the source.
				if (!isSpecialRow)
				{
					object itemAtCurrentSourceIndex = _source.GetItemAtIndex(n);
					if (ItemsAreEqual(itemAtCurrentSourceIndex, _view[i]))
					{
						n++;
						i++;
					}
					else
					{
						n++;
					}
				}
				else
				{
					i++;
				}
			}

			return i;
		}

		/// <summary>
		/// Removes the row only when the mapped view position actually holds the old item. A
		/// filtered-out or hidden item leaves the view unchanged.
		/// </summary>
		void RemoveOldFromUnsorted(int index, object oldItem)
		{
			int viewIndex = FindUnsortedViewIndexForSourceIndex(index);

			if (viewIndex < _view.Count && ItemsAreEqual(oldItem, _view[viewIndex]))
			{
				OnRemoveItem(viewIndex, oldItem);
			}

		}

		/// <summary>
		/// The removal is reported before sections are fixed. The section returned is passed on to
		/// the summary update, so it still receives the change even if the section itself was
		/// dropped.
		/// </summary>
		void OnRemoveItem(int oldIndex, object oldItem)
		{
			// remove the item at the determined location
			_view.RemoveAt(oldIndex);

			// notify
			if (UpdateNotifier != null)
			{
				UpdateNotifier.NotifyRemoveItem(oldIndex, oldItem);
			}

			SectionData section = UpdateSectionsOnRemoval(oldIndex, oldItem);

			UpdateSummariesOnRemoval(oldIndex, oldItem, section);
		}

		/// <summary>
		/// Undoes an item's removal within the sections: it decrements counts, shrinks the range
		/// and drops the item's shifted row. When the section no longer has rows, its headers,
		/// summary rows and footers are removed or handed to the next section, the map entry is
		/// dropped, and the section is returned with IsRemoved set.
		/// </summary>
		private SectionData UpdateSectionsOnRemoval(int oldIndex, object oldItem)
		{
			SectionData oldIndexSection = null;

			if (_hasSections)
			{
				oldIndexSection = _sectionMap.GetSection(oldIndex);
			}
			else
			{
				oldIndexSection = _sectionMap.Sections[0];
			}

			if (oldIndexSection != null)
			{
				// The row count drops even when content is hidden, but the range shrinks only when
				// content is visible, because only then did the item occupy a row.
				_sectionMap.IncrementRowCount(oldIndexSection, -1);

				if (oldIndexSection.IsSectionContentVisible)
				{
					oldIndexSection.SectionEndIndex--;

					_sectionMap.OffsetSucceedingSections(oldIndexSection, -1, 0);

					if (ShouldEmitShiftedRows)
					{
						// check every pinned row in this section for a shifted row that needs to be deleted
						for (int p = 0; p < oldIndexSection.PinnedCount; p++)
						{
							int preInc = 0;
							if (ShouldEmitSectionHeaders)
							{
								preInc = 1;
							}

							preInc += oldIndexSection.SummaryTopCount;

							object item = _view[oldIndexSection.SectionStartIndex + p + preInc];

							DataSourceSpecialRow specialItem = null;
							if (item is DataSourceSpecialRow)
								specialItem = (DataSourceSpecialRow)item;
						
							if (specialItem != null && specialItem.TargetRow == oldItem)
							{
								_view.RemoveAt(oldIndexSection.SectionStartIndex + p + preInc);
								oldIndexSection.SectionEndIndex--;
								oldIndexSection.PinnedCount--;
								oldIndexSection.FirstRowDisplacement--;

								_sectionMap.OffsetSucceedingSections(oldIndexSection, -1, -1);

								if (UpdateNotifier != null)
								{
									UpdateNotifier.NotifyRemoveItem(oldIndexSection.SectionStartIndex + p + preInc, specialItem);
								}
							}
						}
					}
				}

				if (_hasSections)
				{
					if (!oldIndexSection.HasRows())
					{
						// A section counts as empty when every row in its range has a row type
						// other than Normal.
						if (ContainsOnlySpecial(oldIndexSection))
						{
							int countAdjust = 0;

							// The empty section heads levels that the next section continues, so
							// its headers are handed over instead of being dropped.
							// chainStartLevel is the first level whose key differs from the next
							// section's.
							if (_sectionMap.HasChildren(oldIndexSection))
							{
								// save old starting index for shifting section chain down
								int startingLevel = oldIndexSection.GetLevel();
								int chainStartLevel = startingLevel;

								int groupSize = GroupDescriptions.All.Count;

								#region Level
								SectionData comparisonSection = _sectionMap.Sections[oldIndexSection.SectionIndex + 1];
								for (int i = 0; i < oldIndexSection.SectionKeyValues.Length; i++)
								{
									if (!oldIndexSection.SectionKeyValues[i].Equals(comparisonSection.SectionKeyValues[i]))
									{
										chainStartLevel = i;
										break;
									}
								}

								if (ShouldEmitSectionHeaders)
								{
									// When the level above chainStartLevel is expanded, the
									// headers and summary rows from chainStartLevel down are
									// removed from the old section. Each removal is counted in
									// countAdjust.
									if (oldIndexSection.HeaderStates[chainStartLevel - 1])
									{
										//remove empty headers from old section
										for (int i = chainStartLevel; i < groupSize; i++)
										{
											// remove virtual summary rows
											if (oldIndexSection.SummaryGroups[i] != null)
											{
												for (int k = 0; k < oldIndexSection.SummaryGroups[i].Summaries.Length; k++)
												{
													DataSourceSpecialRow summaryRow = oldIndexSection.SummaryGroups[i].Summaries[k];
													if (summaryRow != null)
													{
														int summaryRowIndex = _view.IndexOf(summaryRow);

														if (summaryRowIndex >= 0)
														{
															_view.RemoveAt(summaryRowIndex);
															oldIndexSection.SectionEndIndex--;
															countAdjust++;

															if (UpdateNotifier != null)
															{
																UpdateNotifier.NotifyRemoveItem(summaryRowIndex, summaryRow);
															}

															// With summaries at the top, each removed summary
															// row sits above the deeper headers, so their
															// offsets move up by one.
															if (!IsSectionSummaryRowsAtBottom)
															{
																//because we are removing parent header row there are fewer rows now in this section for 
																//all dependent child sections
																for (int j = i + 1; j < oldIndexSection.HeaderOffsets.Length; j++)
																{
																	oldIndexSection.HeaderOffsets[j]--;
																}
															}
														}
													}
												}
											}

											int headerOffsetIndex = oldIndexSection.SectionStartIndex + oldIndexSection.HeaderOffsets[i];

											DataSourceSpecialRow oldHeader = _view[headerOffsetIndex] as DataSourceSpecialRow;

											// remove header
											if (oldHeader != null && oldHeader.RowType == DataSourceRowType.SectionHeader)
											{
												oldIndexSection.HeaderExpansionKeys[i] = null;

												_view.RemoveAt(headerOffsetIndex);
												oldIndexSection.SectionEndIndex--;
												countAdjust++;

												if (UpdateNotifier != null)
												{
													UpdateNotifier.NotifyRemoveItem(headerOffsetIndex, oldHeader);
												}

												for (int j = i + 1; j < oldIndexSection.HeaderOffsets.Length; j++)
												{
													oldIndexSection.HeaderOffsets[j]--;
												}
											}

											if (!oldIndexSection.HeaderStates[i])
												break;
										}
									}
								}

								// Links the removed section to the section that inherits its
								// header chain.
								oldIndexSection.SyncSection = comparisonSection;

								// decrement starting indices based on whether or not summary rows for the old sections were shown
								// the old section's summaries were not pushed down to the new section via ->SyncSection
								//		this means we need to compensate for that before rolling the sections up
								for (int i = 0; i < chainStartLevel; i++)
								{
									// The next section's start moves up over the old section's
									// shared-level rows: its header and, when top summary rows are
									// kept inside sections, its summary rows as well.
									bool needsToCompensateSorts = IncludeSummaryRowsInSection && !IsSectionSummaryRowsAtBottom && (SummaryScope == DataSourceSummaryScope.Sections || SummaryScope == DataSourceSummaryScope.None);

									if (needsToCompensateSorts)
									{
										comparisonSection.SectionStartIndex -= ShouldEmitSectionHeaders ? (_summaryRowCount + 1) : _summaryRowCount;
									}
									else
									{
										if (ShouldEmitSectionHeaders)
											comparisonSection.SectionStartIndex--;
									}

								}

								// move old chain closer to new section
								comparisonSection.RowCount[startingLevel] = oldIndexSection.RowCount[startingLevel];

								// The next section takes over the old section's row count,
								// expansion key, state, parent, summary groups and offset at the
								// starting level.
								comparisonSection.HeaderExpansionKeys[startingLevel] = oldIndexSection.HeaderExpansionKeys[startingLevel];
								comparisonSection.HeaderStates[startingLevel] = oldIndexSection.HeaderStates[startingLevel];

								comparisonSection.ParentSection = oldIndexSection.ParentSection;

								for (int i = startingLevel; i < groupSize; i++)
								{
									comparisonSection.SummaryGroups[i] = oldIndexSection.SummaryGroups[i];
								}

								comparisonSection.HeaderOffsets[startingLevel] = oldIndexSection.HeaderOffsets[startingLevel];

								// Offsets are rebuilt level by level: each level adds one for its
								// header, when emitted, plus its top summary rows. For example,
								// with headers and 2 top summary rows per level, the offsets
								// become 0, 3 and 6.
								int offset = oldIndexSection.HeaderOffsets[startingLevel];
								for (int i = startingLevel; i < groupSize; i++)
								{
									comparisonSection.HeaderOffsets[i] = offset;

									if (ShouldEmitSectionHeaders)
									{
										offset++;
									}
									if (!IsSectionSummaryRowsAtBottom)
									{
										if (comparisonSection.SummaryGroups[i] != null)
											offset += comparisonSection.SummaryGroups[i].Summaries.Length;
									}

									// countAdjust is subtracted because the rows just removed are
									// not yet reflected in this section's start index.
									int headerStartIndex = comparisonSection.SectionStartIndex - countAdjust + comparisonSection.HeaderOffsets[i];
									DataSourceSpecialRow header = _view[headerStartIndex] as DataSourceSpecialRow;

									if (header != null)
									{
										if (header.RowType == DataSourceRowType.SectionHeader)
										{
											for (int n = 0; n < comparisonSection.SectionKeyValues.Length; n++)
											{
												// Headers handed over this way are stamped with the
												// next section's key values, so they now show its
												// group.
												header.SetValue(comparisonSection.SectionKeyNames[n], comparisonSection.SectionKeyValues[n]);
											}
										}
									}
								}
								#endregion Level
							}
							else
							{
								// With no following children, every header in the section's range
								// is removed, followed by every summary row of every level, each
								// found by reference.
								if (ShouldEmitSectionHeaders)
								{
									for (int i = oldIndexSection.SectionStartIndex; i <= oldIndexSection.SectionEndIndex; i++)
									{
										DataSourceSpecialRow currHeader = _view[i] as DataSourceSpecialRow;

										if (currHeader != null)
										{
											if (currHeader.RowType == DataSourceRowType.SectionHeader)
											{
												// remove header
												_view.RemoveAt(i);
												oldIndexSection.SectionEndIndex--;
												countAdjust++;

												if (UpdateNotifier != null)
												{
													UpdateNotifier.NotifyRemoveItem(i, currHeader);
												}

												i--;
											}
										}
									}
								}

								for (int i = 0; i < oldIndexSection.SummaryGroups.Length; i++)
								{
									if (oldIndexSection.SummaryGroups[i] != null)
									{
										for (int k = 0; k < oldIndexSection.SummaryGroups[i].Summaries.Length; k++)
										{
											DataSourceSpecialRow summaryRow = oldIndexSection.SummaryGroups[i].Summaries[k];
											if (summaryRow != null)
											{
												int summaryRowIndex = _view.IndexOf(summaryRow);
												// remove virtual summary rows
												_view.RemoveAt(summaryRowIndex);
												oldIndexSection.SectionEndIndex--;
												countAdjust++;

												if (UpdateNotifier != null)
												{
													UpdateNotifier.NotifyRemoveItem(summaryRowIndex, summaryRow);
												}
											}
										}
									}
								}

								// take representative from earlier section if possible
								// technically, if there are headers for a section, it should be impossible to have a removed section that only
								// contains special rows after it
								// however we now support adding summaries to the bottom, and removing summaries from the bottom...
								// which means that there remains a row in every section. In that case, we need to evaluate which representative it should
								// be using. If there is anything left in front, use that. If not, there is something following so use that.
								//
								// The only case where this is NOT true is where the section header is omitted for the leftmost grouped member
								if (oldIndexSection.ParentSection >= 0)
								{
									int deltaRow = oldIndexSection.SectionEndIndex - oldIndexSection.SectionStartIndex + 1;

									if (deltaRow > 0)
									{
										// take representative from earlier section if possible
										object representative = _view[oldIndexSection.SectionStartIndex - 1];
										DataSourceSpecialRow specialRepresentativeItem = representative as DataSourceSpecialRow;

										string[] groupNames = GetGroupNames();

										// set new representative for summaries at the newly shifted summary row location
										// placeholders for new shifted summary row positions
										for (int i = 0; i < deltaRow; i++)
										{
											int summaryLocation = oldIndexSection.SectionStartIndex + i;

											DataSourceSpecialRow specialLocationItem = _view[summaryLocation] as DataSourceSpecialRow;
											if (specialLocationItem != null)
											{
												for (int j = 0; j < groupNames.Length; j++)
												{
													if (specialRepresentativeItem == null)
														specialLocationItem.SetValue(groupNames[j], this.DataSource.GetItemProperty(representative, groupNames[j]));
													else
														specialLocationItem.SetValue(groupNames[j], specialRepresentativeItem.GetValue(groupNames[j]));
												}
											}
										}

										_sectionMap.Sections[oldIndexSection.SectionIndex - 1].SectionEndIndex += deltaRow;
									}
								}
							}

							// One footer is removed from the end for each level that has a header,
							// stopping at the first collapsed level. Each removal is counted in
							// countAdjust.
							if (ShouldEmitSectionFooters)
							{
								// start at the end and verify that there are no more children to iterate before removing headers from the bottom
								for (int i = 0; i < oldIndexSection.HeaderExpansionKeys.Length; i++)
								{
									// there can be the following child
									//    SECTION_HEADER
									//        SUMMARY / ROW
									// This catches "more children" and stops removing based off of headers, because there will be a footer following
									// this footer.
									if (!oldIndexSection.HeaderStates[i])
										break;

									if (oldIndexSection.HeaderExpansionKeys[i] != null)
									{
										object oldFooter = _view[oldIndexSection.SectionEndIndex];

										_view.RemoveAt(oldIndexSection.SectionEndIndex);

										if (UpdateNotifier != null)
										{
											UpdateNotifier.NotifyRemoveItem(oldIndexSection.SectionEndIndex, oldFooter);
										}

										countAdjust++;
										oldIndexSection.SectionEndIndex--;
									}
								}


							}

							// The section leaves the map, and every later section is shifted up by
							// the total number of rows removed.
							_sectionMap.RemoveSection(oldIndexSection.SectionIndex);

							// move subsequent indices up to account for removed section
							_sectionMap.OffsetSucceedingFromRemovedSection(oldIndexSection, -countAdjust, -countAdjust);

							// Summary updates check IsRemoved to skip writing into header rows
							// that no longer exist.
							oldIndexSection.IsRemoved = true;
						}
					}
				}
			}

			return oldIndexSection;
		}

		private bool ContainsOnlySpecial(SectionData section)
		{
			for (int i = section.SectionStartIndex; i <= section.SectionEndIndex; i++)
			{
				if (this.DataSource.GetRowType(i) == DataSourceRowType.Normal)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Filtered items are ignored. BinarySearch returns the complement of the insertion point
		/// when no equal element exists, so -4 becomes 3. Virtual rows in the view take part in the
		/// comparisons.
		/// </summary>
		void AddNewToSorted(object newItem)
		{
			if (!ShouldShow(newItem))
				return;

			int viewIndex = _view.BinarySearch(newItem, _sortComparer);
			if (viewIndex < 0)
			{
				viewIndex = ~viewIndex;
			}

			OnInsertItem(viewIndex, newItem);
		}

		/// <summary>
		/// Pins the specified row to overlay the detail data.
		/// </summary>
		/// <param name="key">The key of the row to pin.</param>
		public void PinRow(object[] key)
		{
			// The key is recorded even when the data source does not contain it, so it still
			// applies at the next Refresh.
			_pinnedKeys.Add(key);

			int index = this.DataSource.IndexOfKey(key);
			this.DataSource.GetItemAtIndex(index);
			if (index == -1)
				return;

			if (ShouldEmitShiftedRows)
			{
				SectionData section = _sectionMap.GetSection(index);

				// simulate the first step of an unsorted shifted row injection
				int insertedIndexLocation = InjectSortedShiftedRow(section, _view[index]);

				if (UpdateNotifier != null)
				{
					UpdateNotifier.NotifyInsertItem(insertedIndexLocation, _view[insertedIndexLocation]);
				}
			}
		}

		/// <summary>
		/// Unpins the specified row to overlay the detail data.
		/// </summary>
		/// <param name="key">The key of the row to unpin.</param>
		public void UnpinRow(object[] key)
		{
			// List.Remove uses the array's default equality, which compares references, so the
			// same key array that was pinned must be passed here.
			if (_pinnedKeys.Remove(key))
			{
				int index = this.DataSource.IndexOfKey(key);
				this.DataSource.GetItemAtIndex(index);

				if (index == -1)
					return;

				SectionData section = _sectionMap.GetSection(index);

				// This is the start of the section's pinned area, after the top summaries and,
				// when emitted, the headers.
				int start = section.SectionStartIndex + section.SummaryTopCount;

				if (ShouldEmitSectionHeaders)
					start += section.GetHeaderCount();

				if (ShouldEmitShiftedRows)
				{
					// simulate the first step of an unsorted shifted row removal
					RemovedShiftedRowInfo removedShiftedRowInfo = RemoveShiftedRow(start, _view[index], section.PinnedCount, GetGroupNames());

					if (removedShiftedRowInfo != null)
					{
						section.SectionEndIndex--;

						section.PinnedCount--;
						section.FirstRowDisplacement--;
						_sectionMap.OffsetSucceedingSections(section, -1, -1);

						if (UpdateNotifier != null)
						{
							UpdateNotifier.NotifyRemoveItem(removedShiftedRowInfo.Index, removedShiftedRowInfo.Item);
						}
					}
				}
			}
		}

        /// <summary>
        /// Scans the pinned area from last to first, removes the shifted row whose TargetRow is the
        /// item by reference, and returns that row and its index. Returns null when no such row
        /// exists, in which case the caller leaves the section counters unchanged.
        /// </summary>
        private RemovedShiftedRowInfo RemoveShiftedRow(int pinnedStart, object actualItem, int pinnedCount, string[] groupNames)
        {
            // find shifted row
            for (int i = pinnedStart + (pinnedCount - 1); i >= pinnedStart; i--)
            {
                if (_view[i] is DataSourceSpecialRow)
                {

                    DataSourceSpecialRow dspr = (DataSourceSpecialRow)_view[i];

                    if (dspr.RowType == DataSourceRowType.ShiftedRow)
                    {
                        if (dspr.TargetRow == actualItem)
                        {
							_view.RemoveAt(i);

							return new RemovedShiftedRowInfo
							{
								Item = dspr,
								Index = i
							};
						}

					}
                }
            }

			return null;
		}

		/// <summary>
		/// Binary search gives the approximate position, and the loop then searches outwards in
		/// both directions at once for an element equal to the old item. If the item is found it is
		/// removed and sections and summaries are updated. If not, section cleanup still runs at
		/// that index so orphaned headers can be removed.
		/// </summary>
		void RemoveOldFromSorted(object oldItem)
		{
			int viewIndex = _view.BinarySearch(oldItem, _sortComparer);
			if (viewIndex < 0)
			{
				viewIndex = ~viewIndex;
			}

			if (viewIndex < 0)
				return;

			int c = _view.Count;
			for (int i = 0; i < c; i++)
			{
				// a walks left and b walks right from the search position, and the loop stops once
				// both are outside the list.
				int a = viewIndex - i;
				int b = viewIndex + i;

				//if either viewIndex is beyond the underflow we can't return anything
				if (a < 0 && b > c - 1)
				{
					break;
				}

				if (a >= 0 && a < c)
				{
					if (_view[a] != null)
					{
						if (_view[a].Equals(oldItem))
						{
							viewIndex = a;
							break;
						}
					}
				}

				if (b < c)
				{
					if (_view[b] != null)
					{
						if (_view[b].Equals(oldItem))
						{
							viewIndex = b;
							break;
						}
					}
				}
			}

			if (viewIndex < 0 || viewIndex > c - 1)
				return;

			object vCurrent = _view[viewIndex];

			// A null item removed from a matching null slot is handled separately, because Equals
			// cannot be called on null.
			if (vCurrent == null && oldItem == null)
			{
				_view.RemoveAt(viewIndex);

				if (_updateNotifier != null)
					_updateNotifier.NotifyRemoveItem(viewIndex, oldItem);

				SectionData section = UpdateSectionsOnRemoval(viewIndex, oldItem);

				UpdateSummaries(viewIndex, oldItem, false, section);
				return;
			}

			if (vCurrent == null)
				return;

			if (vCurrent.Equals(oldItem))
			{
				_view.RemoveAt(viewIndex);
				if (_updateNotifier != null)
					_updateNotifier.NotifyRemoveItem(viewIndex, oldItem);

				SectionData section = UpdateSectionsOnRemoval(viewIndex, oldItem);

				UpdateSummaries(viewIndex, oldItem, false, section);
			}
			else
			{
				// if the value that starts the block belongs to a section whose content is hidden,
				// move back one and check that section instead
				if (viewIndex - 1 >= 0)
				{
					SectionData previous = _sectionMap.GetSection(viewIndex - 1);
					if (previous != null && !previous.IsSectionContentVisible)
					{
						viewIndex--;
					}
				}

				//the removal of headers must not be dependent on a found item, within the UpdateSectionsOnRemoval method it looks for headers down the chain
				//and removes them because possibly our value showed, but section headers havent
				UpdateSectionsOnRemoval(viewIndex, oldItem);
			}
		}

		/// <summary>
		/// With no filter, every item is shown.
		/// </summary>
		bool ShouldShow(object item)
		{
			if (_filter == null)
				return true;

			return _filter(item);
		}

		/// <summary>
		/// Notifies the clear items.
		/// </summary>
		public void NotifyClearItems()
		{
			// the observable collection has to listen to the actual list for object count updates
			// - we have no way to inject into the changed event!
		}

		/// <summary>
		/// Notifies the insert item.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="newItem">The new item.</param>
		public void NotifyInsertItem(int index, object newItem)
		{
			// The source index is only used on the unsorted path, since the sorted path finds the
			// position by value.
			if (_sortComparer != null)
			{
				AddNewToSorted(newItem);
			}
			else
			{
				AddNewToUnsorted(index, newItem);
			}
		}

		/// <summary>
		/// Notifies the remove item.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="oldItem">The old item.</param>
		public void NotifyRemoveItem(int index, object oldItem)
		{
			if (_sortComparer != null)
			{
				RemoveOldFromSorted(oldItem);
			}
			else
			{
				RemoveOldFromUnsorted(index, oldItem);
			}
		}

		/// <summary>
		/// Acts only when rowIndex is the position of one of the section's headers. A state equal
		/// to the default is removed from storage, and any other state is stored. The view is not
		/// rebuilt here; QueueAutoRefresh is requested and listeners are told about the change.
		/// </summary>
		public void SetIsRowExpandedAtIndex(int rowIndex, bool state)
		{
			SectionData currSection = _sectionMap.GetSection(rowIndex);
			if (currSection == null)
			{
				currSection = _sectionMap.GetLastSection();
			}

			for (int n = 0; n < currSection.HeaderExpansionKeys.Length; n++)
			{
				if (currSection.HeaderExpansionKeys[n] != null)
				{
					if (rowIndex == currSection.SectionStartIndex + currSection.HeaderOffsets[n])
					{
						string key = currSection.HeaderExpansionKeys[n];

						if (_expansionStates.ContainsKey(key))
						{
							if (_expansionStates[key] != state)
							{
								bool oldState = _expansionStates[key];
								// Storing only non-default states keeps the dictionary limited to
								// sections that the user changed.
								if (state == IsSectionExpandedDefault)
								{
									_expansionStates.Remove(key);
								}
								else
								{
									_expansionStates[key] = state;
								}

								this.DataSource.QueueAutoRefresh();

								if (ExpansionNotifier != null)
								{
									ExpansionNotifier.NotifyRowExpansionChanged(rowIndex, oldState, state);
								}
							}
						}
						else
						{
							if (state != IsSectionExpandedDefault)
							{
								_expansionStates.Add(key, state);

								this.DataSource.QueueAutoRefresh();

								if (ExpansionNotifier != null)
								{
									ExpansionNotifier.NotifyRowExpansionChanged(rowIndex, IsSectionExpandedDefault, state);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the header's state when rowIndex is a header of its section, and true for every
		/// other row.
		/// </summary>
		public bool GetExpansionStateForRow(int rowIndex)
		{
			SectionData currSection = _sectionMap.GetSection(rowIndex);
			if (currSection == null)
			{
				currSection = _sectionMap.GetLastSection();
			}

			for (int n = 0; n < currSection.HeaderExpansionKeys.Length; n++)
			{
				if (currSection.HeaderExpansionKeys[n] != null)
				{
					if (rowIndex == currSection.SectionStartIndex + currSection.HeaderOffsets[n])
					{
						return currSection.HeaderStates[n];
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Non-collapsible sections are always expanded. Otherwise the stored state is returned, or
		/// the default when none is stored.
		/// </summary>
		private bool GetSectionExpansionState(string sectionKey)
		{
			if (!IsSectionCollapsable)
				return true;

			if (!_expansionStates.ContainsKey(sectionKey))
			{
				return IsSectionExpandedDefault;
			}

			return _expansionStates[sectionKey];
		}

		/// <summary>
		/// Joins name:value pairs with no separator between pairs. For example, Color = Red and
		/// Size = L give "Color:RedSize:L". A null value contributes an empty string.
		/// </summary>
		private string CombineSectionKeysAndValues(SectionData section)
		{
			string key = "";
			for (int i = 0; i < section.SectionKeyNames.Length; i++)
			{
				key += section.SectionKeyNames[i] + ":" + section.SectionKeyValues[i];
			}
			return key;
		}

		/// <summary>
		/// Split keys cover levels 0 through level, each pair followed by a colon. For example,
		/// level 1 gives "Color:Red:Size:L:", so a nested header has a different key from its
		/// parent. Hierarchical mode uses the combined key.
		/// </summary>
		private string CombineSectionKeysAndValues(SectionData section, int level)
		{
			if (this.DataSource.SectionHeaderDisplayMode == DataSourceSectionHeaderDisplayMode.Hierarchical)
				return CombineSectionKeysAndValues(section);

			string key = "";
			for (int i = 0; i < level + 1; i++)
			{
				key += section.SectionKeyNames[i] + ":" + section.SectionKeyValues[i] + ":";
			}
			return key;
		}

		/// <summary>
		/// None does nothing at all. Section calls are ignored under Root and root calls under
		/// Sections. The root arrays are reallocated when the description count changes, and each
		/// root calculator is replaced only when its Operand no longer matches.
		/// </summary>
		private void BeginSummaries(SectionData section)
		{
			if (SummaryScope == DataSourceSummaryScope.None)
				return;

			if ((section != null && SummaryScope == DataSourceSummaryScope.Root) || (section == null && SummaryScope == DataSourceSummaryScope.Sections))
				return;

			if (section == null)
			{
				if (this._summaryResults == null || this._summaryResults.Length != SummaryDescriptions.All.Count)
				{
					this._summaryResults = new ISummaryResult[SummaryDescriptions.All.Count];
				}
			}

			if (section != null)
			{
				// The section branch uses _previousSummaryCalculators, which exists only while
				// InsertVirtualRows runs.
				for (int i = section.GetHeaderCount() - 1; i >= 0; i--)
				{
					for (int j = 0; j < SummaryDescriptions.All.Count; j++)
					{
						SummaryDescription currentSummaryInfo = SummaryDescriptions.All[j];

						this._previousSummaryCalculators[i][j].BeginCalculation(this.DataSource, currentSummaryInfo.PropertyName);
					}
				}
			}
			else if (section == null)
			{
				if (_rootSummaryCalculators == null || _rootSummaryCalculators.Length != SummaryDescriptions.All.Count)
				{
					_rootSummaryCalculators = new SummaryCalculator[SummaryDescriptions.All.Count];
				}

				for (int j = 0; j < SummaryDescriptions.All.Count; j++)
				{
					SummaryDescription currentSummaryInfo = SummaryDescriptions.All[j];
					if (_rootSummaryCalculators[j] == null || _rootSummaryCalculators[j].Operand != currentSummaryInfo.Operand)
					{
						_rootSummaryCalculators[j] = currentSummaryInfo.GetCalculator();
					}

					_rootSummaryCalculators[j].BeginCalculation(this.DataSource, currentSummaryInfo.PropertyName);
				}
			}
		}

		/// <summary>
		/// Uses the same scope gating as BeginSummaries. The root branch stores each closed result
		/// with its description index. The section branch writes results onto the header rows at
		/// the start of the section.
		/// </summary>
		private void EndSummaries(SectionData section)
		{
			if (SummaryScope == DataSourceSummaryScope.None)
				return;

			if ((section != null && SummaryScope == DataSourceSummaryScope.Root) || (section == null && SummaryScope == DataSourceSummaryScope.Sections))
				return;

			if (section != null)
			{
				for (int i = section.GetHeaderCount() - 1; i >= 0; i--)
				{
					// update existing header in dataview to have the summary row
					DataSourceSpecialRow headerRow = (DataSourceSpecialRow)_view[section.SectionStartIndex + i];

					for (int j = 0; j < SummaryDescriptions.All.Count; j++)
					{
						ISummaryResult newSummaryResult = this._previousSummaryCalculators[i][j].EndCalculation();
						newSummaryResult.SummaryIndex = j;

						if (headerRow != null)
						{
							headerRow.SummaryResults[i] = newSummaryResult;
						}
					}
				}
			}
			else if (section == null)
			{
				for (int j = 0; j < SummaryDescriptions.All.Count; j++)
				{
					ISummaryResult newSummaryResult = this._rootSummaryCalculators[j].EndCalculation();
					newSummaryResult.SummaryIndex = j;

					this._summaryResults[j] = newSummaryResult;
				}
			}
		}

		/// <summary>
		/// Uses the same scope gating. A section item is fed to every level's running calculator,
		/// so each enclosing level's total includes it. A root item goes to every root calculator.
		/// Null items are not aggregated.
		/// </summary>
		private void AggregateItem(SectionData section, object item)
		{
			if (SummaryScope == DataSourceSummaryScope.None)
				return;

			if ((section != null && SummaryScope == DataSourceSummaryScope.Root) || (section == null && SummaryScope == DataSourceSummaryScope.Sections))
				return;

			if (item != null)
			{
				if (section != null)
				{
					for (int i = 0; i < this._previousSummaryCalculators.Length; i++)
					{
						if (this._previousSummaryCalculators[i] != null)
						{
							for (int j = 0; j < this._previousSummaryCalculators[i].Length; j++)
							{
								if (this._previousSummaryCalculators[i][j] != null)
								{
									this._previousSummaryCalculators[i][j].Aggregate(item);
								}
							}
						}
					}
				}
				else if (section == null)
				{
					for (int k = 0; k < SummaryDescriptions.All.Count; k++)
					{
						this._rootSummaryCalculators[k].Aggregate(item);
					}
				}
			}
		}

        /// <summary>
        /// Applies an incremental add using the level's row count, then copies the new result into
        /// that level's header row when headers are emitted.
        /// </summary>
        private void UpdateSectionSummaryOnInsert(SectionData section, SummaryCalculator calculator, object newItem, int level, int summaryIndex)
        {
            ISummaryResult record = section.SummaryResults2[level][summaryIndex];
            ISummaryResult newSummaryResult = calculator.ItemAdded(newItem, record, section.RowCount[level]);
            section.UpdateSummary(level, summaryIndex, newSummaryResult);

            if (ShouldEmitSectionHeaders && section.HeaderExpansionKeys[level] != null)
            {
                DataSourceSpecialRow headerRow = _view[section.SectionStartIndex + section.HeaderOffsets[level]] as DataSourceSpecialRow;

                if (headerRow != null)
                {
                    headerRow.SummaryResults[summaryIndex] = section.SummaryResults2[level][summaryIndex];
                }
            }
        }

        /// <summary>
        /// Applies an incremental add or remove using the level's row count. The header row is
        /// refreshed only while the section is still in the map and has a header at that level.
        /// </summary>
        private void UpdateSectionSummary(SectionData section, SummaryCalculator calculator, object item, int level, int summaryIndex, bool insert)
        {
            ISummaryResult record = section.SummaryResults2[level][summaryIndex];
            int count = section.RowCount[level];
            ISummaryResult newSummaryResult = insert ? calculator.ItemAdded(item, record, count) : calculator.ItemRemoved(item, record, count);
            section.UpdateSummary(level, summaryIndex, newSummaryResult);

            if (ShouldEmitSectionHeaders)
            {
                if (!section.IsRemoved && section.HeaderExpansionKeys[level] != null)
                {
                    DataSourceSpecialRow headerRow = _view[section.SectionStartIndex + section.HeaderOffsets[level]] as DataSourceSpecialRow;

                    if (headerRow != null)
                    {
                        headerRow.SummaryResults[summaryIndex] = section.SummaryResults2[level][summaryIndex];
                    }
                }
            }
        }

        /// <summary>
        /// Used by the sorted removal path. It updates root results and section results for the
        /// section and its ancestors. If any calculator reports a dirty summary, a full refresh is
        /// queued instead of patching rows.
        /// </summary>
        private void UpdateSummaries(int index, object item, bool insert, SectionData section)
        {
            if (SummaryDescriptions.All.Count == 0)
                return;

            if (section == null)
            {
                section = GetSection(index);

                if (section == null)
                {
                    section = _sectionMap.GetLastSection();
                }
            }

            bool refreshDirty = false;
            bool updateRootRows = false;
            bool updateSectionRows = false;

            for (int j = 0; j < SummaryDescriptions.All.Count; j++)
            {
                SummaryDescription summaryInfo = SummaryDescriptions.All[j];

                #region Root

                if (SummaryScope == DataSourceSummaryScope.None || SummaryScope == DataSourceSummaryScope.Root)
                {
                    ISummaryResult newSummaryResult = null;
                    if (insert)
                    {
                        // The root update is given the source's current ActualCount as the item
                        // count.
                        newSummaryResult = _rootSummaryCalculators[j].ItemAdded(item, _summaryResults[j], _source.ActualCount);
                    }
                    else
                    {
                        newSummaryResult = _rootSummaryCalculators[j].ItemRemoved(item, _summaryResults[j], _source.ActualCount);
                    }

                    newSummaryResult.SummaryIndex = j;

                    _summaryResults[j] = newSummaryResult;

                    if (_rootSummaryCalculators[j].IsSummaryDirty)
                    {
                        refreshDirty = true;
                    }
                    else
                    {
                        updateRootRows = true;
                    }
                }

                #endregion Root

                #region Sections
                if (SummaryScope == DataSourceSummaryScope.None || SummaryScope == DataSourceSummaryScope.Sections)
                {
                    if (section != null && section.SummaryResults2 != null)
                    {
                        // A fresh calculator is created and configured for each description, with
                        // no BeginCalculation, because only its incremental methods are used.
                        SummaryCalculator calculator = summaryInfo.GetCalculator();
                        calculator.DataSource = this.DataSource;
                        calculator.PropertyName = summaryInfo.PropertyName;
                        calculator.PropertyType = this.DataSource.ResolveSchemaPropertyType(summaryInfo.PropertyName);

                        // enumerate the block of items from current to the last member of the group collection
                        string[] sectionNames = GetSectionNames();
                        int level = section.GetLevel();

                        // Covers the section's own level and every deeper level, since the item
                        // counts toward each of them.
                        for (int i = level; i < sectionNames.Length; i++)
                        {
                            UpdateSectionSummary(section, calculator, item, i, j, insert);
                            if (calculator.IsSummaryDirty)
                            {
                                refreshDirty = true;
                            }
                            updateSectionRows = true;
                        }

                        // refresh parent chain summary
                        int currParent = section.ParentSection;
                        // Each ancestor updates the levels from its own level down to, but not
                        // including, the current level, and then level steps up one. For example,
                        // for a section at level 2, the parent at level 1 updates level 1 and the
                        // grandparent at level 0 updates level 0.
                        while (currParent != -1)
                        {
                            SectionData currSection = _sectionMap.Sections[currParent];

                            for (int i = currSection.GetLevel(); i < level; i++)
                            {
                                UpdateSectionSummary(currSection, calculator, item, i, j, insert);

                                if (calculator.IsSummaryDirty)
                                {
                                    refreshDirty = true;
                                }
                            }

                            currParent = currSection.ParentSection;

                            level--;
                        }
                    }
                }
                #endregion Sections
            }

            // A dirty summary cannot be patched in place, so the whole view is rebuilt later and
            // rows are not patched now.
            if (refreshDirty)
            {
                this.DataSource.QueueAutoRefresh();
            }
            else
            {
                if (updateRootRows)
                {
                    List<Dictionary<string, ISummaryResult>> summaryRows = SectionData.GetSummaryRowsFromResults(_summaryResults);

                    UpdateRootSummaryResult(summaryRows);
                }

                if (updateSectionRows)
                {
                    UpdateSectionSummaryResult(section, null);

                    // update parents
                    int parent = section.ParentSection;
                    while (parent != -1)
                    {
                        SectionData currSection = _sectionMap.Sections[parent];

                        UpdateSectionSummaryResult(currSection, null);

                        parent = currSection.ParentSection;
                    }
                }
            }
        }

        /// <summary>
        /// Works like the insert branch of UpdateSummaries, but the section is always looked up
        /// from the new item's view index.
        /// </summary>
        private void UpdateSummariesOnInsert(int newIndex, object newItem)
        {
            if (SummaryDescriptions.All.Count == 0)
                return;

            SectionData section = GetSection(newIndex);

            if (section == null)
            {
                section = _sectionMap.GetLastSection();
            }

            bool refreshDirty = false;
            bool updateRootRows = false;
            bool updateSectionRows = false;

            for (int j = 0; j < SummaryDescriptions.All.Count; j++)
            {
                SummaryDescription summaryInfo = SummaryDescriptions.All[j];

                #region Root

                if (SummaryScope == DataSourceSummaryScope.None || SummaryScope == DataSourceSummaryScope.Root)
                {
                    ISummaryResult newSummaryResult = _rootSummaryCalculators[j].ItemAdded(newItem, _summaryResults[j], _source.ActualCount);
                    newSummaryResult.SummaryIndex = j;

                    _summaryResults[j] = newSummaryResult;

                    if (_rootSummaryCalculators[j].IsSummaryDirty)
                    {
                        refreshDirty = true;
                    }
                    else
                    {
                        updateRootRows = true;
                    }
                }

                #endregion Root

                #region Sections
                if (SummaryScope == DataSourceSummaryScope.None || SummaryScope == DataSourceSummaryScope.Sections)
                {
                    if (section != null && section.SummaryResults2 != null)
                    {
                        SummaryCalculator calculator = summaryInfo.GetCalculator();
                        calculator.DataSource = this.DataSource;
                        calculator.PropertyName = summaryInfo.PropertyName;
                        calculator.PropertyType = this.DataSource.ResolveSchemaPropertyType(summaryInfo.PropertyName);

                        // enumerate the block of items from current to the last member of the group collection
                        string[] groupNames = GetSectionNames();
                        int level = section.GetLevel();

                        for (int i = level; i < groupNames.Length; i++)
                        {
                            UpdateSectionSummaryOnInsert(section, calculator, newItem, i, j);
                            if (calculator.IsSummaryDirty)
                            {
                                refreshDirty = true;
                            }
                            updateSectionRows = true;
                        }

                        // refresh parent chain summary
                        int parent = section.ParentSection;
                        while (parent != -1)
                        {
                            SectionData currSection = _sectionMap.Sections[parent];

                            for (int i = currSection.GetLevel(); i < level; i++)
                            {
                                UpdateSectionSummaryOnInsert(currSection, calculator, newItem, i, j);

                                if (calculator.IsSummaryDirty)
                                {
                                    refreshDirty = true;
                                }
                            }

                            parent = currSection.ParentSection;

                            level--;
                        }
                    }
                }
                #endregion Sections
            }

            if (refreshDirty)
            {
                this.DataSource.QueueAutoRefresh();
            }
            else
            {
                if (updateRootRows)
                {
                    List<Dictionary<string, ISummaryResult>> summaryRows = SectionData.GetSummaryRowsFromResults(_summaryResults);

                    UpdateRootSummaryResult(summaryRows);
                }

                if (updateSectionRows)
                {
                    UpdateSectionSummaryResult(section, null);

                    // update parents
                    int parent = section.ParentSection;
                    while (parent != -1)
                    {
                        SectionData currSection = _sectionMap.Sections[parent];

                        UpdateSectionSummaryResult(currSection, null);

                        parent = currSection.ParentSection;
                    }
                }
            }
        }

		/// <summary>
		/// Takes the section from UpdateSectionsOnRemoval, because after removal the old index may
		/// belong to another section or to none. The root count comes from DataSource.ActualCount.
		/// </summary>
		private void UpdateSummariesOnRemoval(int oldIndex, object oldItem, SectionData section)
		{
			if (SummaryDescriptions.All.Count == 0)
				return;

			bool refreshDirty = false;
			bool updateRootRows = false;
			bool updateSectionRows = false;

			for (int j = 0; j < SummaryDescriptions.All.Count; j++)
			{
				SummaryDescription summaryInfo = SummaryDescriptions.All[j];

				#region Root

				if (SummaryScope == DataSourceSummaryScope.None || SummaryScope == DataSourceSummaryScope.Root)
				{
					ISummaryResult newSummaryResult = _rootSummaryCalculators[j].ItemRemoved(oldItem, _summaryResults[j], this.DataSource.ActualCount);

					newSummaryResult.SummaryIndex = j;

					_summaryResults[j] = newSummaryResult;

					if (_rootSummaryCalculators[j].IsSummaryDirty)
					{
						refreshDirty = true;
					}
					else
					{
						updateRootRows = true;
					}
				}

				#endregion Root

				#region Sections
				if (SummaryScope == DataSourceSummaryScope.None || SummaryScope == DataSourceSummaryScope.Sections)
				{
					if (section != null && section.SummaryResults2 != null)
					{
						SummaryCalculator calculator = summaryInfo.GetCalculator();
						calculator.DataSource = this.DataSource;
						calculator.PropertyName = summaryInfo.PropertyName;
						calculator.PropertyType = this.DataSource.ResolveSchemaPropertyType(summaryInfo.PropertyName);

						// enumerate the block of items from current to the last member of the group collection
						string[] groupNames = GetSectionNames();
						int level = section.GetLevel();
						for (int i = level; i < groupNames.Length; i++)
						{
							UpdateSectionSummary(section, calculator, oldItem, i, j, false);
							if (calculator.IsSummaryDirty)
							{
								refreshDirty = true;
							}
							updateSectionRows = true;
						}

						// refresh parent chain summary
						int currParent = section.ParentSection;
						while (currParent != -1)
						{
							SectionData currSection = _sectionMap.Sections[currParent];

							for (int i = currSection.GetLevel(); i < level; i++)
							{
								UpdateSectionSummary(currSection, calculator, oldItem, i, j, false);
								if (calculator.IsSummaryDirty)
								{
									refreshDirty = true;
								}
							}

							currParent = currSection.ParentSection;

							level--;
						}
					}
				}
				#endregion Sections
			}

			if (refreshDirty)
			{
				this.DataSource.QueueAutoRefresh();
			}
			else
			{
				if (updateRootRows)
				{
					List<Dictionary<string, ISummaryResult>> summaryRows = SectionData.GetSummaryRowsFromResults(_summaryResults);

					UpdateRootSummaryResult(summaryRows);
				}

				if (updateSectionRows)
				{
					UpdateSectionSummaryResult(section, null);

					// update parents
					int parent = section.ParentSection;
					while (parent != -1)
					{
						SectionData currSection = _sectionMap.Sections[parent];

						UpdateSectionSummaryResult(currSection, null);

						parent = currSection.ParentSection;
					}
				}
			}
		}

		/// <summary>
		/// When summary rows live inside sections, they are injected if the section has none yet,
		/// and otherwise synced, with each changed row reported as a set. Otherwise each level's
		/// results are reattached to its header row, which is then reported.
		/// </summary>
		private void UpdateSectionSummaryResult(SectionData section, List<Dictionary<string, ISummaryResult>> sectionSummaryRows)
		{
			if (SummaryScope == DataSourceSummaryScope.Sections || SummaryScope == DataSourceSummaryScope.None)
			{
				if (IncludeSummaryRowsInSection)
				{
					if (!section.IsRemoved && !section.HasSummaries())
					{
						if (IsSectionSummaryRowsAtBottom)
							InjectSectionSummariesBottom(section, true);
						else
							InjectSectionSummariesTop(section, true);
					}
					else
					{
						section.SyncSummaryRows(row =>
						{
							// update virtual rows
							if (UpdateNotifier != null)
							{
								int viewIndex = _view.IndexOf(row);

								UpdateNotifier.NotifySetItem(viewIndex, row, row);
							}
						});
					}
				}
				else
				{
					for (int j = 0; j < section.SummaryResults2.Length; j++)
					{
						int headerStartIndex = section.SectionStartIndex + section.HeaderOffsets[j];
						DataSourceSpecialRow headerRow = (DataSourceSpecialRow)_view[headerStartIndex];
						if (headerRow != null)
						{
							headerRow.SummaryResults = section.SummaryResults2[j];
							if (UpdateNotifier != null)
							{
								UpdateNotifier.NotifySetItem(headerStartIndex, headerRow, headerRow);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Root summary rows are taken to be the last rows of the view. For example, with 2 rows
		/// and a view count of 50, indices 48 and 49 are updated and reported.
		/// </summary>
		private void UpdateRootSummaryResult(List<Dictionary<string, ISummaryResult>> summaryRows)
		{
			for (int i = 0; i < summaryRows.Count; i++)
			{
				ISummaryResult[] actualSummaryResults = new ISummaryResult[summaryRows[i].Count];

				summaryRows[i].Values.CopyTo(actualSummaryResults, 0);

				int viewIndex = _view.Count - summaryRows.Count + i;
				DataSourceSpecialRow row = _view[viewIndex] as DataSourceSpecialRow;
				row.SummaryResults = actualSummaryResults;

				if (UpdateNotifier != null)
				{
					UpdateNotifier.NotifySetItem(viewIndex, row, row);
				}
			}
		}

	}
}
