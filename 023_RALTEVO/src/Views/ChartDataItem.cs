/*
 * One chart point: a text label for X and a float value for Y.
 */
namespace RALTEVO.Views
{
    public class ChartDataItem
    {
        public string strX_Axis { get; set; }
        public float fY_Axis { get; set; }
    }
}
