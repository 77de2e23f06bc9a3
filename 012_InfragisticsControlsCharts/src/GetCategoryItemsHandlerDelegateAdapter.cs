/*
 * Pairs a public GetCategoryItemsHandler with an implementation one so a callback can cross
 * between the two delegate types in either direction. Set wraps a public delegate and returns an
 * inner delegate for the implementation. Get wraps an inner delegate and returns a public one,
 * reusing the cached adapter when it already holds that same inner delegate. For example, after
 * Set caches adapter A for handler h and returns A.Inner, calling Get with A.Inner finds A and
 * returns h itself.
 */
using Infragistics.Internal;

namespace Infragistics.Controls.Charts
{
	internal class GetCategoryItemsHandlerDelegateAdapter
	{
		internal readonly Infragistics.Controls.Charts.Implementation.GetCategoryItemsHandler Inner;
		internal readonly GetCategoryItemsHandler Outer;
		public GetCategoryItemsHandlerDelegateAdapter(GetCategoryItemsHandler value)
		{
			this.Outer = value;
			// Inner forwards to the stored Outer, so the implementation calls reach the public
			// handler.
			this.Inner = this.InnerImpl;
		}

		public GetCategoryItemsHandlerDelegateAdapter(Infragistics.Controls.Charts.Implementation.GetCategoryItemsHandler value)
		{
			this.Inner = value;
			this.Outer = this.OuterImpl;
		}

		internal static GetCategoryItemsHandler Get(ref GetCategoryItemsHandlerDelegateAdapter wrapper, Infragistics.Controls.Charts.Implementation.GetCategoryItemsHandler inner)
		{
			// A null inner clears the cached adapter and yields null.
			if (inner == null)
			{
				if (wrapper != null)
				{
					wrapper = null;
				}
				return null;
			}
			else
			{
				if (wrapper == null || wrapper.Inner != inner)
				{
					wrapper = new GetCategoryItemsHandlerDelegateAdapter(inner);
				}
				return wrapper.Outer;
			}
		}

		private object[] InnerImpl(int orderedStartIndex, int orderedEndIndex)
		{
			return this.Outer(orderedStartIndex, orderedEndIndex);
		}

		private object[] OuterImpl(int orderedStartIndex, int orderedEndIndex)
		{
			return this.Inner(orderedStartIndex, orderedEndIndex);
		}

		internal static Infragistics.Controls.Charts.Implementation.GetCategoryItemsHandler Set(ref GetCategoryItemsHandlerDelegateAdapter wrapper, GetCategoryItemsHandler outer)
		{
			// Set replaces the cached adapter on each call, even when given the same outer
			// delegate.
			wrapper = outer != null ? new GetCategoryItemsHandlerDelegateAdapter(outer) : null;
			if (wrapper == null)
			{
				return null;
			}
			return wrapper.Inner;
		}
	}
}
