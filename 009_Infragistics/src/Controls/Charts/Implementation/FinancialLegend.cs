/*
 * A legend that reports itself as financial and builds a FinancialLegendView as its view. It keeps
 * that view's item visuals in step with its Children collection by passing each removed item and
 * each added item to the view.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using System.Collections.Specialized;
    using Infragistics.Controls.Charts;
    using Infragistics.Portable.Components.UI;

        internal class FinancialLegend : LegendBase
        {
            #region Methods

            internal override LegendBaseView CreateView()
            {
                return new FinancialLegendView(this);
            }

            #endregion 
            #region Properties
            private FinancialLegendView FinancialView
            {
                // The cast relies on View being the FinancialLegendView that CreateView made.
                get { return (FinancialLegendView)View; } 
            }
            #endregion // Properties

            #region Constructor
            public FinancialLegend()
            {

                DefaultStyleKey = typeof(FinancialLegend);
                Children.CollectionChanged +=
                    delegate(object o, NotifyCollectionChangedEventArgs e)
                    {
                        // Removals are handled before additions, so a Replace or Move change,
                        // which carries both lists, first drops the old visual and then adds the
                        // new one. A Reset change carries neither list and changes no visuals
                        // here.
                        if (e.OldItems != null)
                        {
                            foreach (object oldItem in e.OldItems)
                            {
                                FinancialView.RemoveItemVisual(oldItem);
                            }
                        }
                        if (e.NewItems != null)
                        {
                            foreach (object newItem in e.NewItems)
                            {
                                FinancialView.AddItemVisual(newItem);
                            }
                        }
                    };
            }

            #endregion Constructor

            #region Overrides
            protected internal override void AddChildInOrder(UIElement legendItem, Infragistics.Core.Controls.Charts.ILegendSeries series)
            {
                // The series argument is ignored, so legend items appear in the order they arrive
                // rather than grouped or ordered by series.
                Children.Add(legendItem);
            }

            public override bool IsFinancial
            {
                get { return true; }
            }
            #endregion
        }
}
