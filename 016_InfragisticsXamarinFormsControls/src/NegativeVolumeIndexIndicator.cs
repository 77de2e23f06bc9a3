namespace Infragistics.XamarinForms.Controls.Charts
{
    public class NegativeVolumeIndexIndicator : StrategyBasedIndicator
    {
        #region Static Related

        /// <summary>
        /// Registers the platform renderer before this type is first used.
        /// </summary>
        static NegativeVolumeIndexIndicator()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        #endregion
    }
}
