/*
 * Bridges the public GetCategoryItemsHandler delegate and the implementation delegate of the same
 * shape, so a callback given on one side can be called from the other. Each adapter holds both
 * delegates: one is the one supplied, and the other is a forwarder built over a private method
 * that calls the supplied one with the same start and end indices and returns its array. Get wraps
 * an implementation handler for reading, and Set wraps a public handler for writing.
 */
using Infragistics.XamarinForms.Controls.Charts;
using System;
using System.Runtime.CompilerServices;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class GetCategoryItemsHandlerDelegateAdapter
	{
        internal readonly global::Infragistics.Controls.Charts.Implementation.GetCategoryItemsHandler Inner;
        internal readonly GetCategoryItemsHandler Outer;

        public GetCategoryItemsHandlerDelegateAdapter(global::Infragistics.Controls.Charts.Implementation.GetCategoryItemsHandler value)
        {
            this.Inner = value;
            this.Outer = new GetCategoryItemsHandler(this.OuterImpl);
        }

        public GetCategoryItemsHandlerDelegateAdapter(GetCategoryItemsHandler value)
        {
            this.Outer = value;
            this.Inner = new global::Infragistics.Controls.Charts.Implementation.GetCategoryItemsHandler(this.InnerImpl);
        }

        internal static GetCategoryItemsHandler Get(ref GetCategoryItemsHandlerDelegateAdapter wrapper, global::Infragistics.Controls.Charts.Implementation.GetCategoryItemsHandler inner)
        {
            if (inner == null)
            {
                if (wrapper != null)
                {
                    wrapper = null;
                }
                return null;
            }

            // The cached adapter is reused only while it wraps this exact inner delegate, so
            // repeated reads of an unchanged handler return the same Outer instance.
            if (wrapper == null || wrapper.Inner != inner)
            {
                wrapper = new GetCategoryItemsHandlerDelegateAdapter(inner);
            }

            return wrapper.Outer;
        }

        private System.Object[] InnerImpl(System.Int32 orderedStartIndex, System.Int32 orderedEndIndex)
        {
            return this.Outer(orderedStartIndex, orderedEndIndex);
        }
        private System.Object[] OuterImpl(System.Int32 orderedStartIndex, System.Int32 orderedEndIndex)
        {
            return this.Inner(orderedStartIndex, orderedEndIndex);
        }
        internal static Infragistics.Controls.Charts.Implementation.GetCategoryItemsHandler Set(ref GetCategoryItemsHandlerDelegateAdapter wrapper, GetCategoryItemsHandler outer)
        {
            // A null outer clears the cached adapter and hands null to the implementation.
            wrapper = outer != null ? new GetCategoryItemsHandlerDelegateAdapter(outer) : null;
            return wrapper == null ? null : wrapper.Inner;
        }
	
	}
}
