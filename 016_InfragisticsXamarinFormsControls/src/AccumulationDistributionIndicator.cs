using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Represents an Accumulation/Distribution indicator for the corresponding price series in the chart.
    /// 
    /// <para>The Accumulation/Distribution indicator shows how much of an asset has been accumulated, or 
    /// distributed in trading thus far. The indicator is calculated based on the close and high-low values 
    /// within the price range on the specified day, and the volume on that day.</para>
    /// </summary>
    public sealed class AccumulationDistributionIndicator
        : StrategyBasedIndicator
    {
        #region Constructor
        /// <summary>
        /// This class adds no properties of its own. The static constructor exists so that using
        /// this type alone still runs the registration before first use.
        /// </summary>
        static AccumulationDistributionIndicator()
        {
      Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
    }
        #endregion // Constructor
    }
}
