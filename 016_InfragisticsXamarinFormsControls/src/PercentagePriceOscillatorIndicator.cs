using Xamarin.Forms;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a PercentagePriceOscillator indicator.
	/// </summary>
    /// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-analytics\ig_dataChart-analytics\PercentagePriceOscillatorIndicator_XF.xaml" /></example>
    public class PercentagePriceOscillatorIndicator : StrategyBasedIndicator
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PercentagePriceOscillatorIndicator()
        {
        }

		/// <summary>
		/// Static field initializers run before this body, so LongPeriodProperty and
		/// ShortPeriodProperty already exist when Init is called. The body runs once, before the
		/// first instance is built or a static member is used.
		/// </summary>
		static PercentagePriceOscillatorIndicator()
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
			typeof(PercentagePriceOscillatorIndicator),
			(int)30, BindingMode.OneWay,
			(o, v) =>
			{
				((PercentagePriceOscillatorIndicator)o).MarkHasValue("LongPeriod");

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
				return (int)this.GetValue(PercentagePriceOscillatorIndicator.LongPeriodProperty);
			}
			set
			{
				this.SetValue(PercentagePriceOscillatorIndicator.LongPeriodProperty, value);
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
			typeof(PercentagePriceOscillatorIndicator),
			(int)10, BindingMode.OneWay,
			(o, v) =>
			{
				((PercentagePriceOscillatorIndicator)o).MarkHasValue("ShortPeriod");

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
				return (int)this.GetValue(PercentagePriceOscillatorIndicator.ShortPeriodProperty);
			}
			set
			{
				this.SetValue(PercentagePriceOscillatorIndicator.ShortPeriodProperty, value);
			}
		}
	}
}
