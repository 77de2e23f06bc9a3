using Xamarin.Forms;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a Percentage Volume Oscillator indicator.
	/// </summary>
    /// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-analytics\ig_dataChart-analytics\PercentageVolumeOscillatorIndicator_XF.xaml" /></example>
    public class PercentageVolumeOscillatorIndicator : StrategyBasedIndicator
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PercentageVolumeOscillatorIndicator()
        {
        }

		/// <summary>
		/// Static field initializers run before this body, so both period properties exist when
		/// Init is called. The body runs once, before the first instance is built or a static
		/// member is used.
		/// </summary>
		static PercentageVolumeOscillatorIndicator()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the <see cref="LongPeriod"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="LongPeriod"/> dependency property.
		/// </value>
		public static readonly BindableProperty LongPeriodProperty = BindableProperty.Create(
			"LongPeriod",
			typeof(int),
			typeof(PercentageVolumeOscillatorIndicator),
			(int)30, BindingMode.OneWay,
			(o, v) =>
			{
				((PercentageVolumeOscillatorIndicator)o).MarkHasValue("LongPeriod");

				// This callback is the validate step of SetValue, so returning false would make
				// SetValue throw ArgumentException. Every int, including 0 or a negative, is
				// accepted. "LongPeriod" is marked as set even when the value equals the default
				// of 30.
				return true;
			});

		/// <summary>
		/// Gets or sets the value to use for the long period of the indicator.
		/// </summary>
		/// <value>An integer specifying the value to use for the long period.</value>
		/// <remarks>
		/// <para class="body">
		/// The default value for this property is 30.
		/// </para>
		/// </remarks>
		public int LongPeriod
		{
			get
			{
				return (int)this.GetValue(PercentageVolumeOscillatorIndicator.LongPeriodProperty);
			}
			set
			{
				this.SetValue(PercentageVolumeOscillatorIndicator.LongPeriodProperty, value);
			}
		}
		/// <summary>
		/// Identifies the <see cref="ShortPeriod"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="ShortPeriod"/> dependency property.
		/// </value>
		public static readonly BindableProperty ShortPeriodProperty = BindableProperty.Create(
			"ShortPeriod",
			typeof(int),
			typeof(PercentageVolumeOscillatorIndicator),
			(int)10, BindingMode.OneWay,
			(o, v) =>
			{
				((PercentageVolumeOscillatorIndicator)o).MarkHasValue("ShortPeriod");

				// Any int is accepted and "ShortPeriod" is marked as set. The two periods are
				// stored independently, and nothing here requires ShortPeriod to stay below
				// LongPeriod.
				return true;
			});

		/// <summary>
		/// Gets or sets the value to use for the short period of the indicator.
		/// </summary>
		/// <value>An integer specifying the value to use for the short period.</value>
		/// <remarks>
		/// <para class="body">
		/// The default value for this property is 10.
		/// </para>
		/// </remarks>
		public int ShortPeriod
		{
			get
			{
				return (int)this.GetValue(PercentageVolumeOscillatorIndicator.ShortPeriodProperty);
			}
			set
			{
				this.SetValue(PercentageVolumeOscillatorIndicator.ShortPeriodProperty, value);
			}
		}
	}
}
