/*
 * Attaches a financial legend view to the base legend view manager, adding nothing of its own.
 */
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class FinancialLegendViewManager : LegendBaseViewManager
    {
        public FinancialLegendViewManager(FinancialLegendView owner) : base(owner)
        {
        }
    }
}
