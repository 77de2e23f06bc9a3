/*
 * Itemwise strategy-based indicator whose static constructor runs the renderer registration Init
 * before first use.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    public class MedianPriceIndicator : ItemwiseStrategyBasedIndicator
    {
        #region Static
        static MedianPriceIndicator()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        #endregion
    }
}
