using Xamarin.Forms;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a PriceChannel overlay or a moving price channel index.
	/// </summary>
	/// <example>
	/// <code language="xaml">
	///         <ig:FinancialChart x:Name="FC" ChartType="Candle">
	///         <ig:FinancialChart.WindowRect>
	///             <ig:Rect Height="0" Left="0.7390630522757519" Top="0" Width="0.26093694772424822" />
	///         </ig:FinancialChart.WindowRect>
	///         <ig:FinancialChart.DataSource>
	///             <local:StockDataList>
	///                 <local:StockData Close="53.2" Date="07/23/2012 0:00:00" High="53.45" Low="51.239999999999995 " Open="52.29" Volume="42108917" />
	///		.
	///		.
	///		.
	///         </local:StockDataList>
	///         </ig:FinancialChart.DataSource>
	///         <ig:FinancialChart.Overlays>
	///             <ig:PriceChannelOverlay Period="14" />
	///         </ig:FinancialChart.Overlays>
	///     </ig:FinancialChart>
	/// </code>
	/// </example>
    /// <example><code language="xaml" source="..\examples\dataChart\ig_dataChart-analytics\ig_dataChart-analytics\PriceChannelOverlay_XF.xaml" /></example>
    public class PriceChannelOverlay : FinancialOverlay
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PriceChannelOverlay()
        {
        }

		/// <summary>
		/// Static field initializers run before this body, even PeriodProperty, which is declared
		/// below. The property therefore exists when Init is called.
		/// </summary>
		static PriceChannelOverlay()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the <see cref="Period"/> dependency property.
		/// </summary>
		/// <value>
		/// The identifier for the <see cref="Period"/> dependency property.
		/// </value>
		public static readonly BindableProperty PeriodProperty = BindableProperty.Create(
			"Period",
			typeof(int),
			typeof(PriceChannelOverlay),
			(int)14, BindingMode.OneWay,
			(o, v) =>
			{
				((PriceChannelOverlay)o).MarkHasValue("Period");

				// Any int is accepted. Values below 2 or above the item count, which the remarks
				// caution against, are stored as given and marked as set.
				return true;
			});

		/// <summary>
		/// Gets or sets the value to use for the period of the overlay.
		/// </summary>
		/// <value>An integer specifying the value to use for the period.</value>
		/// <remarks>
		/// <para class="body">
		/// The default value for this property is 14.
		/// </para>
		/// </remarks>
		/// <remarks>
		/// <div class="caution">This should be at least 2 and at most the amount of the data.</div>
		/// </remarks>
		public int Period
		{
			get
			{
				return (int)this.GetValue(PriceChannelOverlay.PeriodProperty);
			}
			set
			{
				// The default of 14 stays in effect until this setter runs. After that, "Period"
				// is recorded as explicitly set.
				this.SetValue(PriceChannelOverlay.PeriodProperty, value);
			}
		}
	}
}
