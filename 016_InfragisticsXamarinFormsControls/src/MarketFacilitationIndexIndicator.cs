/*
 * An itemwise strategy-based indicator whose static constructor runs the renderer registration
 * Init before first use.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    public class MarketFacilitationIndexIndicator : ItemwiseStrategyBasedIndicator
    {
        #region Static Related

        static MarketFacilitationIndexIndicator()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        #endregion
    }
}
