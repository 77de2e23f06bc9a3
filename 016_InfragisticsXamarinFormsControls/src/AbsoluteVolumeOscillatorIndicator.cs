using Infragistics.XamarinForms.DataVisualization;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Represents an Absolute Volume Oscillator indicator for the corresponding price series in the chart.
    ///
    /// <para>The Absolute Volume Oscillator is calculated as the difference of two moving averages of volume for
    /// a specified number of periods.</para>
    /// </summary>
    public class AbsoluteVolumeOscillatorIndicator
        : StrategyBasedIndicator
    {
        #region Public properties

        /// <summary>
        /// Identifies the <see cref="LongPeriod"/> dependency property.
        /// </summary>
        public static readonly BindableProperty LongPeriodProperty;

        /// <summary>
        /// Identifies the <see cref="ShortPeriod"/> dependency property.
        /// </summary>
        public static readonly BindableProperty ShortPeriodProperty;

        /// <summary>
        /// Gets and sets the long period.
        /// </summary>
        [System.ComponentModel.Category("Common")]
        [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AbsoluteVolumeOscillatorIndicator), "LongPeriodProperty", "LongPeriodTransSetter")]
        public int LongPeriod
        {
            get
            {
                // When never set, this reads back the default of 30 from the property definition.
                return (int)this.GetValue(AbsoluteVolumeOscillatorIndicator.LongPeriodProperty);
            }
            set
            {
                this.SetValue(AbsoluteVolumeOscillatorIndicator.LongPeriodProperty, value);
            }
        }

        /// <summary>
        /// Gets and sets the short period.
        /// </summary>
        [System.ComponentModel.Category("Common")]
        [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AbsoluteVolumeOscillatorIndicator), "ShortPeriodProperty", "ShortPeriodTransSetter")]
        public int ShortPeriod
        {
            get
            {
                return (int)this.GetValue(AbsoluteVolumeOscillatorIndicator.ShortPeriodProperty);
            }
            set
            {
                this.SetValue(AbsoluteVolumeOscillatorIndicator.ShortPeriodProperty, value);
            }
        }
        #endregion // Public properties

        #region Constructor
        /// <summary>
        /// Runs once, before the first instance is created or a static member is used. Both
        /// property identifiers are therefore assigned before any getter or setter can reach them.
        /// </summary>
        static AbsoluteVolumeOscillatorIndicator()
        {
      

      // The validation callback passes the name to MarkHasValue and always returns true. No period
      // is rejected here: zero, a negative value, or a long period below the short one are all
      // accepted.
      LongPeriodProperty =
          BindableProperty.Create("LongPeriod", typeof(int), typeof(AbsoluteVolumeOscillatorIndicator), (int)30, BindingMode.OneWay, (BindableObject o, object v) => { ((AbsoluteVolumeOscillatorIndicator)o).MarkHasValue("LongPeriod"); return true; });


      // Defaults to 10, against 30 for LongPeriod. Nothing here keeps the short period below the
      // long one.
      ShortPeriodProperty =
          BindableProperty.Create("ShortPeriod", typeof(int), typeof(AbsoluteVolumeOscillatorIndicator), (int)10, BindingMode.OneWay, (BindableObject o, object v) => { ((AbsoluteVolumeOscillatorIndicator)o).MarkHasValue("ShortPeriod"); return true; });

      // Every static constructor shown here makes this call, so registration is reached whichever
      // chart type is touched first.
      Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
    }
        #endregion // Constructor
    }
}
