/*
 * Pie chart control drawn by its registered renderer, with registration done once at type
 * initialization.
 */
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    [Xamarin.Forms.RenderWith(typeof(XamPieChartRenderer))]
    public class XamPieChart : PieChartBase
    {
        /// <summary>
        /// Runs once, before the type's first use.
        /// </summary>
        static XamPieChart()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        public XamPieChart()
        {

        }
        /// <summary>
        /// Calling this makes the static constructor run.
        /// </summary>
        public static void Init()
        {

        }
    }
}
