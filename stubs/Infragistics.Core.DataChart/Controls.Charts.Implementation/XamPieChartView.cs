// Stand-in: the view of a pie chart.
namespace Infragistics.Controls.Charts.Implementation
{
    internal class XamPieChartView : PieChartBaseView
    {
        internal XamPieChartView(XamPieChart model) : base(model) { }
    }
}
