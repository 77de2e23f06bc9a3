using Infragistics.XamarinForms.Controls.Charts;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a technical indicator that is based on the Full Stochastic Oscillator mechanism.
	/// </summary>
	public class FullStochasticOscillatorIndicator : 
		global::Infragistics.XamarinForms.Controls.Charts.StrategyBasedIndicator
	{
		/// <summary>Initializes a new instance of the <see cref="FullStochasticOscillatorIndicator" /> class.
		/// 
		/// </summary>
		public FullStochasticOscillatorIndicator ()
		{
		}

		/// <summary>
		/// Runs once before any instance or static member of this type is used, so the
		/// renderer-side registration is in place before the first indicator is built or bound.
		/// </summary>
		static FullStochasticOscillatorIndicator ()
		{
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		/// <summary>
		/// Gets or sets the amount of time periods that is used to calculate the point 
		/// of the %K line in the graph.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The full formula will be [%K] = (([current price] - [lowest low]) / ([highest high] - [lowest low])) * 100.
		/// </para>
		/// <para class="body">The highest high is the highest point (the high) the price of this asset has reached during the period. The lowest low is the lowest point (the low) the price has reached during the period.</para>
		/// <para class="body">If this period is set to 14, the indicator will look 13 periods back and check all prices in those periods. From there, it will pick the highest and lowest of those prices to use in the calculation explained above.</para>
		/// <para class="body">Periods are just a set amount of a certain unit of time. For example, you could set up a Full Stochastic Oscillator with a 14-Day period, or a 30-Minute period, depending on what you consider to be a "period" when monitoring the price of an asset.
		/// 
		/// </para>
		/// </remarks>
		/// <value>The Period.</value>
		public int Period
		{
			get
			{
				// The stored value is boxed; the unboxing cast relies on the property being
				// declared as int with an int default of 14.
				return (int)this.GetValue( PeriodProperty);
			}
			set
			{
				this.SetValue( PeriodProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="Period" />.</summary>
		public static readonly BindableProperty PeriodProperty = BindableProperty.Create("Period", typeof(int), typeof(global::Infragistics.XamarinForms.Controls.Charts.FullStochasticOscillatorIndicator), ( int )14, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.FullStochasticOscillatorIndicator )o).MarkHasValue("Period");
			// The validator always accepts; its only job is to flag Period as explicitly set, so
			// any int, including zero or negative, reaches the property store.
			return true;
		});
		/// <summary>
		/// Gets or sets the number of periods that influence the averaging of the %D line in the graph.
		/// </summary>
		/// <value>The Smoothing Period.</value>
		public int SmoothingPeriod
		{
			get
			{
				// Unboxed as int; the default is 3 when never set.
				return (int)this.GetValue( SmoothingPeriodProperty);
			}
			set
			{
				this.SetValue( SmoothingPeriodProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="SmoothingPeriod" />.</summary>
		public static readonly BindableProperty SmoothingPeriodProperty = BindableProperty.Create("SmoothingPeriod", typeof(int), typeof(global::Infragistics.XamarinForms.Controls.Charts.FullStochasticOscillatorIndicator), ( int )3, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.FullStochasticOscillatorIndicator )o).MarkHasValue("SmoothingPeriod");
			// Always returns true, so no range check happens here; MarkHasValue records that
			// SmoothingPeriod was set even when the new value equals the default.
			return true;
		});
		/// <summary>
		/// Gets or sets the number of periods that influence the averaging of the %D line in the graph.
		/// </summary>
		/// <value>The Trigger Period.</value>
		public int TriggerPeriod
		{
			get
			{
				// Unboxed as int; the default, like SmoothingPeriod's, is 3.
				return (int)this.GetValue( TriggerPeriodProperty);
			}
			set
			{
				this.SetValue( TriggerPeriodProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="TriggerPeriod" />.</summary>
		public static readonly BindableProperty TriggerPeriodProperty = BindableProperty.Create("TriggerPeriod", typeof(int), typeof(global::Infragistics.XamarinForms.Controls.Charts.FullStochasticOscillatorIndicator), ( int )3, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.FullStochasticOscillatorIndicator )o).MarkHasValue("TriggerPeriod");
			// Accepts every value and only records that TriggerPeriod was set.
			return true;
		});
	}

}
