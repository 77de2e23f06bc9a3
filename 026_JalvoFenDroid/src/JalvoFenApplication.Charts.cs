using Infragistics.Controls.Charts;

namespace JalvoFen.Droid
{
    public partial class JalvoFenApplication
    {
        /// <summary>
        /// The one chart view of the app, kept across the chart screens so it is built once.
        /// </summary>
        public static DataChartView DataChart { get; set; }
    }
}
