/*
 * Pie chart control that supplies its own view type, created by CreateView, and keeps a typed
 * reference to that view in PieChartView once OnViewCreated receives it.
 */
namespace Infragistics.Controls.Charts.Implementation
{
    using Infragistics.Portable.Runtime;
    using Infragistics.Controls.Charts;



    /// <summary>
    /// Represents the pie chart control.
    /// </summary>
    [MainWidget("PieChart")]
    [WidgetModule("PieChart")]
    [XamAndroidWidget("PieChartView")]
    [XamiOSWidget("PieChartView")]
    [WFWidget("UltraPieChart", IsLicensed = true)]
    internal class XamPieChart : PieChartBase
    {

        #region Constructor

        public XamPieChart()
        {
            // Keys style lookup to this class rather than the base type.
            base.DefaultStyleKey = typeof(XamPieChart);
        }

        #endregion //Constructor

        #region Properties

        /// <summary>
        /// Null until OnViewCreated assigns it.
        /// </summary>
        internal XamPieChartView PieChartView
        {
            get;
            set;
        }

        #endregion //Properties

        #region Methods

        internal override PieChartBaseView CreateView()
        {
            return new XamPieChartView(this);
        }

        internal override void OnViewCreated(PieChartBaseView view)
        {
            base.OnViewCreated(view);
            // The cast throws InvalidCastException if the view is not a XamPieChartView.
            PieChartView = (XamPieChartView)view;
        }

        #endregion //Methods
    }
}
