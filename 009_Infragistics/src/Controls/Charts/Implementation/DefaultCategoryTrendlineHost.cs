/*
 * Supplies a fixed trendline host that reports no trend: type None, period 1 and horizontal
 * orientation, plus a preparer whose methods do nothing.
 */
using Infragistics.Portable;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class DefaultCategoryTrendlineHost : IHasCategoryTrendline, IHasTrendline
    {
        private IPreparesCategoryTrendline _trendLinePreparer = null;

        public DefaultCategoryTrendlineHost()
        {
            // Each host builds its own preparer here, and the getter only returns it, so it is
            // never replaced.
            this._trendLinePreparer = new DefaultCategoryTrendlinePreparer();
        }

        public IPreparesCategoryTrendline TrendlinePreparer
        {
            get
            {
                return this._trendLinePreparer;
            }
        }

        public TrendLineType TrendLineType
        {
            get
            {
                return TrendLineType.None;
            }
        }

        public int TrendLinePeriod
        {
            get
            {
                return 1;
            }
        }

        public bool IsVertical
        {
            get
            {
                return false;
            }
        }
    }
}
