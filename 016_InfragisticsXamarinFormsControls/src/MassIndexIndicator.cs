/*
 * Strategy-based indicator whose static constructor runs renderer registration Init before first
 * use.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    public class MassIndexIndicator : StrategyBasedIndicator
    {
        #region Static Init
        static MassIndexIndicator()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        #endregion
    }
}
