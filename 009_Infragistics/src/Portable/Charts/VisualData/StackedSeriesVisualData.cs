/*
 * Extends series visual data with a list of fragment series, created empty so it can be filled or
 * enumerated at once; the base scaling and serialization methods do not visit it.
 */
namespace Infragistics.Portable.Charts.VisualData
{
    public class StackedSeriesVisualData : SeriesVisualData
    {
        #region Constructor

        public StackedSeriesVisualData()
        {
            this.FragmentSeries = new SeriesVisualDataList();
        }

        #endregion // Constructor

        #region Properties

        public SeriesVisualDataList FragmentSeries { get; set; }

        #endregion // Properties
    }
}
