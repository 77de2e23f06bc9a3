/*
 * Ties a financial legend to a FinancialLegendViewManager, which is created once the base view is
 * built.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using Infragistics.Controls.Charts;

    internal class FinancialLegendView : LegendBaseView
    {
        #region Constructor
        public FinancialLegendView(FinancialLegend model)
            : base(model)
        {
            ViewManager = new FinancialLegendViewManager(this);
        }
        #endregion // Constructor
    }
}
