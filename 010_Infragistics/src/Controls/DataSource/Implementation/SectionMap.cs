/*
 * Maps flat row indexes to the grouped sections that contain them. It keeps an ordered list of
 * SectionData, where each section covers an inclusive index range and a separate "real" range. A
 * lookup first checks a five-slot ring of recent hits held in a SectionSearchData, then the list
 * neighbours of the last hit, and only then does a binary search. Sections are built in order with
 * StartSection, which appends one, and EndSection, which closes the last one. Ranges and positions
 * are stored as absolute values, so code that inserts or removes a section must also call the
 * matching Offset method to shift and renumber the sections after it. Parent links, per-level row
 * counts and header states form the group hierarchy that IsVisible walks upward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.DataSource.Implementation
{
	internal class SectionMap
	{
		/// <summary>
		/// Reusable probe for BinarySearch; only its SectionStartIndex is set, so lookups don't
		/// allocate a new object each time.
		/// </summary>
		private SectionData _searchTarget = new SectionData();
		private SectionDataStartIndexComparer _sectionComparer = new SectionDataStartIndexComparer();
		private SectionDataUndisplacedStartIndexComparer _sectionUndisplacedComparer = new SectionDataUndisplacedStartIndexComparer();
		private List<SectionData> _sectionInformation = new List<SectionData>();
		/// <summary>
		/// Each lookup kind has its own ring cache, so hits by one kind of index never overwrite
		/// the other's recent sections.
		/// </summary>
		private SectionSearchData _getSectionSearchData = new SectionSearchData();
		private SectionSearchData _getSectionFromReadIndexSearchData = new SectionSearchData();

		#region Constructor

		public SectionMap()
        {
        }

		#endregion

		#region Properties
		public List<SectionData> Sections { get { return _sectionInformation; } }

		/// <summary>
		/// Index one past the end of the last section, e.g. a last section ending at 41 gives 42;
		/// with no sections the List indexer throws.
		/// </summary>
		public int FullCount { get { return _sectionInformation[_sectionInformation.Count - 1].SectionEndIndex + 1; } }

		public bool HasSections
		{
			get
			{
				return this.Sections.Count > 0;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// List positions outside 0..Count-1, such as -1, simply return false, so callers can probe
		/// neighbours without bounds checks. On a hit the ring cursor advances, wrapping from 4
		/// back to 0, and the section and its list position overwrite that slot. The cursor
		/// therefore always stays within 0..4.
		/// </summary>
		private bool CheckIndex(int searchIndex, int testIndex, SectionSearchData data)
		{
			if (searchIndex >= 0 && searchIndex < _sectionInformation.Count)
			{
				SectionData sectionToTest = _sectionInformation[searchIndex];

				if (testIndex >= sectionToTest.SectionStartIndex && testIndex <= sectionToTest.SectionEndIndex)
				{
					data.LastFoundSectionBufferIndex++;
					if (data.LastFoundSectionBufferIndex >= data.LastFoundSection.Length)
					{
						data.LastFoundSectionBufferIndex = 0;
					}

					data.LastFoundSectionIndex[data.LastFoundSectionBufferIndex] = searchIndex;
					data.LastFoundSection[data.LastFoundSectionBufferIndex] = sectionToTest;

					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same as CheckIndex, except the test is against the section's real start and end instead
		/// of its display range.
		/// </summary>
		private bool CheckRealIndex(int searchIndex, int testIndex, SectionSearchData data)
		{
			if (searchIndex >= 0 && searchIndex < _sectionInformation.Count)
			{
				SectionData sectionToTest = _sectionInformation[searchIndex];

				if (testIndex >= sectionToTest.RealSectionStartIndex && testIndex <= sectionToTest.RealSectionEndIndex)
				{
					data.LastFoundSectionBufferIndex++;
					if (data.LastFoundSectionBufferIndex >= data.LastFoundSection.Length)
					{
						data.LastFoundSectionBufferIndex = 0;
					}

					data.LastFoundSectionIndex[data.LastFoundSectionBufferIndex] = searchIndex;
					data.LastFoundSection[data.LastFoundSectionBufferIndex] = sectionToTest;

					return true;
				}
			}
			return false;
		}

		public SectionData GetSection(int index)
		{

			return this.GetSection(index, _sectionComparer, _getSectionSearchData);
		}

		/// <summary>
		/// Tries the cheapest checks first. It lazily creates the five empty ring slots, each with
		/// position -1, and tests the slot under the cursor. It then scans every slot, then the
		/// list positions just after and just before the last hit, which suits sequential access.
		/// Only then does it fall back to the binary search.
		/// </summary>
		private SectionData GetSection(int index, IComparer<SectionData> comparer, SectionSearchData data)
		{
			int sectionIndex;

			if (data.LastFoundSection == null)
			{
				data.LastFoundSection = new SectionData[5];
				data.LastFoundSectionIndex = new int[5];
				for (int i = 0; i < data.LastFoundSection.Length; i++)
				{
					data.LastFoundSection[i] = null;
					data.LastFoundSectionIndex[i] = -1;
				}
			}

			if (data.LastFoundSection[data.LastFoundSectionBufferIndex] != null)
			{
				if (index >= data.LastFoundSection[data.LastFoundSectionBufferIndex].SectionStartIndex && index <= data.LastFoundSection[data.LastFoundSectionBufferIndex].SectionEndIndex)
				{
					return data.LastFoundSection[data.LastFoundSectionBufferIndex];
				}
				else
				{
					for (int i = 0; i < data.LastFoundSection.Length; i++)
					{
						if (data.LastFoundSection[i] != null)
						{
							if (index >= data.LastFoundSection[i].SectionStartIndex && index <= data.LastFoundSection[i].SectionEndIndex)
							{
								data.LastFoundSectionBufferIndex = i;
								return data.LastFoundSection[data.LastFoundSectionBufferIndex];
							}
						}
					}

					// The cursor still points at the last hit, because the slot scan above found
					// nothing and didn't move it.
					int nextIndex = data.LastFoundSectionIndex[data.LastFoundSectionBufferIndex] + 1;
					if (this.CheckIndex(nextIndex, index, data))
					{
						return data.LastFoundSection[data.LastFoundSectionBufferIndex];
					}

					int previousIndex = data.LastFoundSectionIndex[data.LastFoundSectionBufferIndex] - 1;
					if (this.CheckIndex(previousIndex, index, data))
					{
						return data.LastFoundSection[data.LastFoundSectionBufferIndex];
					}
				}
			}

			_searchTarget.SectionStartIndex = index;

			// On a miss, List.BinarySearch returns the bitwise complement of the insertion point.
			// The complement and then the decrement select the element just before that point, so
			// a return of ~2 becomes 1.
			sectionIndex = _sectionInformation.BinarySearch(_searchTarget, comparer);

			if (sectionIndex < 0)
			{
				sectionIndex = ~sectionIndex;
				sectionIndex--;
			}

			// The candidate, the one after it and the one before it are each checked in that
			// order, in case the comparer places the index one slot off. Null comes back when none
			// of the three contains the index. With an empty list the search yields ~0, which
			// becomes -1, and every probe fails.
			if (this.CheckIndex(sectionIndex, index, data))
			{
				return data.LastFoundSection[data.LastFoundSectionBufferIndex];
			}
			else if (this.CheckIndex(sectionIndex + 1, index, data))
			{
				return data.LastFoundSection[data.LastFoundSectionBufferIndex];
			}
			else if (this.CheckIndex(sectionIndex - 1, index, data))
			{
				return data.LastFoundSection[data.LastFoundSectionBufferIndex];
			}

			return null;
		}

		/// <summary>
		/// Mirrors GetSection but tests real ranges. The binary search still fills only
		/// SectionStartIndex on the probe and relies on the supplied comparer, and the candidates
		/// it finds are confirmed against their real ranges by CheckRealIndex.
		/// </summary>
		private SectionData GetSectionFromRealIndex(int index, IComparer<SectionData> comparer, SectionSearchData data)
		{
			int sectionIndex;

			if (data.LastFoundSection == null)
			{
				data.LastFoundSection = new SectionData[5];
				data.LastFoundSectionIndex = new int[5];
				for (int i = 0; i < data.LastFoundSection.Length; i++)
				{
					data.LastFoundSection[i] = null;
					data.LastFoundSectionIndex[i] = -1;
				}
			}

			if (data.LastFoundSection[data.LastFoundSectionBufferIndex] != null)
			{
				SectionData section = data.LastFoundSection[data.LastFoundSectionBufferIndex];

				if (index >= section.RealSectionStartIndex && index <= section.RealSectionEndIndex)
				{
					return section;
				}
				else
				{
					for (int i = 0; i < data.LastFoundSection.Length; i++)
					{
						if (data.LastFoundSection[i] != null)
						{
							if (index >= data.LastFoundSection[i].RealSectionStartIndex && index <= data.LastFoundSection[i].RealSectionEndIndex)
							{
								data.LastFoundSectionBufferIndex = i;
								return data.LastFoundSection[data.LastFoundSectionBufferIndex];
							}
						}
					}

					int nextIndex = data.LastFoundSectionIndex[data.LastFoundSectionBufferIndex] + 1;
					if (this.CheckRealIndex(nextIndex, index, data))
					{
						return data.LastFoundSection[data.LastFoundSectionBufferIndex];
					}

					int previousIndex = data.LastFoundSectionIndex[data.LastFoundSectionBufferIndex] - 1;
					if (this.CheckRealIndex(previousIndex, index, data))
					{
						return data.LastFoundSection[data.LastFoundSectionBufferIndex];
					}
				}
			}

			_searchTarget.SectionStartIndex = index;

			sectionIndex = _sectionInformation.BinarySearch(_searchTarget, comparer);

			if (sectionIndex < 0)
			{
				sectionIndex = ~sectionIndex;
				sectionIndex--;
			}

			if (this.CheckRealIndex(sectionIndex, index, data))
			{
				return data.LastFoundSection[data.LastFoundSectionBufferIndex];
			}
			else if (this.CheckRealIndex(sectionIndex + 1, index, data))
			{
				return data.LastFoundSection[data.LastFoundSectionBufferIndex];
			}
			else if (this.CheckRealIndex(sectionIndex - 1, index, data))
			{
				return data.LastFoundSection[data.LastFoundSectionBufferIndex];
			}

			return null;
		}

		/// <summary>
		/// Nulling the ring arrays makes the next lookup allocate fresh slots; the cursor keeps its
		/// old value, which is still within 0..4.
		/// </summary>
		public void Clear()
		{
			_sectionInformation.Clear();
			_getSectionSearchData.LastFoundSection = null;
			_getSectionFromReadIndexSearchData.LastFoundSection = null;
		}

		/// <summary>
		/// Shifts every section after the given one, along with its filled summary locations; a
		/// value of -1 marks an unused location and is left alone. SectionIndex values are not
		/// changed.
		/// </summary>
		public void OffsetSucceedingSections(SectionData section, int offset, int firstRowDisplacementOffset)
		{
			for (int i = section.SectionIndex + 1; i < _sectionInformation.Count; i++)
			{
				SectionData sectionInfo = _sectionInformation[i];
				sectionInfo.FirstRowDisplacement += firstRowDisplacementOffset;
				sectionInfo.SectionStartIndex += offset;
				sectionInfo.SectionEndIndex += offset;

				for (int j = 0; j < sectionInfo.SummaryLocations.Length; j++)
				{
					if (sectionInfo.SummaryLocations[j] != -1)
					{
						sectionInfo.SummaryLocations[j] += offset;
					}
				}
			}
		}

		/// <summary>
		/// Starts at the section's own position rather than the next. When this runs after
		/// RemoveSection, the successor that moved into that slot is shifted too, and every shifted
		/// section gets its new list position as SectionIndex.
		/// </summary>
		public void OffsetSucceedingFromRemovedSection(SectionData section, int offset, int firstRowDisplacementOffset)
		{
			for (int i = section.SectionIndex; i < _sectionInformation.Count; i++)
			{
				SectionData sectionInfo = _sectionInformation[i];
				sectionInfo.FirstRowDisplacement += firstRowDisplacementOffset;
				sectionInfo.SectionStartIndex += offset;
				sectionInfo.SectionEndIndex += offset;
				sectionInfo.SectionIndex = i;

				for (int j = 0; j < sectionInfo.SummaryLocations.Length; j++)
				{
					if (sectionInfo.SummaryLocations[j] != -1)
					{
						sectionInfo.SummaryLocations[j] += offset;
					}
				}
			}
		}

		/// <summary>
		/// Sets the inclusive end of the most recently started section; does nothing if there are
		/// no sections.
		/// </summary>
		public void EndSection(int i)
		{
			if (_sectionInformation.Count == 0)
				return;
			_sectionInformation[_sectionInformation.Count - 1].SectionEndIndex = i;
		}

		/// <summary>
		/// Appends at the end, so SectionIndex is the current Count. The section inherits the
		/// previous section's FirstRowDisplacement, which lets the displacement accumulate as
		/// sections are built. Its end index is left for EndSection.
		/// </summary>
		internal SectionData StartSection(int i
			, Infragistics.Core.Controls.DataSource.IDataSource dataSource
			, object currRepresentative
			, string[] groupNames
			, DataSourceSectionHeaderDisplayMode groupingMode
			, bool defaultExpansionState)
		{
			SectionData section = this.GenerateSection(dataSource, currRepresentative, groupNames, groupingMode, defaultExpansionState);

			section.SectionStartIndex = i;
			section.SectionIndex = _sectionInformation.Count;
			if (_sectionInformation.Count > 0)
			{
				section.FirstRowDisplacement = _sectionInformation[_sectionInformation.Count - 1].FirstRowDisplacement;
			}
			_sectionInformation.Add(section);
			return section;
		}

		/// <summary>
		/// Reads one key value per group name from the representative item and starts each level's
		/// row count at zero. Split mode gets one header slot per group name, and any other mode
		/// gets a single slot, so three group names give three slots or one. Each slot gets a
		/// summary location of -1 and a result array sized to all summary descriptions.
		/// </summary>
		public SectionData GenerateSection(Infragistics.Core.Controls.DataSource.IDataSource dataSource
			, object currRepresentative
			, string[] groupNames
			, DataSourceSectionHeaderDisplayMode groupingMode
			, bool defaultExpansionState)
		{
			SectionData section = new SectionData();
			section.SectionKeyNames = groupNames;
			section.RowCount = new int[groupNames.Length];
			object[] _sectionKeyValues = new object[groupNames.Length];

			for (int groupIndex = 0; groupIndex < _sectionKeyValues.Length; groupIndex++)
			{
				section.RowCount[groupIndex] = 0;
				_sectionKeyValues[groupIndex] = dataSource.GetItemProperty(currRepresentative, groupNames[groupIndex]);
			}
			section.SectionKeyValues = _sectionKeyValues;

			section.InitializeExpandedStates(groupingMode, defaultExpansionState);

			int headerCount = groupingMode == DataSourceSectionHeaderDisplayMode.Split ? groupNames.Length : 1;
			section.HeaderOffsets = new int[headerCount];
			section.SummaryLocations = new int[headerCount];
			section.SummaryResults2 = new ISummaryResult[headerCount][];

			for (int summaryOffsetIndex = 0; summaryOffsetIndex < headerCount; summaryOffsetIndex++)
			{
				section.SummaryLocations[summaryOffsetIndex] = -1;
				section.SummaryResults2[summaryOffsetIndex] = new ISummaryResult[dataSource.SummaryDescriptions.All.Count];
			}

			section.SummaryGroups = new SummaryGroup[groupNames.Length];

			return section;
		}

		/// <summary>
		/// Runs after InsertSection has placed the new section at sectionData.SectionIndex. Only
		/// the sections after it are renumbered to their list positions and shifted; the new
		/// section itself keeps its values.
		/// </summary>
		public void OffsetSucceedingSectionsFromNewSection(SectionData sectionData, int offset, int firstRowDisplacementOffset)
		{
			for (int i = sectionData.SectionIndex + 1; i < _sectionInformation.Count; i++)
			{
				_sectionInformation[i].SectionIndex = i;
				_sectionInformation[i].FirstRowDisplacement += firstRowDisplacementOffset;
				_sectionInformation[i].SectionStartIndex += offset;
				_sectionInformation[i].SectionEndIndex += offset;

				for (int j = 0; j < _sectionInformation[i].SummaryLocations.Length; j++)
				{
					if (_sectionInformation[i].SummaryLocations[j] != -1)
					{
						_sectionInformation[i].SummaryLocations[j] += offset;
					}
				}
			}
		}

		/// <summary>
		/// Only places the section in the list; this method touches neither the SectionIndex values
		/// nor the ring caches.
		/// </summary>
		public void InsertSection(int insertIndex, SectionData sectionData)
		{
			_sectionInformation.Insert(insertIndex, sectionData);
		}

		/// <summary>
		/// Cache slots holding the removed section are cleared before removal, matched by its
		/// SectionIndex. IsRemoved is set so that code still holding the object can tell.
		/// </summary>
		public void RemoveSection(int sectionIndex)
		{
			if (_getSectionSearchData != null)
			{
				SectionSearchData searchData = _getSectionSearchData;
				ClearLastFoundSection(sectionIndex, searchData);
			}
			if (_getSectionFromReadIndexSearchData != null)
			{
				SectionSearchData searchData = _getSectionFromReadIndexSearchData;
				ClearLastFoundSection(sectionIndex, searchData);
			}

			_sectionInformation[sectionIndex].IsRemoved = true;
			_sectionInformation.RemoveAt(sectionIndex);
		}

		/// <summary>
		/// Matches on SectionIndex, not reference, and leaves the stored positions in place. If the
		/// cursor's slot becomes null, the next lookup skips the cache tests and goes straight to
		/// the binary search.
		/// </summary>
		private static void ClearLastFoundSection(int sectionIndex, SectionSearchData searchData)
		{
			if (searchData.LastFoundSection != null)
			{
				for (int i = 0; i < searchData.LastFoundSection.Length; i++)
				{
					if (searchData.LastFoundSection[i] != null && searchData.LastFoundSection[i].SectionIndex == sectionIndex)
						searchData.LastFoundSection[i] = null;
				}
			}
		}

		/// <summary>
		/// Throws when there are no sections.
		/// </summary>
		public SectionData GetLastSection()
		{
			return _sectionInformation[_sectionInformation.Count - 1];
		}

		public SectionData GetFirstSection()
		{
			return _sectionInformation[0];
		}

		/// <summary>
		/// Acts on the last section, so the next StartSection copies the increased value into the
		/// section it creates.
		/// </summary>
		public void IncrementFirstRowDisplacement()
		{
			_sectionInformation[_sectionInformation.Count - 1].FirstRowDisplacement++;
		}

		public SectionData GetSectionFromRealIndex(int index)
		{
			return GetSectionFromRealIndex(index, _sectionUndisplacedComparer, _getSectionFromReadIndexSearchData);
		}

		/// <summary>
		/// Relies on SectionIndex equalling the list position, because ParentSection values are
		/// compared against it.
		/// </summary>
		public bool HasChildren(SectionData section)
		{
			for (int i = 0; i < this.Sections.Count; i++)
			{
				if (i != section.SectionIndex && this.Sections[i].ParentSection == section.SectionIndex)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// RowCount holds one entry per grouping level. A root section adds the amount to every
		/// level. A child adds it to its own level and each deeper level, then each ancestor adds
		/// it only to its own level. Example with three keys, a section at level 2, its parent at
		/// level 1 and a root at level 0: section RowCount[2], then parent RowCount[1], then root
		/// RowCount[0].
		/// </summary>
		public void IncrementRowCount(SectionData section, int amount)
		{
			if (section.SectionKeyNames == null)
			{
				section.RowCount[0] += amount;
				return;
			}

			if (section.ParentSection == -1)
			{
				for (int i = 0; i < section.SectionKeyNames.Length; i++)
				{
					section.RowCount[i] += amount;
				}
				return;
			}

			int sectionLevel = section.GetLevel();
			for (int i = sectionLevel; i < section.SectionKeyNames.Length; i++)
			{
				section.RowCount[i] += amount;
			}

			int parentIndex = section.ParentSection;

			while (parentIndex >= 0)
			{
				SectionData parent = this.Sections[parentIndex];
				int parentLevel = parent.GetLevel();
				parent.RowCount[parentLevel] += amount;
				parentIndex = parent.ParentSection;
			}
		}

		/// <summary>
		/// Only earlier sections are scanned. For every level whose key value, and every key value above it, matches one of them,
		/// this section's header at that level is dropped, because that header is already shown by
		/// the earlier section. The last matching section in list order becomes the parent. Key
		/// values match on reference or on Equals, so two null values also match.
		/// </summary>
		public void UpdateHierarchyForInsertedSection(SectionData section, bool insertBefore)
		{
			for (int i = 0; i < section.SectionIndex; i++)
			{
				SectionData other = _sectionInformation[i];
				for (int j = 0; j < section.SectionKeyNames.Length; j++)
				{
					if (!(other.SectionKeyValues[j] == section.SectionKeyValues[j] ||
						(other.SectionKeyValues[j] != null && other.SectionKeyValues[j].Equals(section.SectionKeyValues[j]))
						))
					{
						break;
					}

					// A level whose header the earlier section has already dropped does not make
					// that section the parent, but matching still goes on to deeper levels.
					if (other.HeaderExpansionKeys[j] == null)
					{
						continue;
					}

					section.ParentSection = i;
					section.HeaderExpansionKeys[j] = null;
				}
			}
		}

		/// <summary>
		/// Level-0 sections are always visible. Otherwise every header state of the parent from the
		/// level above this section up to level 0 must be true. The recursion climbs the parent
		/// chain until it reaches a level-0 section, and it requires a valid ParentSection at every
		/// non-zero level.
		/// </summary>
		public bool IsVisible(SectionData section)
		{
			int sectionLevel = section.GetLevel();
			if (sectionLevel == 0)
			{
				return true;
			}

			SectionData parent = _sectionInformation[section.ParentSection];

			for (int i = sectionLevel - 1; i >= 0; i--)
			{
				if (!parent.HeaderStates[i])
				{
					return false;
				}
			}

			return IsVisible(parent);
		}

		#endregion	
	}

	/// <summary>
	/// Holds one ring cache: two parallel arrays of recent sections and their list positions, which
	/// SectionMap allocates with five slots on first use, plus the cursor of the latest hit.
	/// </summary>
	internal class SectionSearchData
	{
		public SectionData[] LastFoundSection
		{
			get;
			internal set;
		}

		public int LastFoundSectionBufferIndex
		{
			get;
			internal set;
		}

		public int[] LastFoundSectionIndex
		{
			get;
			internal set;
		}

		#region Constructor 

		public SectionSearchData()
		{

		}

		#endregion

	}
}
