namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Enumerator providing options to display for the financial price overlay.
    /// </summary>
    public enum PriceDisplayType
    {
         /// <summary>
		/// Displays overlay as a combination of high/low line and open/close bars.
		/// </summary>
        Candlestick,

        /// <summary>
		/// Displays overlay as a combination of high/low and open/close bars.
		/// </summary>
        OHLC
        }
}
