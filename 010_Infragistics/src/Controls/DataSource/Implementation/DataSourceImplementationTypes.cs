/*
 * Declares a sink that transforms page indexes and adds or removes prioritized page candidates,
 * plus an item filter predicate.
 */
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.DataSource.Implementation
{
	internal interface IPageCandidatesSink
	{
		int[] TransformPage(int pageIndex);
		bool AddCandidate(int pageIndex, DataSourcePageRequestPriority priority);
		void RemoveCandidate(int pageIndex);
	}

	internal delegate bool RearrangedListViewFilter(object item);
}
